// The host's level table: the title and the stage select, whose boxes and locked icons the scenes
// hold hidden until a flag or a button shows them.
using System.Collections.Generic;
using System.Linq;

static partial class Levels
{
	static Dictionary<string, Hold[]> Menus()
	{
		Hold[] select = typeof(StageSelect).GetFields().Select(f => f.Name)
			.Where(n => n.StartsWith("stageicon_") && n != "stageicon_01" || n == "stagemessage")
			.Select(Hidden).ToArray();
		return new Dictionary<string, Hold[]>
		{
			{ "Title", new[] { Hidden("firstmessage") } },
			{ "Stage_select", select }, { "stageselect", select }, { "stage_select", select },
		};
	}
}
