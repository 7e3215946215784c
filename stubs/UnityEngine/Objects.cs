// Stand-in for the Unity engine (UnityEngine): objects, components and the scripts' lifecycle.
// Only what the game's scripts use; the frame loop that drives them is in EngineHost.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string m_Name = "";
		internal bool destroyed;

		public virtual string name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		/// <summary>False for null and for a destroyed object, as `if (obj)` reads in the engine.</summary>
		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		/// <summary>Copies a GameObject, with copies of its components, to a position and rotation.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only a GameObject can be copied in this stub, because any other Object fails this
			// cast. Unity also copies a component along with its GameObject and returns the copied
			// component.
			GameObject source = (GameObject)(Object)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.active = source.active;
			foreach (Component c in source.components)
			{
				if (c is Transform)
					continue;
				Component clone = (Component)c.MemberwiseClone();
				clone.m_GameObject = copy;
				Behaviour b = clone as Behaviour;
				if (b != null)
					b.awoken = b.started = false;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			if (copy.active && !EngineHost.building)
				EngineHost.Wake(copy);
			return (T)(Object)copy;
		}

		/// <summary>
		/// This stub destroys the object or component at once. Unity delays destruction until after
		/// the current frame's Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				EngineHost.Remove(go);
				return;
			}
			Component c = (Component)obj;
			c.destroyed = true;
			c.m_GameObject.components.Remove(c);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		readonly Transform m_Transform;

		public string tag { get; set; } = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			m_Transform = AddComponent<Transform>();
			EngineHost.Register(this);
		}

		public Transform transform
		{
			get { return m_Transform; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		/// <summary>Activation wakes the scripts (Awake once, then OnEnable); deactivation stops their coroutines.</summary>
		public void SetActive(bool value)
		{
			if (active == value || destroyed)
				return;
			active = value;
			// Deactivation calls no OnDisable in this stub. Unity calls OnDisable on the object's
			// enabled scripts.
			if (!value)
				EngineHost.StopCoroutines(this);
			else if (!EngineHost.building)
				EngineHost.Wake(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.m_GameObject = this;
			components.Add(component);
			if (component is Behaviour && active && !EngineHost.building)
				EngineHost.Wake((Behaviour)(Component)component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T)
					return (T)(object)c;
			return default(T);
		}

		/// <summary>Only active objects are found.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in EngineHost.objects)
				if (go.active && go.name == name)
					return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in EngineHost.objects)
				if (go.active && go.tag == tag)
					found.Add(go);
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject
		{
			get { return m_GameObject; }
		}

		public Transform transform
		{
			get { return m_GameObject.transform; }
		}

		public override string name
		{
			get { return m_GameObject.name; }
			set { m_GameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return m_GameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool m_Enabled = true;
		internal bool awoken;
		internal bool started;

		/// <summary>Enabling an awake behaviour on an active object calls its OnEnable.</summary>
		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				// Disabling calls no OnDisable here. Unity calls OnDisable when a behaviour is
				// disabled.
				m_Enabled = value;
				if (value && awoken && gameObject.active)
					Message(this, "OnEnable");
			}
		}

		static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Calls a script's message method (private or public) by name, as the engine does.</summary>
		internal static void Message(Behaviour target, string method, params object[] args)
		{
			MethodInfo m;
			if (!s_Methods.TryGetValue((target.GetType(), method), out m))
			{
				for (Type t = target.GetType(); m == null && t != typeof(Behaviour); t = t.BaseType)
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (candidate.Name == method && candidate.GetParameters().Length == args.Length)
							m = candidate;
				s_Methods[(target.GetType(), method)] = m;
			}
			if (m != null)
				m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the routine up to its first yield now; the frame loop resumes it.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			EngineHost.StartCoroutine(this, routine);
			return new Coroutine();
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public sealed class Coroutine
	{
		internal Coroutine()
		{
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
