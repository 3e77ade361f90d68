// Stand-in for NGUI, the game's 2D interface: labels, sprites, text inputs and the alpha tween.
// Nothing is drawn: a label's text and a sprite's name are kept and printed when they change, and a
// tween plays its alpha forward or back over its duration, stepped by the host's frames.
using UnityEngine;

public class UIWidget : MonoBehaviour { }

public class UILabel : UIWidget
{
	string shown = "";
	public string text
	{
		get { return shown; }
		set { if (shown != value) Engine.Print("text " + name + " " + (value ?? "").Replace("\n", "\\n")); shown = value; }
	}
}

public class UISprite : UIWidget
{
	string shown = "";
	public string spriteName
	{
		get { return shown; }
		set { if (shown != value) Engine.Print("sprite " + name + " " + value); shown = value; }
	}
}

public class UIInput : MonoBehaviour
{
	public string value = "";
}

public abstract class UITweener : MonoBehaviour, IStepped
{
	public float duration = 1f;
	float factor;
	bool forward;
	internal float Factor { get { return factor; } }

	public void Play(bool forward)
	{
		this.forward = forward;
		enabled = true;
		Engine.Print("tween " + name + (forward ? " forward" : " back"));
		if (!Engine.Stepped.Contains(this)) Engine.Stepped.Add(this);
	}

	bool IStepped.Step(float deltaTime)
	{
		if (!this || !enabled) return false;
		float d = duration > 0f ? deltaTime / duration : 1f;
		factor = forward ? System.Math.Min(1f, factor + d) : System.Math.Max(0f, factor - d);
		OnUpdate(factor);
		if (factor == (forward ? 1f : 0f)) { enabled = false; return false; }
		return true;
	}

	protected abstract void OnUpdate(float factor);
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 0f;
	public float value = 1f;
	protected override void OnUpdate(float factor) { value = from + (to - from) * factor; }
}
