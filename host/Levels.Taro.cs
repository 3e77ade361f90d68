// The host's level table: the objects of the Taromaru stages (stage0N_belbevik) that carry game scripts.
// Each stage fetches a Game_item_miko from `aa` and reads the joystick on UIcamera2: PuniCon_belbevik,
// but PuniCon_miko in stage 07. The joystick walks chara_belbevik, the object that the exit trigger
// compares, which is also the stage's mainchara and the item manager's character. The scenes hold more
// sound clips than the scripts' arrays start with (and stage 05 seven quiz answers). The boxes, stage
// 05's quiz and prize box, and the action colliders start hidden; from stage 02 on the robot suit's is
// robot_col, from stage 04 on the cold-weather wear's kita_col, and the magician's of stages 06 and 07
// magic_col, the names that the reactions check.
using System.Collections.Generic;
using System.Linq;

static partial class Levels
{
	static Dictionary<string, Hold[]> Taro()
	{
		var table = new Dictionary<string, Hold[]>();
		for (int n = 1; n <= 7; n++)
		{
			string stage = "Scene_Stage0" + n + "taro";
			var fields = Fields(stage);
			string[] cols = Enumerable.Range(0, 6).Select(i => i == 1 && n >= 2 ? "robot_col" : i == 2 && n >= 4 ? "kita_col" : i == 3 && n >= 6 ? "magic_col" : "action_col[" + i + "]").ToArray();
			var holds = new List<Hold>
			{
				On(stage, null, new[] { "mainchara=chara_belbevik", "BGM=" + new[] { 12, 20, 20, 21, 21, 22, 20 }[n - 1] }
					.Concat(Colliders(cols)).ToArray()),
				On("aa", "Game_item_miko", "character=chara_belbevik"),
				On("UIcamera2", n == 7 ? "PuniCon_miko" : "PuniCon_belbevik", "mainChar=chara_belbevik"),
			};
			holds.AddRange(new[] { "giveup", "help", "stageclear", "fadein", "memopic", "itempic", "charapic", "charapic_face",
				"flame02", "flame03", "flame_tuto2", "flame_tuto3", "passbord01", "itempic_mini", "itempic_mini2" }
				.Concat(n == 5 ? new[] { "QUIZ" } : new string[0]).Where(fields.Contains).Concat(cols).Select(Hidden));
			// The boards that the stages show as passbord01: the orders of stage 03, the weather of
			// stage 04, and stage 07's lift, whose word the hint of this stage spells (Passward_EV01 is Miko's).
			// A board closes the frame that the stage opened with it (flame03) and gives back the stage's frame.
			if (n == 5) holds.AddRange(new[] { On(stage, null, "QUIZ_no=7") }.Concat(Enumerable.Range(2, 5).Select(i => Hidden("QUIZ_no[" + i + "]"))));
			if (n == 3) holds.Add(On("passbord01", "Passward1", "flame01=flame03", "flame02=flame"));
			if (n == 4) holds.Add(On("passbord01", "Passward_tenki", "passbord=passbord01", "flame01=flame03", "flame02=flame"));
			if (n == 7) holds.Add(On("passbord01", "Passward_EV02", "flame01=flame03", "flame02=flame"));
			// What the robot suit's charge powers, each with the flag that the stage reads: stage 04's radio
			// and TVs (2, 1, 0); stage 05's quiz machine (1), its second screen (0), and the cabinet that
			// shows the archive tablet. Stage 05's prize box and tablet are the objects tapped, hidden until
			// shown. Stage 06's key is in the ice that the magician's fire melts.
			if (n == 4) holds.AddRange(new[] { On("BG_InteriorShop_radio", "HitAction_robot", "FlagInt=2"),
				On("BG_InteriorShop_tv", "HitAction_robot", "FlagInt=1"), On("BG_InteriorShop_tv02", "HitAction_robot", "FlagInt=0") });
			if (n == 5) holds.AddRange(new[] { On("BG_GameCenter_game02", "HitAction_robot_meshcol", "FlagInt=1"),
				On("BG_GameCenter_game12", "HitAction_robot_meshcol", "FlagInt=0"), On("archives_game", "HitAction_robot_meshon", "obj=obj_archive"),
				On(stage, null, "box=obj_box"), Hidden("obj_box"), Hidden("obj_archive") });
			if (n == 6) holds.AddRange(new[] { On("obj_ice", "HitAction_ice_noflag"), On(stage, null, "seed=shine_seed", "key=shine_key") });
			// What the stage hides once taken is the object tapped: stage 02's cards; stage 03's tablet, which locker 3 brings out.
			if (n == 2) holds.Add(On(stage, null, Enumerable.Range(0, 4).Select(i => "keybox[" + i + "]=shine_key0" + (i + 1)).ToArray()));
			if (n == 3) holds.Add(Hidden("obj_archive"));
			table["stage0" + n + "_belbevik"] = holds.ToArray();
		}
		return table;
	}
}
