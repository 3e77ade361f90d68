// The host's level table: the objects of the gacha scenes that carry game scripts.
using System.Collections.Generic;

static partial class Levels
{
	static Dictionary<string, Hold[]> Gacha()
	{
		return new Dictionary<string, Hold[]>
		{
		};
	}
}
