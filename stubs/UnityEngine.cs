// Stand-in for the Unity engine (namespace UnityEngine), which no package registry serves: the
// members that the scripts in src/ call, and the engine's part that runs them. Awake and OnEnable
// come when a behaviour is added to an active object, OnEnable and OnDisable when its object's
// activeInHierarchy changes; Engine.Frame advances Time and runs Start once, then Update, then
// LateUpdate; SendMessage plays a physics contact; LoadLevel ends the scene's objects. Scenes are
// not written: whoever plays the engine builds them, and Engine.Fill gives a behaviour fresh
// controls for the fields the scene leaves empty.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			if(obj is GameObject gameObject) gameObject.End();
			else obj.destroyed = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return ((GameObject)original).Clone(position, rotation);
		}

		// A destroyed object compares equal to null and tests false, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool aGone = a is null || a.destroyed;
			bool bGone = b is null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object obj) { return obj != null; }
		public override bool Equals(object other) { return other is Object obj && this == obj; }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		internal Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awake;
		internal bool started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if(isEnabled == value) return;
				isEnabled = value;
				if(gameObject.activeInHierarchy) Message(value ? "OnEnable" : "OnDisable");
			}
		}

		internal void Message(string method, params object[] args)
		{
			MethodInfo found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(found != null) found.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class MonoBehaviour : Behaviour { }

	public class Collider : Component { }

	public class Camera : Behaviour
	{
		// A plain orthographic mapping: the camera's position is the screen's lower-left corner,
		// one unit a pixel.
		public Vector3 WorldToScreenPoint(Vector3 position) { return position - transform.position; }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public int childCount { get { return children.Count; } }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if(parentTransform is not null) parentTransform.children.Remove(this);
				parentTransform = value;
				if(value is not null) value.children.Add(this);
			}
		}

		public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		bool prefab;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public Camera camera { get { return GetComponent<Camera>(); } }

		// A prefab stays out of the scene and its frames; its clones run in them.
		public GameObject(string name = "GameObject", bool prefab = false)
		{
			this.name = name;
			this.prefab = prefab;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if(!prefab) scene.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && !prefab && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if(component is Behaviour behaviour && activeInHierarchy) Wake(behaviour);
			return component;
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if(was != activeInHierarchy) Switch(value);
		}

		public void SendMessage(string methodName, object value) { Send(methodName, value); }

		internal void Send(string method, params object[] args)
		{
			foreach(Behaviour behaviour in components.OfType<Behaviour>().ToList()) behaviour.Message(method, args);
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return scene.Where(gameObject => gameObject.tag == tag && gameObject.activeInHierarchy).ToArray();
		}

		static void Wake(Behaviour behaviour)
		{
			if(behaviour.destroyed) return;
			if(!behaviour.awake)
			{
				behaviour.awake = true;
				behaviour.Message("Awake");
			}
			if(behaviour.enabled && !behaviour.destroyed) behaviour.Message("OnEnable");
		}

		void Switch(bool on)
		{
			foreach(Behaviour behaviour in components.OfType<Behaviour>().ToList())
			{
				if(on) Wake(behaviour);
				else if(behaviour.enabled) behaviour.Message("OnDisable");
			}
			foreach(Transform child in transform.children.ToList())
			{
				if(child.gameObject.activeSelf && !child.destroyed) child.gameObject.Switch(on);
			}
		}

		internal void End()
		{
			if(destroyed) return;
			foreach(Transform child in transform.children.ToList()) child.gameObject.End();
			if(activeInHierarchy) Switch(false);
			destroyed = true;
			foreach(Component component in components) component.destroyed = true;
			transform.parent = null;
			scene.Remove(this);
		}

		internal GameObject Clone(Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(name + "(Clone)") { tag = tag, activeSelf = activeSelf };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach(Component component in components.Where(component => component is not Transform))
			{
				Component clone = component.Copy();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			if(copy.activeInHierarchy) copy.Switch(true);
			return copy;
		}
	}

	public static class Engine
	{
		// One frame of deltaTime seconds at Time.timeScale: Start once, then Update, then LateUpdate
		// on every enabled behaviour of every active object.
		public static void Frame(float deltaTime = 0.02f)
		{
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach(Behaviour behaviour in Running())
			{
				if(behaviour.started) continue;
				behaviour.started = true;
				behaviour.Message("Start");
			}
			foreach(Behaviour behaviour in Running()) behaviour.Message("Update");
			foreach(Behaviour behaviour in Running()) behaviour.Message("LateUpdate");
		}

		public static void Run(float seconds)
		{
			for(int frame = (int)Math.Round(seconds / 0.02f); frame > 0; frame--) Frame();
		}

		static IEnumerable<Behaviour> Running()
		{
			return GameObject.scene.ToList()
				.SelectMany(gameObject => gameObject.components.OfType<Behaviour>().ToList())
				.Where(behaviour => !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy);
		}

		// The scene's part: each public Component or GameObject field left empty gets a fresh
		// child object named after the field.
		public static void Fill(Component behaviour)
		{
			foreach(FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				bool isObject = field.FieldType == typeof(GameObject);
				if(field.GetValue(behaviour) is not null || !isObject && !field.FieldType.IsSubclassOf(typeof(Component))) continue;
				GameObject child = new GameObject(field.Name);
				child.transform.parent = behaviour.transform;
				field.SetValue(behaviour, isObject ? child : child.AddComponent(field.FieldType));
			}
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		internal static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		// Rotates v: v + w t + u x t, where u is the vector part and t = 2 u x v.
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2f;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1.0f;
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		// The int form: max is excluded.
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName = string.Empty;

		// Ends the scene's objects and records the level; whoever plays the engine builds it.
		public static void LoadLevel(string name)
		{
			foreach(GameObject gameObject in GameObject.scene.ToList()) gameObject.End();
			loadedLevelName = name;
			Debug.Log("Application.LoadLevel: " + name);
		}

		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// Kept in a file beside the program, so that a second run reads what the first saved.
	public static class PlayerPrefs
	{
		static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static Dictionary<string, string> Read()
		{
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			if(!File.Exists(path)) return prefs;
			foreach(string line in File.ReadAllLines(path))
			{
				int split = line.IndexOf('=');
				prefs[line.Substring(0, split)] = line.Substring(split + 1);
			}
			return prefs;
		}

		public static string GetString(string key, string defaultValue)
		{
			return Read().TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Dictionary<string, string> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(pref => pref.Key + "=" + pref.Value));
		}

		public static int GetInt(string key, int defaultValue) { return int.Parse(GetString(key, defaultValue.ToString())); }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
	}
}
