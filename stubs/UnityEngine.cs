// Stand-in for the Unity engine, which hosts the game's scripts and can't be had here. It is not
// the engine: it holds only the members that the game's files call, and Engine, the little of the
// host's part that example/ and tests/ drive in Unity's place (the frame loop, scene loading and
// the setting of [SerializeField] fields). Nothing is drawn and there is no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }
namespace UnityEngine.EventSystems { }

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex)
		{
			Engine.Load(sceneBuildIndex);
		}
	}
}

namespace UnityEngine
{
	public class SerializeField : Attribute { }

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// The object is kept when the next scene is loaded.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal bool kept;
		readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		/// <summary>
		/// Active itself and under active parents.
		/// </summary>
		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Find and FindGameObjectWithTag see only objects that are active in the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}

		/// <summary>
		/// Calls the method of that name, private or public, on each of the object's MonoBehaviours.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(behaviour, methodName, value);
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		internal Transform parent;
		readonly List<Transform> children = new List<Transform>();

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void SetParent(Transform p)
		{
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Collider : Component { }

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Calls the method of that name after time seconds of scaled time.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			Engine.pending.Add((this, Time.time + time, () => Engine.Call(this, methodName, null)));
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float time { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	/// <summary>
	/// The host's part: the frame loop, the scenes by build index and the setting of serialized fields.
	/// </summary>
	public static class Engine
	{
		/// <summary>
		/// A frame's length in seconds; 1/64 adds up without rounding.
		/// </summary>
		public const float frame = 1f / 64;

		/// <summary>
		/// The builder of each scene, by build index, that makes its objects as the scene file would.
		/// </summary>
		public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();

		/// <summary>
		/// The build index of the scene loaded last.
		/// </summary>
		public static int scene { get; private set; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<(MonoBehaviour owner, float at, Action run)> pending = new List<(MonoBehaviour, float, Action)>();

		/// <summary>
		/// Runs frames for that many seconds of real time.
		/// </summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / frame); i > 0; i--)
				Frame();
		}

		/// <summary>
		/// Awake on the new components of active objects, all before any Start; Start on the enabled
		/// ones; then time moves on, scaled, and the Invokes and coroutine steps that are due run.
		/// </summary>
		static void Frame()
		{
			foreach (Component c in components.ToList())
				if (!c.awoken && c.gameObject.activeInHierarchy)
				{
					c.awoken = true;
					Call(c, "Awake", null);
				}
			foreach (Component c in components.ToList())
				if (c.awoken && !c.started && c.gameObject.activeInHierarchy && (c as Behaviour)?.enabled != false)
				{
					c.started = true;
					Call(c, "Start", null);
				}
			Time.time += frame * Time.timeScale;
			foreach (var due in pending.Where(p => p.at <= Time.time).OrderBy(p => p.at).ToList())
				if (pending.Remove(due))
					due.run();
		}

		/// <summary>
		/// Ends the current scene, but for the objects given to DontDestroyOnLoad, and builds the next.
		/// </summary>
		internal static void Load(int index)
		{
			objects.RemoveAll(o => !o.kept);
			components.RemoveAll(c => !c.gameObject.kept);
			pending.RemoveAll(p => !p.owner.gameObject.kept);
			scene = index;
			scenes[index]();
		}

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				pending.Add((owner, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), () => Step(owner, routine)));
		}

		internal static void Call(object target, string methodName, object value)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
		}

		/// <summary>
		/// Sets a field, private or public, as the engine does from a scene's [SerializeField] values.
		/// </summary>
		public static void SetField(object target, string field, object value)
		{
			target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
		}
	}
}
