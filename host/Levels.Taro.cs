// The host's level table: the objects of the Taromaru stages (stage0N_belbevik) that carry game scripts.
using System.Collections.Generic;

static partial class Levels
{
	static Dictionary<string, Hold[]> Taro()
	{
		return new Dictionary<string, Hold[]>
		{
		};
	}
}
