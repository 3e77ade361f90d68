// The host's level table: the objects of the joint stages Stage13, Stage14 and stageEX that carry game scripts.
using System.Collections.Generic;

static partial class Levels
{
	static Dictionary<string, Hold[]> Joint2()
	{
		return new Dictionary<string, Hold[]>
		{
		};
	}
}
