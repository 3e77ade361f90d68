// The host's level table: each level name that the scripts load → the script that its scene holds
// (null: the scene's script is not among the files, so the level loads empty), and which game
// scripts sit on which named objects of that scene.
using System.Collections.Generic;
using System.Linq;

static partial class Levels
{
	public static readonly Dictionary<string, string> Scripts = new Dictionary<string, string>
	{
		{ "Title", "Title" },
		{ "Stage_select", "StageSelect" }, { "stageselect", "StageSelect" }, { "stage_select", "StageSelect" },
		{ "Archives", "Scene_Archive" }, { "Hints", "Scene_Hint" },
		{ "OP_miko", "Story_OP_miko" }, { "OP_belbevik", "Story_OP_belbevik" }, { "OP_minami", "Story_OP_minami" }, { "OP_nagara", "Story_OP_nagara" },
		{ "stage01_miko", "Scene_Stage01miko" }, { "stage02_miko", "Scene_Stage02miko" }, { "stage03_miko", null },
		{ "stage04_miko", "Scene_Stage04miko" }, { "stage05_miko", "Scene_Stage05miko" }, { "stage06_miko", "Scene_Stage06miko" },
		{ "stage07_miko", "Scene_Stage07miko" },
		{ "stage01_belbevik", "Scene_Stage01taro" }, { "stage02_belbevik", "Scene_Stage02taro" }, { "stage03_belbevik", "Scene_Stage03taro" },
		{ "stage04_belbevik", "Scene_Stage04taro" }, { "stage05_belbevik", "Scene_Stage05taro" }, { "stage06_belbevik", "Scene_Stage06taro" },
		{ "stage07_belbevik", "Scene_Stage07taro" },
		{ "stage01_minami", "Scene_Stage01minami" }, { "stage02_minami", "Scene_Stage02minami" }, { "stage03_minami", "Scene_Stage03minami" },
		{ "stage04_minami", "Scene_Stage04minami" }, { "stage05_minami", "Scene_Stage05minami" },
		{ "stage01_nagara", "Scene_Stage01nagara" }, { "stage02_nagara", "Scene_Stage02nagara" },
		{ "stage02ss_belbevik", "Story_02ss_belbevik" }, { "stage02ss_minami", "Story_02ss_minami" }, { "stage03ss_miko", "Story_03ss_miko" },
		{ "stage03ss_minami", "Story_03ss_minami" }, { "stage04ss_belbevik", "Story_04ss_belbevik" }, { "stage04ss_minami", "Story_04ss_minami" },
		{ "stage05ss_miko", "Story_05ss_miko" }, { "stage06ss_belbevik", "Story_06ss_belbevik" },
		{ "Stage08ss", "Story_08ss" }, { "Stage12ss", "Story_12ss" }, { "Stage14ss", "Story_14ss" },
		{ "Stage08", "Scene_Stage08" }, { "Stage09", "Scene_Stage09" }, { "Stage10", "Scene_Stage10" }, { "Stage11", "Scene_Stage11" },
		{ "Stage12", "Scene_Stage12" }, { "Stage13", "Scene_Stage13" }, { "Stage14", "Scene_Stage14" }, { "stageEX", "Scene_StageEX" },
		{ "stageED01", "Story_ED01" }, { "stageED02", "Story_ED02" }, { "stageED03", "Story_ED03" }, { "stageED04", "Story_ED04" }, { "stageED05", "Story_ED05" },
		{ "stageED_EX", "Story_EDEX" }, { "stageED_nagara", null }, { "EX03", null },
		{ "Gacya_game", "Gacya_gacya_buckup" }, { "Gacya_home", null }, { "Gacya_story", null }, { "Gacya_archive", null },
		{ "Gacya_story_15", "Gacya_story_15" }, { "Gacya_story_16", "Gacya_story_16" }, { "Gacya_story_17", "Gacya_story_17" },
		{ "Gacya_story_18", "Gacya_story_18" }, { "Gacya_story_19", "Gacya_story_19" },
	};

	/// <summary>A game script on a named object of the scene, the fields that the scene points at
	/// other objects (field → object) or the values it holds, and whether the object starts hidden.</summary>
	public sealed class Hold
	{
		public string Object, Script;
		public bool Inactive;
		public readonly Dictionary<string, string> Links = new Dictionary<string, string>();
	}

	/// <summary>SCRIPT on OBJECT; each link "field=object", or a value that the scene holds: "field=3",
	/// "flag=true", an array's length "BGM=19", one slot "gameflag[7]=true".</summary>
	static Hold On(string obj, string script, params string[] links)
	{
		var h = new Hold { Object = obj, Script = script };
		foreach (string l in links) h.Links[l.Split('=')[0]] = l.Split('=')[1];
		return h;
	}

	/// <summary>The links of the action colliders that the scene names ("action_col[1]=robot_col"); a slot
	/// still named action_col[i] is left to the host.</summary>
	static IEnumerable<string> Colliders(string[] cols)
	{
		return cols.Select((c, i) => "action_col[" + i + "]=" + c).Where(l => !l.Contains("=action_col"));
	}

	/// <summary>The costumes' colliders of a joint stage, slot by slot as its ACTION pulses them (the first n):
	/// Miko's training wear, trumpet, nurse, the size change (no collider), swimsuit and witch; Taromaru's robot
	/// suit, cold-weather wear, magician, schoolgirl, onmyou and angel; the plain actions 0 and 7 keep their slots.</summary>
	static string[] JointColliders(int n)
	{
		return new[] { "action_col[0]", "fighter_col", "marching_col", "nurse_col", "action_col[4]", "swim_col", "witch_col",
			"action_col[7]", "robot_col", "kita_col", "magic_col", "JK_col", "onmyou_col", "angel_col" }.Take(n).ToArray();
	}

	/// <summary>The public fields of a scene's script, by name.</summary>
	static List<string> Fields(string script) { return typeof(Title).Assembly.GetType(script).GetFields().Select(f => f.Name).ToList(); }

	/// <summary>Each companion whose object a stage's script names (its field chara_NAME) reacts to the heroine's
	/// costumes: HitAction_reaction_NAME on chara_NAME; Stage09's Takuto answers Taromaru's (HitAction_reaction_takuto9th).</summary>
	static Dictionary<string, Hold[]> Reactions(Dictionary<string, Hold[]> levels)
	{
		string[] companions = { "bucyo", "dornemex", "homare", "kaicyo", "kasumi", "lcium", "minami", "miwa", "runaru", "takuto" };
		foreach (string level in levels.Keys.ToList())
		{
			var fields = Fields(Scripts[level]);
			levels[level] = levels[level].Concat(companions.Where(c => fields.Contains("chara_" + c))
				.Select(c => On("chara_" + c, "HitAction_reaction_" + c + (level == "Stage09" && c == "takuto" ? "9th" : "")))).ToArray();
		}
		return levels;
	}

	/// <summary>OBJECT hidden when the level loads.</summary>
	static Hold Hidden(string obj) { return new Hold { Object = obj, Inactive = true }; }

	/// <summary>The archive tablet that a stage's script hides once found (its field archives) is the object tapped, obj_archive.</summary>
	static Dictionary<string, Hold[]> Tablets(Dictionary<string, Hold[]> levels)
	{
		foreach (string level in levels.Keys.Where(l => Scripts.GetValueOrDefault(l) != null && Fields(Scripts[l]).Contains("archives")).ToList())
			levels[level] = levels[level].Append(On(Scripts[level], null, "archives=obj_archive")).ToArray();
		return levels;
	}

	public static readonly Dictionary<string, Hold[]> Holds = Tablets(new[] { Menus(), Stories(), Reactions(Miko()), Reactions(Taro()), MinamiNagara(), Reactions(Joint1()), Reactions(Joint2()), Reactions(Stage12()), Gacha() }
		.SelectMany(x => x).ToDictionary(x => x.Key, x => x.Value));
}
