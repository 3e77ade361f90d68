// The player: does Unity's part for the game's scripts. It loads a level (the script that its scene
// holds and the game scripts on its objects, each public reference field filled as the scene
// would), runs frames of 1/60 s (Start, FixedUpdate, Update, coroutines, tweens, destroys, level
// changes), and takes the commands that a player gives (click, tap, walk, type, touch, add, wait,
// level, show).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public sealed class Player
{
	static readonly Assembly Game = typeof(Title).Assembly;
	const BindingFlags Public = BindingFlags.Public | BindingFlags.Instance;
	static readonly Vector3 ScreenCentre = new Vector3(480f, 320f, 0f);

	static bool ran;
	readonly Action<string> output;
	public string Level { get; private set; }
	public bool Quit { get; private set; }

	/// <summary>A new run of the game: progress and the gacha's coins as the PlayerPrefs file holds them.</summary>
	public Player(string prefsFile, Action<string> output)
	{
		this.output = output;
		Engine.Log = output;
		PlayerPrefs.File = prefsFile;
		Clear();
		Engine.NextLevel = null;
		Engine.QuitAsked = false;
		Time.time = 0f;
		Time.timeScale = 1f;
		// The first run of a process loads the flags from its PlayerPrefs file as the game's statics
		// are first read; a later run in the same process (a test's) starts them cleared, as a new
		// process on a new file would.
		if (ran)
			foreach (Type t in Game.GetTypes().Where(t => !t.ContainsGenericParameters))
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		ran = true;
	}

	// ----- levels -----

	public void Load(string level)
	{
		Clear();
		Level = level;
		Engine.NextLevel = null;
		if (!Levels.Scripts.TryGetValue(level, out string script))
		{
			output("level " + level + " not found");
			return;
		}
		if (script == null)
		{
			output("level " + level + " loads empty: its script is not among the files");
			return;
		}
		var placed = new List<MonoBehaviour> { Put(script, script) };
		if (Levels.Holds.TryGetValue(level, out Levels.Hold[] holds))
			foreach (Levels.Hold h in holds)
			{
				if (h.Script != null) placed.Add(Put(h.Object, h.Script));
				foreach (var link in h.Links) Field(Object(h.Object), link.Key, link.Value);
				if (h.Inactive) Object(h.Object).active = false;
			}
		foreach (MonoBehaviour mb in placed) Fill(mb);
		foreach (MonoBehaviour mb in placed) Wake(mb);
		foreach (MonoBehaviour mb in placed) Begin(mb);
	}

	static void Clear()
	{
		foreach (GameObject o in Engine.Objects) Kill(o);
		Engine.Objects.Clear();
		Engine.Coroutines.Clear();
		Engine.Destroys.Clear();
		Engine.Stepped.Clear();
		Engine.PointerOver = null;
		Input.down = Input.up = Input.held = false;
	}

	MonoBehaviour Put(string obj, string script)
	{
		Type type = Game.GetType(script) ?? throw new ArgumentException("no script " + script);
		return (MonoBehaviour)Object(obj).AddComponent(type);
	}

	/// <summary>A value that the scene holds: an object, a number or flag, an array's length ("BGM=19"), or one slot ("gameflag[7]=true").</summary>
	void Field(GameObject obj, string field, string value)
	{
		// "Component.field": a field of the engine's component of that name on the object ("CapsuleCollider.enabled=false").
		int dot = field.IndexOf('.');
		IEnumerable<Component> on = dot < 0 ? obj.Components : new[] { obj.GetComponent(field.Substring(0, dot)) };
		field = field.Substring(dot + 1);
		int at = field.IndexOf('[');
		foreach (Component c in on)
		{
			FieldInfo f = c.GetType().GetField(at < 0 ? field : field.Substring(0, at), Public);
			if (f == null) continue;
			if (at < 0 && f.FieldType.IsArray)
			{
				var was = (Array)f.GetValue(c);
				var now = (Array)Arg(value, f.FieldType);
				if (was != null) Array.Copy(was, now, Math.Min(was.Length, now.Length));
				f.SetValue(c, now);
			}
			else if (at < 0) f.SetValue(c, Arg(value, f.FieldType));
			else ((Array)f.GetValue(c)).SetValue(Arg(value, f.FieldType.GetElementType()), int.Parse(field.Substring(at + 1).TrimEnd(']')));
		}
	}

	/// <summary>The level's object of that name (one a name), made on first use.</summary>
	public GameObject Object(string name)
	{
		foreach (GameObject o in Engine.Objects)
			if (o.name == name && o) return o;
		return new GameObject(name);
	}

	public T Script<T>() where T : Component
	{
		foreach (GameObject o in Engine.Objects.ToList())
			foreach (Component c in o.Components)
				if (c is T t) return t;
		return null;
	}

	/// <summary>Each public reference field still null, filled as the scene would.</summary>
	void Fill(MonoBehaviour mb)
	{
		foreach (FieldInfo f in mb.GetType().GetFields(Public))
		{
			Type t = f.FieldType;
			if (t.IsArray && typeof(Object).IsAssignableFrom(t.GetElementType()))
			{
				var arr = (Array)f.GetValue(mb);
				if (arr == null) continue;
				for (int i = 0; i < arr.Length; i++)
					if (arr.GetValue(i) == null) arr.SetValue(Make(t.GetElementType(), f.Name + "[" + i + "]"), i);
			}
			else if (typeof(Object).IsAssignableFrom(t) && f.GetValue(mb) == null)
				f.SetValue(mb, Make(t, f.Name));
		}
	}

	object Make(Type t, string name)
	{
		if (t == typeof(GameObject)) return Object(name);
		if (t == typeof(Transform)) return Object(name).transform;
		if (t.Assembly == Game) return null;
		if (typeof(Component).IsAssignableFrom(t)) return t.IsAbstract ? null : Object(name).GetComponent(t);
		var o = (Object)Activator.CreateInstance(t);
		o.name = name;
		return o;
	}

	// ----- frames -----

	public void Frame()
	{
		foreach (MonoBehaviour mb in Running())
			if (!mb.started) Begin(mb);
		foreach (MonoBehaviour mb in Running())
			if (mb.gameObject.activeSelf && mb.enabled) Send(mb, "FixedUpdate");
		foreach (MonoBehaviour mb in Running())
			if (mb.gameObject.activeSelf && mb.enabled) Send(mb, "Update");
		foreach (Coroutine c in Engine.Coroutines.ToList())
		{
			if (!c.owner || !c.owner.gameObject.activeSelf) c.done = true;
			else c.Step();
		}
		Engine.Coroutines.RemoveAll(c => c.done);
		foreach (IStepped s in Engine.Stepped.ToList())
			if (!s.Step(Time.deltaTime)) Engine.Stepped.Remove(s);
		Input.down = Input.up = false;
		foreach (var d in Engine.Destroys.ToList())
			if (d.Value <= Time.time)
			{
				Engine.Destroys.Remove(d);
				if (d.Key is GameObject go) { Kill(go); Engine.Objects.Remove(go); }
				else if (d.Key is Component c && c.gameObject) { c.gameObject.components.Remove(c); c.destroyed = true; }
				else d.Key.destroyed = true;
			}
		Time.time += Time.deltaTime;
		if (Engine.QuitAsked) Quit = true;
		if (Engine.NextLevel != null) Load(Engine.NextLevel);
	}

	static void Kill(GameObject o)
	{
		o.destroyed = true;
		foreach (Component c in o.Components) c.destroyed = true;
	}

	static List<MonoBehaviour> Running()
	{
		return Engine.Objects.Where(o => o && o.activeSelf).SelectMany(o => o.Components.OfType<MonoBehaviour>()).Where(mb => mb && mb.enabled).ToList();
	}

	/// <summary>A UnityScript script's top-level code (its Main), then Awake, as the object loads.</summary>
	void Wake(MonoBehaviour mb)
	{
		Send(mb, "Main");
		Send(mb, "Awake");
	}

	void Begin(MonoBehaviour mb)
	{
		mb.started = true;
		Send(mb, "Start");
	}

	/// <summary>Calls the script's method as Unity sends a message; one that returns IEnumerator runs as a coroutine.</summary>
	bool Send(MonoBehaviour mb, string method, params object[] args)
	{
		MethodInfo m = mb.GetType().GetMethods(Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
		if (m == null) return false;
		try
		{
			if (m.Invoke(mb, args) is IEnumerator routine) mb.StartCoroutine(routine);
		}
		catch (TargetInvocationException e)
		{
			Exception ex = e.InnerException;
			output(ex.GetType().Name + ": " + ex.Message);
			output("  at " + mb.GetType().Name + "." + method + " ()" + Where(ex));
		}
		return true;
	}

	static string Where(Exception ex)
	{
		var line = new System.Diagnostics.StackTrace(ex, true).GetFrames()?.FirstOrDefault(f => f.GetFileLineNumber() > 0);
		return line == null ? "" : " " + System.IO.Path.GetFileName(line.GetFileName()) + ":" + line.GetFileLineNumber();
	}

	// ----- commands -----

	/// <summary>Runs one command line; false for quit.</summary>
	public bool Run(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return true;
		switch (w[0])
		{
			case "click":
				Click(w[1], w.Length > 2 ? w[2] : null);
				Frame();
				break;
			case "tap":
				Press(w.Length > 1 ? Object(w[1]) : null, ScreenCentre);
				Frame();
				Release();
				Frame();
				Engine.PointerOver = null;
				break;
			case "walk":
				string[] a = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				Press(null, ScreenCentre);
				Frame();
				Input.pointer = ScreenCentre + new Vector3(Num(a[1]), Num(a[2]), 0f);
				for (int i = Frames(a[3]); i > 0; i--) Frame();
				Release();
				Frame();
				break;
			case "type":
				Object(w[1]).GetComponent<UIInput>().value = w.Length > 2 ? w[2] : "";
				Frame();
				break;
			case "touch":
				GameObject trigger = Object(w[1]);
				Collider other = Object(w[2]).collider;
				// A hidden object's trigger, or a switched-off collider, meets nothing, as in Unity.
				if (trigger.activeSelf && other.gameObject.activeSelf && trigger.collider.enabled && other.enabled)
				{
					foreach (MonoBehaviour mb in trigger.Components.OfType<MonoBehaviour>().ToList()) Send(mb, "OnTriggerEnter", other);
					foreach (MonoBehaviour mb in trigger.Components.OfType<MonoBehaviour>().ToList()) Send(mb, "OnTriggerStay", other);
				}
				Frame();
				break;
			case "add":
				MonoBehaviour added = Put(w[1], w[2]);
				Fill(added);
				Wake(added);
				Begin(added);
				Frame();
				break;
			case "wait":
				for (int i = Frames(w[1]); i > 0; i--) Frame();
				break;
			case "level":
				Load(w[1]);
				Frame();
				break;
			case "show":
				Show();
				break;
			case "quit":
				return false;
			default:
				output("unknown command: " + line);
				break;
		}
		return !Quit;
	}

	void Click(string target, string arg)
	{
		int dot = target.LastIndexOf('.');
		IEnumerable<MonoBehaviour> to = dot < 0
			? Engine.Objects.Where(o => o && o.name == Levels.Scripts.GetValueOrDefault(Level ?? "")).SelectMany(o => o.Components.OfType<MonoBehaviour>())
			: Object(target.Substring(0, dot)).Components.OfType<MonoBehaviour>();
		string method = dot < 0 ? target : target.Substring(dot + 1);
		bool sent = false;
		foreach (MonoBehaviour mb in to.ToList())
		{
			MethodInfo m = mb.GetType().GetMethods(Public).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
			if (m != null) sent |= Send(mb, method, arg == null ? new object[0] : new[] { Arg(arg, m.GetParameters()[0].ParameterType) });
		}
		if (!sent) output("no method " + method + (dot < 0 ? "" : " on " + target.Substring(0, dot)));
	}

	object Arg(string s, Type t)
	{
		if (t.IsArray) return Array.CreateInstance(t.GetElementType(), int.Parse(s));
		if (t == typeof(GameObject)) return Object(s);
		if (t == typeof(Transform)) return Object(s).transform;
		if (typeof(Component).IsAssignableFrom(t)) return Object(s).GetComponent(t);
		if (t == typeof(string)) return s;
		return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
	}

	static void Press(GameObject over, Vector3 at)
	{
		Engine.PointerOver = over;
		Input.pointer = at;
		Input.down = Input.held = true;
	}

	static void Release()
	{
		Input.held = false;
		Input.up = true;
	}

	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	static int Frames(string seconds) { return (int)Math.Round(Num(seconds) * 60f); }

	void Show()
	{
		foreach (GameObject o in Engine.Objects.Where(o => o && o.activeSelf))
		{
			string more = "";
			foreach (Component c in o.Components)
			{
				if (c is UILabel l) more += " text=\"" + l.text.Replace("\n", "\\n") + "\"";
				if (c is UISprite s) more += " sprite=" + s.spriteName;
			}
			output("  " + o.name + more);
		}
	}
}
