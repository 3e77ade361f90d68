// Stand-in for UnityEngine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour
// and Transform, with only the members that the game's scripts call. Objects live in Engine's scene.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string ownName;
		internal bool destroyed;

		public virtual string name { get { return ownName; } set { ownName = value; } }

		static bool Dead(Object o) { return (object)o == null || o.destroyed; }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public static bool operator ==(Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && Dead(this); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static void Destroy(Object o) { Destroy(o, 0f); }
		public static void Destroy(Object o, float t) { if ((object)o != null) Engine.Destroys.Add(new KeyValuePair<Object, double>(o, Time.time + t)); }
		public static void DestroyObject(Object o) { Destroy(o); }
		public static void DestroyObject(Object o, float t) { Destroy(o, t); }
		public static void print(object message) { Debug.Log(message); }

		public static Object Instantiate(Object original) { return Copy(original); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Copy(original);
			if (copy is GameObject go) { go.transform.position = position; go.transform.rotation = rotation; }
			return copy;
		}
		static Object Copy(Object original)
		{
			// A component passed in is cloned on its own with MemberwiseClone and gets no new
			// GameObject, whereas Unity clones the whole GameObject it sits on.
			if (!(original is GameObject go)) return (Object)original.MemberwiseClone();
			var copy = new GameObject(go.name + "(Clone)");
			copy.transform.position = go.transform.position;
			copy.transform.rotation = go.transform.rotation;
			copy.transform.localScale = go.transform.localScale;
			foreach (Component c in go.components)
			{
				if (c is Transform) continue;
				var cc = (Component)c.MemberwiseClone();
				cc.gameObject = copy;
				copy.components.Add(cc);
				if (cc is MonoBehaviour mb) mb.started = false;
			}
			copy.SetActive(go.activeSelf);
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			var t = new Transform();
			t.gameObject = this;
			components.Add(t);
			Engine.Objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public void SetActive(bool value)
		{
			if (active != value) Engine.Print("active " + name + " " + value);
			active = value;
		}

		internal IEnumerable<Component> Components { get { return components; } }

		/// <summary>
		/// When no component matches, a non-abstract type from this assembly is added and returned;
		/// Unity's GetComponent returns null instead.
		/// </summary>
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			// The scene's objects carry the engine's and NGUI's components; the game's own scripts
			// are only where the scene (the host's level table) put them.
			if (type.Assembly == typeof(GameObject).Assembly && !type.IsAbstract) return AddComponent(type);
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (c.GetType().Name == type) return c;
			Type t = typeof(GameObject).Assembly.GetType("UnityEngine." + type) ?? typeof(GameObject).Assembly.GetType(type);
			return t != null ? GetComponent(t) : null;
		}
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		/// <summary>
		/// When the object has no Collider, this stub adds a CapsuleCollider, where Unity's
		/// collider property returns null.
		/// </summary>
		public Collider collider { get { return GetComponent<Collider>() ?? AddComponent<CapsuleCollider>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }
		public Collider collider { get { return gameObject.collider; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine(this, routine);
			Engine.Coroutines.Add(c);
			c.Step();
			return c;
		}
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
		public Coroutine StartCoroutine(string methodName)
		{
			var m = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return StartCoroutine((IEnumerator)m.Invoke(this, null));
		}
	}

	public sealed class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 localEulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}
		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
		public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }
		public void LookAt(Vector3 target)
		{
			Vector3 d = target - position;
			float flat = (float)Math.Sqrt(d.x * d.x + d.z * d.z);
			if (flat == 0f && d.y == 0f) return;
			rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, flat) * 180.0 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180.0 / Math.PI), 0f);
		}
		public void LookAt(Transform target) { LookAt(target.position); }
	}
}
