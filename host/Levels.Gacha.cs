// The host's level table: the gacha's draw screen, whose boxes, buttons and characters the scene
// holds hidden until a button shows them (the pull buttons that Update's taps name, button_01 to
// button_03, are the buttun_gacya1 to 3 that OK01 to OK03 show once paid), and its story chapters,
// whose scenes hold more sound clips than the scripts' arrays start with, and hold hidden the quit
// box, the win and loss panels, the points and the effects until a line shows them.
using System;
using System.Collections.Generic;
using System.Linq;

static partial class Levels
{
	static Dictionary<string, Hold[]> Gacha()
	{
		string[] later = { "lastmessage", "gameclear", "gameend", "BOMB", "smoke", "camera02", "camera03", "BG02", "ENDpic", "dornemex2", "miko2", "minami2", "taromaru2" };
		Hold[] Chapter(Type script, params string[] sounds)
		{
			return Names(script, n => later.Contains(n) || n.StartsWith("num0") || n.StartsWith("efe") || n.StartsWith("fadein"))
				.Append(On(script.Name, null, sounds)).ToArray();
		}
		return new Dictionary<string, Hold[]>
		{
			{ "Gacya_game", Names(typeof(Gacya_gacya_buckup), n => n.StartsWith("chara_") || n.StartsWith("buttun_ok") || n.StartsWith("speak")
				|| n == "lastmessage" || n == "obj_gacya00" || n == "obj_flash")
				.Concat(new[] { "button_01", "button_02", "button_03" }.Select(Hidden))
				.Append(On("Gacya_gacya_buckup", null, "buttun_gacya1=button_01", "buttun_gacya2=button_02", "buttun_gacya3=button_03")).ToArray() },
			{ "Gacya_story_15", Chapter(typeof(Gacya_story_15), "BGM=10") },
			{ "Gacya_story_16", Chapter(typeof(Gacya_story_16), "BGM=10") },
			{ "Gacya_story_17", Chapter(typeof(Gacya_story_17), "BGM=10") },
			{ "Gacya_story_18", Chapter(typeof(Gacya_story_18), "BGM=11") },
			{ "Gacya_story_19", Chapter(typeof(Gacya_story_19), "BGM=10", "BGM2=4") },
		};
	}
}
