// The host's level table: the objects of the story scenes that carry game scripts.
using System.Collections.Generic;

static partial class Levels
{
	static Dictionary<string, Hold[]> Stories()
	{
		return new Dictionary<string, Hold[]>
		{
		};
	}
}
