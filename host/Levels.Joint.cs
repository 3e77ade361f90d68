// The host's level table: the objects of the Joint scenes that carry game scripts.
using System.Collections.Generic;

static partial class Levels
{
	static Dictionary<string, Hold[]> Joint()
	{
		return new Dictionary<string, Hold[]>
		{
		};
	}
}
