// The host's level table: the objects of the Stage12 scenes that carry game scripts.
using System.Collections.Generic;

static partial class Levels
{
	static Dictionary<string, Hold[]> Stage12()
	{
		return new Dictionary<string, Hold[]>
		{
		};
	}
}
