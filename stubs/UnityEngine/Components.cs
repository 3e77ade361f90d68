// Stand-in for the engine's components that only the engine can make work (sound, animation,
// physics bodies, colliders, drawing): each keeps what was asked and prints one line of it.
namespace UnityEngine
{
	/// <summary>
	/// Prints what scripts ask of sound, animation and drawing instead of doing it;
	/// Rigidbody.WakeUp is empty here, unlike Unity, which wakes a sleeping body.
	/// </summary>
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		internal bool isPlaying;
		public void Play() { isPlaying = true; Engine.Print("play " + name + " " + (clip ? clip.name : "null") + (mute ? " (muted)" : "")); }
		public void Stop() { if (isPlaying) Engine.Print("stop " + name); isPlaying = false; }
	}

	public class Animation : Behaviour
	{
		internal string playing;
		public void CrossFade(string animation)
		{
			if (playing != animation) Engine.Print("anim " + name + " " + animation);
			playing = animation;
		}
		public void CrossFade(string animation, float fadeLength) { CrossFade(animation); }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public void WakeUp() { }
	}

	public class Texture : Object { }

	public class Material : Object
	{
		internal Renderer owner;
		Texture texture;
		public Texture mainTexture
		{
			get { return texture; }
			set { texture = value; Engine.Print("texture " + owner.name + " " + (value ? value.name : "null")); }
		}
	}

	public class Renderer : Component
	{
		Material own;
		public Material material { get { return own ?? (own = new Material { owner = this, name = name }); } set { own = value; } }
	}

	public abstract class Collider : Component
	{
		public bool enabled = true;
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
	}

	public static class Social { }
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform { }
}
