// The host's level table: the objects of the Minami and Nagara stages that carry game scripts.
using System.Collections.Generic;
using System.Linq;

static partial class Levels
{
	static Dictionary<string, Hold[]> MinamiNagara()
	{
		// The boxes and banners that the scenes hold hidden until the script shows them.
		string[] boxes = { "stageclear", "gameend", "giveup", "help", "fadein", "charapic", "charapic_face", "memopic", "itempic", "flame02", "flame03", "action_col[0]" };
		// A stage of Minami's or Nagara's (01nagara): the item manager on aa, the joystick on UIcamera2 walking
		// the heroine, whom the script also animates; BGM as long as the highest clip that the script plays.
		Hold[] Escape(string script, string heroine, int clips, string[] hidden, params string[] flags)
		{
			string joystick = heroine == "chara_nagara" ? "puniCon_nagara" : "puniCon_minami";
			return new[] { On("aa", "Game_item_miko", flags.Append("character=" + heroine).ToArray()), On("UIcamera2", joystick, "mainChar=" + heroine), On(script, null, "mainchara=" + heroine, "BGM=" + clips) }
				.Concat(boxes.Concat(hidden).Select(Hidden)).ToArray();
		}
		return new Dictionary<string, Hold[]>
		{
			// gameflag[7]: Miwa gives her hint until a drink is bought.
			{ "stage01_minami", Escape("Scene_Stage01minami", "chara_minami", 16, new[] { "miniitem1" }, "gameflag[7]=true") },
			// The loop crossroads: each way out leads back in (Warp_if_flag); north, east, west and south in
			// turn (the blackboard's N・E・W・S) step gameflag 0 to 4, and a wrong way starts over at 0.
			// Each way taken in turn shows its marker (obj1 to obj4, held hidden); a wrong way hides them all.
			{ "stage02_minami", Escape("Scene_Stage02minami", "chara_minami", 12, new[] { "obj1", "obj2", "obj3", "obj4" }, "gameflag[0]=true")
				.Concat("NEWS".Select((d, i) => On("warp_" + d, "Warp_if_flag", new[] { "chara3=chara_minami", "flag_if=" + i, "flag_on=" + (i + 1), "flag_off=" + i }
					.Concat(Enumerable.Range(1, 4).OrderBy(m => m != i + 1).Select((m, k) => "obj" + (k + 1) + "=obj" + m)).ToArray()))).ToArray() },
			// gameflag[7]: the spotlight LightP follows the switches until Minami stands in it
			// (HitAction_minamistage), which sets 6, Miwa's solved line, and clears 7.
			{ "stage03_minami", Escape("Scene_Stage03minami", "chara_minami", 17, new[] { "Light01", "Light02", "Light03", "Light04", "LightP", "upcol", "DoorObj2" }, "gameflag[7]=true")
				.Append(On("LightP", "HitAction_minamistage", "FlagIntON=6", "FlagIntOFF=7")).ToArray() },
			// Each die Dice0N pushed into its place Dice0Nz (INBoxDICE) sets gameflag[N]; the six bring out the lift's button.
			{ "stage04_minami", Escape("Scene_Stage04minami", "chara_minami", 14, new[] { "EVbutton01", "effect01" })
				.Concat(Enumerable.Range(1, 6).Select(n => On("Dice0" + n + "z", "INBoxDICE", "DICE=Dice0" + n, "num=" + n, "offcol=Dice0" + n + "z"))).ToArray() },
			// gameflag[0]: the first act of the show is the one running when the stage opens.
			{ "stage05_minami", Escape("Scene_Stage05minami", "chara_minami", 19, new[] { "Light01", "Light02", "Light03" }, "gameflag[0]=true") },
			{ "stage01_nagara", Escape("Scene_Stage01nagara", "chara_nagara", 19, new[] { "QUIZ", "QUIZ_no[1]", "QUIZ_no[2]", "QUIZ_no[3]", "QUIZ_no[4]", "QUIZ_no[5]", "room00", "room01", "room02" }) },
			// The quiz: no joystick, no item manager.
			{ "stage02_nagara", new[] { On("Scene_Stage02nagara", null, "BGM=8") }.Concat(new[] { "stageclear", "gameend", "giveup", "fadein", "who_chara", "nameflame", "flame02", "flame03" }.Select(Hidden)).ToArray() },
		};
	}
}
