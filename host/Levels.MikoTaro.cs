// The host's level table: the objects of the MikoTaro scenes that carry game scripts.
using System.Collections.Generic;

static partial class Levels
{
	static Dictionary<string, Hold[]> MikoTaro()
	{
		return new Dictionary<string, Hold[]>
		{
		};
	}
}
