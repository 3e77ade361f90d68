// Stand-in for iTween, the camera and object mover: MoveTo moves the object's position in a straight
// line over its time, stepped by the host's frames. A call repeating the move that is running on the
// target leaves that move going, so a script may ask for it on every frame.
using UnityEngine;

public class iTween : MonoBehaviour
{
	sealed class Move : IStepped
	{
		internal GameObject target;
		internal Vector3 from, to;
		internal float time, elapsed;

		public bool Step(float deltaTime)
		{
			if (!target) return false;
			elapsed += deltaTime;
			float t = time > 0f ? System.Math.Min(1f, elapsed / time) : 1f;
			target.transform.position = from + (to - from) * t;
			return t < 1f;
		}
	}

	public static System.Collections.Hashtable Hash(params object[] args)
	{
		var h = new System.Collections.Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, System.Collections.Hashtable args)
	{
		MoveTo(target, (Vector3)args["position"], System.Convert.ToSingle(args["time"]));
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		if (Engine.Stepped.Exists(s => s is Move m && m.target == target && m.to == position && m.time == time)) return;
		Engine.Print("move " + target.name + " " + position);
		Engine.Stepped.RemoveAll(s => s is Move m && m.target == target);
		Engine.Stepped.Add(new Move { target = target, from = target.transform.position, to = position, time = time });
	}
}
