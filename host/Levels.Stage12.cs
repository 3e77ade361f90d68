// The host's level table: the objects of Stage12, the seating puzzle that carry game scripts.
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
