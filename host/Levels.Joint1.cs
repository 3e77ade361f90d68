// The host's level table: the objects of the joint stages Stage08 to Stage11 that carry game scripts.
using System.Collections.Generic;

static partial class Levels
{
	static Dictionary<string, Hold[]> Joint1()
	{
		return new Dictionary<string, Hold[]>
		{
		};
	}
}
