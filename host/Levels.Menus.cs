// The host's level table: the title, the stage select, the archives and the hints, whose boxes,
// pages and locked icons the scenes hold hidden until a flag or a button shows them.
using System;
using System.Collections.Generic;
using System.Linq;

static partial class Levels
{
	static Dictionary<string, Hold[]> Menus()
	{
		Hold[] select = Names(typeof(StageSelect), n => n.StartsWith("stageicon_") && n != "stageicon_01" || n == "stagemessage" || n == "story");
		Hold[] archives = Names(typeof(Scene_Archive), n => n.StartsWith("charaIcon[") && n != "charaIcon[0]" || n.StartsWith("miniIcon[")
			|| n.StartsWith("arc[") || n.StartsWith("arc_mini[") || n == "stagemessage");
		Hold[] hints = Names(typeof(Scene_Hint), n => n.StartsWith("hint") && n != "hint01" && n != "hint_set" || n == "charapic_face" || n == "stagemessage");
		return new Dictionary<string, Hold[]>
		{
			{ "Title", new[] { Hidden("firstmessage") } },
			{ "Stage_select", select }, { "stageselect", select }, { "stage_select", select },
			{ "Archives", archives }, { "Hints", hints },
		};
	}

	/// <summary>The script's GameObject fields and array slots (named like arc[16]) that match, hidden.</summary>
	static Hold[] Names(Type script, Func<string, bool> hidden)
	{
		object o = Activator.CreateInstance(script);
		return script.GetFields().Where(f => f.FieldType == typeof(UnityEngine.GameObject) || f.FieldType == typeof(UnityEngine.GameObject[]))
			.SelectMany(f => f.FieldType.IsArray ? Enumerable.Range(0, ((Array)f.GetValue(o)).Length).Select(i => f.Name + "[" + i + "]") : new[] { f.Name })
			.Where(hidden).Select(Hidden).ToArray();
	}
}
