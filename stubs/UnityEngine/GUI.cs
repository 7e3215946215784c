// Stand-in for the Unity engine (UnityEngine): the immediate-mode GUI. Each frame the scripts' OnGUI
// runs for a Layout event, then for the input event if there is one, then for Repaint; what is drawn
// during Repaint is recorded as what is on screen (EngineHost.Drawn).
namespace UnityEngine
{
	public enum EventType
	{
		MouseUp,
		Repaint,
		Layout,
		Used
	}

	public class Event
	{
		internal float mouseX;
		internal float mouseY;

		public EventType type { get; internal set; }

		public static Event current { get; internal set; } = new Event { type = EventType.Layout };
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle label = new GUIStyle();
	}

	public class GUIContent
	{
		public string text = "";

		public GUIContent(string text)
		{
			this.text = text;
		}
	}

	public static class GUI
	{
		static GUISkin s_Skin;
		internal static readonly GUISkin defaultSkin = new GUISkin();

		/// <summary>Setting null falls back to the default skin.</summary>
		public static GUISkin skin
		{
			get { return s_Skin ?? defaultSkin; }
			set { s_Skin = value; }
		}

		/// <summary>True on the click event inside the rectangle; the click is then used up.</summary>
		public static bool Button(Rect position, string text)
		{
			Event e = Event.current;
			if (e.type == EventType.Repaint)
				EngineHost.Draw("button", position, text);
			if (e.type == EventType.MouseUp && position.Contains(e.mouseX, e.mouseY))
			{
				e.type = EventType.Used;
				return true;
			}
			return false;
		}

		public static bool Button(Rect position, GUIContent content)
		{
			return Button(position, content == null ? "" : content.text);
		}

		/// <summary>True for every event while the pointer is held inside the rectangle.</summary>
		public static bool RepeatButton(Rect position, GUIContent content)
		{
			if (Event.current.type == EventType.Repaint)
				EngineHost.Draw("button", position, content == null ? "" : content.text);
			return EngineHost.holding && position.Contains(EngineHost.pointerX, EngineHost.pointerY);
		}

		public static void Label(Rect position, string text)
		{
			if (Event.current.type == EventType.Repaint)
				EngineHost.Draw("label", position, text);
		}
	}
}
