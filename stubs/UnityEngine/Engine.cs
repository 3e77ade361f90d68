// Stand-in for what the Unity player keeps for the scripts: the scene's objects, the queues that the
// host steps each frame (coroutines, destroys, tweens), the pointer, the loaded level, the log line
// that each engine-only effect prints, and the player's statics (Time, Input, Application, Debug,
// Physics, Camera, PlayerPrefs kept in a file, WWW.EscapeURL, coroutines and their waits).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static Action<string> Log;
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
		internal static readonly List<KeyValuePair<Object, double>> Destroys = new List<KeyValuePair<Object, double>>();
		internal static readonly List<IStepped> Stepped = new List<IStepped>();
		internal static string NextLevel;
		internal static bool QuitAsked;
		internal static GameObject PointerOver;

		internal static void Print(string line) { Log?.Invoke(line); }
	}

	internal interface IStepped
	{
		/// <summary>Moves on by one frame; false once finished.</summary>
		bool Step(float deltaTime);
	}

	public static class Time
	{
		// Kept in double, so that a wait of whole frames ends on its frame however long the run.
		internal static double time;
		public static float timeScale = 1f;
		public static float deltaTime { get { return timeScale / 60f; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector3 position;
	}

	public static class Input
	{
		internal static Vector3 pointer;
		internal static bool down, held, up;
		// The host plays with the mouse: no touches.
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }
		public static Vector3 mousePosition { get { return pointer; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static void LoadLevel(string name) { Engine.Print("LoadLevel " + name); Engine.NextLevel = name; }
		public static void OpenURL(string url) { Engine.Print("url " + url); }
		public static void Quit() { Engine.Print("Quit"); Engine.QuitAsked = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print("log " + message); }
	}

	public static class PlayerPrefs
	{
		internal static string File = "PlayerPrefs.txt";
		static Dictionary<string, int> values;
		static string loadedFrom;

		static Dictionary<string, int> Values()
		{
			if (values != null && loadedFrom == File) return values;
			values = new Dictionary<string, int>();
			loadedFrom = File;
			if (System.IO.File.Exists(File))
				foreach (string line in System.IO.File.ReadAllLines(File, Encoding.UTF8))
				{
					int tab = line.LastIndexOf('\t');
					if (tab > 0 && int.TryParse(line.Substring(tab + 1), out int v)) values[line.Substring(0, tab)] = v;
				}
			return values;
		}
		public static int GetInt(string key, int defaultValue) { return Values().TryGetValue(key, out int v) ? v : defaultValue; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			var sb = new StringBuilder();
			foreach (var kv in values) sb.Append(kv.Key).Append('\t').Append(kv.Value).Append('\n');
			System.IO.File.WriteAllText(File, sb.ToString(), new UTF8Encoding(false));
		}
	}

	public class WWW
	{
		/// <summary>UTF-8 percent-encoding, a space as '+'.</summary>
		public static string EscapeURL(string s)
		{
			var sb = new StringBuilder();
			foreach (byte b in Encoding.UTF8.GetBytes(s))
			{
				char c = (char)b;
				if (b < 128 && (char.IsLetterOrDigit(c) || c == '-' || c == '_' || c == '.' || c == '*')) sb.Append(c);
				else if (c == ' ') sb.Append('+');
				else sb.Append('%').Append(b.ToString("x2"));
			}
			return sb.ToString();
		}
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>Hits the object that the host says the pointer is over.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = default(RaycastHit);
			GameObject over = Engine.PointerOver;
			if (!over || !over.activeSelf) return false;
			Collider c = over.collider;
			if (!c.enabled) return false;
			hit.collider = c;
			return true;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The camera of the object that the scene names "Main Camera".</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject o in Engine.Objects)
					if (o.name == "Main Camera") return o.camera;
				return new GameObject("Main Camera").camera;
			}
		}
		public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position }; }
		// Nothing is drawn: one screen pixel is one thousandth of a world unit from the camera.
		public Vector3 ScreenToWorldPoint(Vector3 position) { return transform.position + position * 0.001f; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A running coroutine: nested ones it waits on, and what it waits for.</summary>
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		double until;
		Coroutine waitingFor;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

		internal void Step()
		{
			if (done || Time.time < until || (waitingFor != null && !waitingFor.done)) return;
			waitingFor = null;
			try
			{
				while (stack.Count > 0)
				{
					IEnumerator top = stack.Peek();
					if (!top.MoveNext()) { stack.Pop(); continue; }
					object y = top.Current;
					if (y is WaitForSeconds w) { until = Time.time + w.seconds; return; }
					if (y is Coroutine c) { if (c.done) continue; waitingFor = c; return; }
					if (y is IEnumerator e) { stack.Push(e); continue; }
					return;
				}
			}
			catch (Exception ex)
			{
				Engine.Print(ex.GetType().Name + ": " + ex.Message);
				Engine.Print("  at " + owner.GetType().Name + " (coroutine)");
			}
			done = true;
		}
	}
}
