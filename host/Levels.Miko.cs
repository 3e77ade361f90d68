// The host's level table: the objects of the Miko stages (stage0N_miko) that carry game scripts.
using System.Collections.Generic;

static partial class Levels
{
	static Dictionary<string, Hold[]> Miko()
	{
		return new Dictionary<string, Hold[]>
		{
		};
	}
}
