// The host's level table: the story scenes. Each holds its give-up box hidden, and more tap sounds
// than its script's BGM initializer (6): GiveupNG plays BGM[7], and Story_08ss's line 17 BGM[8].
// The two-part openings show only flame02 (speaknext) at first: flame01 (COMEON) comes with the
// last line of the first part, flame03 while the event plays, flame04 (speaknext2) after it.
// The endings hold EDpic hidden until the clear card shows it.
using System.Collections.Generic;
using System.Linq;

static partial class Levels
{
	static Dictionary<string, Hold[]> Stories()
	{
		return Scripts.Where(s => s.Value != null && s.Value.StartsWith("Story_")).ToDictionary(s => s.Key,
			s => new[] { On(s.Value, null, "BGM=" + (s.Value == "Story_08ss" ? 9 : 8)), Hidden("giveup") }
				.Concat(s.Key == "OP_miko" || s.Key == "OP_belbevik" ? new[] { Hidden("flame01"), Hidden("flame03"), Hidden("flame04") } : new Hold[0])
				.Concat(s.Value.StartsWith("Story_ED") ? new[] { Hidden("EDpic") } : new Hold[0]).ToArray());
	}
}
