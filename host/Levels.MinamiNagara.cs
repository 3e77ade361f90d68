// The host's level table: the objects of the Minami and Nagara stages that carry game scripts.
using System.Collections.Generic;

static partial class Levels
{
	static Dictionary<string, Hold[]> MinamiNagara()
	{
		return new Dictionary<string, Hold[]>
		{
		};
	}
}
