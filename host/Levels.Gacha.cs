// The host's level table: the gacha's draw screen, whose boxes, buttons and characters the scene
// holds hidden until a button shows them, and its story chapters, whose scenes hold more sound
// clips than the scripts' arrays start with.
using System.Collections.Generic;

static partial class Levels
{
	static Dictionary<string, Hold[]> Gacha()
	{
		return new Dictionary<string, Hold[]>
		{
			{ "Gacya_game", Names(typeof(Gacya_gacya_buckup), n => n.StartsWith("chara_") || n.StartsWith("buttun_") || n.StartsWith("speak")
				|| n == "lastmessage" || n == "obj_gacya00" || n == "obj_flash") },
			{ "Gacya_story_15", new[] { On("Gacya_story_15", null, "BGM=10") } },
			{ "Gacya_story_16", new[] { On("Gacya_story_16", null, "BGM=10") } },
			{ "Gacya_story_17", new[] { On("Gacya_story_17", null, "BGM=10") } },
			{ "Gacya_story_18", new[] { On("Gacya_story_18", null, "BGM=11") } },
			{ "Gacya_story_19", new[] { On("Gacya_story_19", null, "BGM=10", "BGM2=4") } },
		};
	}
}
