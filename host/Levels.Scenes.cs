// The host's level table: the objects of scenes used by the scene scripts that carry game scripts.
using System.Collections.Generic;

static partial class Levels
{
	static Dictionary<string, Hold[]> Scenes()
	{
		return new Dictionary<string, Hold[]>
		{
		};
	}
}
