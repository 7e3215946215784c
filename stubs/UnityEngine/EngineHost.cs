// Stand-in for the Unity engine (UnityEngine): the player loop that runs the scripts, and the host's
// side of it that the tests and the example use to set scenes up, give input and read the result.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>What the scripts drew in the last frame: a "button" or "label" (at Repaint), or a "texture".</summary>
	public class Drawing
	{
		public string kind;
		public Rect rect;
		public string text;

		public override string ToString()
		{
			return kind + " \"" + text + "\"";
		}
	}

	public static class EngineHost
	{
		class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal object wait;
			internal double until;
			internal int frame;
			internal bool dead;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static bool building;
		internal static double time;
		internal static double levelLoadTime;
		static int frame;
		internal static string activeScene = "";
		static string pendingLoad;
		static AsyncOperation pendingOperation;
		static Event pendingClick;
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static bool holding;
		internal static float pointerX;
		internal static float pointerY;

		/// <summary>Game time of one frame, in seconds.</summary>
		internal const float Step = 0.02f;
		public static readonly List<Drawing> Drawn = new List<Drawing>();
		public static readonly List<string> LoadedScenes = new List<string>();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static readonly List<string> Sounds = new List<string>();
		public static int QuitCalls;

		/// <summary>Starts the run afresh: no objects, no stored prefs, time 0.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				Remove(go);
			routines.Clear();
			PlayerPrefs.values.Clear();
			keysDown.Clear();
			axes.Clear();
			holding = false;
			pendingClick = null;
			pendingLoad = null;
			time = levelLoadTime = 0;
			frame = 0;
			activeScene = "";
			Drawn.Clear();
			LoadedScenes.Clear();
			OpenedUrls.Clear();
			Sounds.Clear();
			QuitCalls = 0;
			SceneManager.ClearHandlers();
			GUI.skin = null;
			QualitySettings.currentLevel = QualityLevel.Fantastic;
		}

		/// <summary>
		/// Replaces the scene: the old objects go, build and then sceneLoaded set the new scene up, and
		/// its active scripts get Awake and OnEnable.
		/// </summary>
		public static void LoadScene(string name, Action build)
		{
			foreach (GameObject go in objects.ToArray())
				Remove(go);
			routines.Clear();
			activeScene = name;
			levelLoadTime = time;
			LoadedScenes.Add(name);
			building = true;
			try
			{
				if (build != null)
					build();
				SceneManager.RaiseLoaded(name);
			}
			finally
			{
				building = false;
			}
			foreach (GameObject go in objects.ToArray())
				Wake(go);
		}

		/// <summary>One frame: Start where due, FixedUpdate, Update, coroutines, LateUpdate, OnGUI, then a requested scene load.</summary>
		public static void Frame()
		{
			frame++;
			time += Step;
			List<Behaviour> scripts = new List<Behaviour>();
			foreach (GameObject go in objects)
				foreach (Component c in go.components)
					if (c is MonoBehaviour)
						scripts.Add((Behaviour)c);
			foreach (Behaviour b in scripts)
				if (!b.started && Live(b))
				{
					b.started = true;
					Behaviour.Message(b, "Start");
				}
			Run(scripts, "FixedUpdate");
			Run(scripts, "Update");
			RunCoroutines();
			Run(scripts, "LateUpdate");
			List<Event> events = new List<Event> { new Event { type = EventType.Layout } };
			if (pendingClick != null)
				events.Add(pendingClick);
			pendingClick = null;
			events.Add(new Event { type = EventType.Repaint });
			Drawn.Clear();
			foreach (Event e in events)
			{
				Event.current = e;
				Run(scripts, "OnGUI");
			}
			keysDown.Clear();
			if (pendingLoad != null)
			{
				string name = pendingLoad;
				AsyncOperation operation = pendingOperation;
				pendingLoad = null;
				LoadScene(name, null);
				operation.isDone = true;
			}
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		public static void RunSeconds(float seconds)
		{
			Frames((int)Math.Round(seconds / Step));
		}

		/// <summary>A click (press and release) at a screen point, delivered in one frame.</summary>
		public static void Click(float x, float y)
		{
			pendingClick = new Event { type = EventType.MouseUp, mouseX = x, mouseY = y };
			Frame();
		}

		/// <summary>Clicks the middle of the button with this caption that is on screen.</summary>
		public static void ClickButton(string text)
		{
			foreach (Drawing d in Drawn)
				if (d.kind == "button" && d.text == text)
				{
					Click(d.rect.x + d.rect.width / 2, d.rect.y + d.rect.height / 2);
					return;
				}
			throw new InvalidOperationException("No button \"" + text + "\" on screen");
		}

		/// <summary>The pointer stays held at the point until Release.</summary>
		public static void Hold(float x, float y)
		{
			holding = true;
			pointerX = x;
			pointerY = y;
		}

		public static void Release()
		{
			holding = false;
		}

		/// <summary>A key press, seen by Input.GetKeyDown in one frame.</summary>
		public static void PressKey(KeyCode key)
		{
			keysDown.Add(key);
			Frame();
		}

		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		public static bool OnScreen(string text)
		{
			foreach (Drawing d in Drawn)
				if (d.text == text)
					return true;
			return false;
		}

		/// <summary>Calls the pointer-down handlers of a UI element.</summary>
		public static void PointerDown(GameObject target)
		{
			foreach (Component c in target.components.ToArray())
				if (c is IPointerDownHandler)
					((IPointerDownHandler)c).OnPointerDown(new PointerEventData());
		}

		public static void PointerUp(GameObject target)
		{
			foreach (Component c in target.components.ToArray())
				if (c is IPointerUpHandler)
					((IPointerUpHandler)c).OnPointerUp(new PointerEventData());
		}

		/// <summary>Delivers OnTriggerEnter to the target's scripts, with the collider that entered.</summary>
		public static void Trigger(GameObject target, Collider other)
		{
			Message(target, "OnTriggerEnter", other);
		}

		/// <summary>Delivers OnCollisionEnter to the target's scripts, with one contact.</summary>
		public static void Collide(GameObject target, GameObject other, Vector3 point, Vector3 normal)
		{
			ContactPoint contact = new ContactPoint { point = point, normal = normal };
			Message(target, "OnCollisionEnter", new Collision { gameObject = other, contacts = new[] { contact } });
		}

		/// <summary>Calls a message method, such as OnBecameVisible, on the scripts of an active object.</summary>
		public static void Message(GameObject target, string method, params object[] args)
		{
			if (!target.active)
				return;
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour)
					Behaviour.Message((Behaviour)c, method, args);
		}

		static bool Live(Behaviour b)
		{
			return !b.destroyed && b.awoken && b.enabled && b.gameObject.active;
		}

		static void Run(List<Behaviour> scripts, string method)
		{
			foreach (Behaviour b in scripts)
				if (b.started && Live(b))
					Behaviour.Message(b, method);
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		internal static void Remove(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			objects.Remove(go);
			StopCoroutines(go);
		}

		internal static void Wake(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is Behaviour)
					Wake((Behaviour)c);
		}

		/// <summary>Awake the first time, then OnEnable if enabled.</summary>
		internal static void Wake(Behaviour b)
		{
			if (!b.gameObject.active || b.destroyed)
				return;
			if (!b.awoken)
			{
				b.awoken = true;
				Behaviour.Message(b, "Awake");
			}
			if (b.enabled && b.gameObject.active)
				Behaviour.Message(b, "OnEnable");
		}

		internal static AsyncOperation RequestLoad(string name)
		{
			pendingLoad = name;
			pendingOperation = new AsyncOperation();
			return pendingOperation;
		}

		internal static void Draw(string kind, Rect rect, string text)
		{
			Drawn.Add(new Drawing { kind = kind, rect = rect, text = text });
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Advance(r);
		}

		internal static void StopCoroutines(GameObject go)
		{
			foreach (Routine r in routines)
				if (r.owner.gameObject == go)
					r.dead = true;
		}

		static void Advance(Routine r)
		{
			if (!r.body.MoveNext())
			{
				r.dead = true;
				return;
			}
			r.wait = r.body.Current;
			r.frame = frame;
			WaitForSeconds w = r.wait as WaitForSeconds;
			if (w != null)
				r.until = time + w.seconds;
		}

		/// <summary>null waits a frame, WaitForSeconds game time, an AsyncOperation until it is done.</summary>
		static void RunCoroutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.dead || r.frame >= frame)
					continue;
				WaitForSeconds w = r.wait as WaitForSeconds;
				AsyncOperation op = r.wait as AsyncOperation;
				if (w != null ? time >= r.until - 1e-6 : op == null || op.isDone)
					Advance(r);
			}
			routines.RemoveAll(r => r.dead);
		}
	}
}
