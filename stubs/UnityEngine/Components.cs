// Stand-in for the Unity engine (UnityEngine): the components and engine services that the game's
// scripts use, as plain holders of state. No physics, rendering or audio runs here.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 InverseTransformDirection(Vector3 direction)
		{
			return Quaternion.Inverse(rotation) * direction;
		}

		public void LookAt(Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool freezeRotation;

		/// <summary>No physics runs here, so sleep changes nothing.</summary>
		public void Sleep()
		{
		}

		/// <summary>
		/// Does nothing here, unlike Unity, where WakeUp forces the body out of sleep.
		/// </summary>
		public void WakeUp()
		{
		}
	}

	public class Collider : Component
	{
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public ContactPoint[] contacts { get; internal set; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera cam = go.GetComponent<Camera>();
					if (cam != null && cam.enabled)
						return cam;
				}
				return null;
			}
		}
	}

	public class Animation : Behaviour
	{
		string played;

		/// <summary>
		/// Only records the name and always returns true; Unity plays the clip and returns false
		/// when the component has no clip of that name.
		/// </summary>
		public bool Play(string animation)
		{
			played = animation;
			return true;
		}

		/// <summary>True for the clip that was played last.</summary>
		public bool IsPlaying(string name)
		{
			return played == name;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
		public bool loop;

		/// <summary>
		/// Adds the clip's name to EngineHost.Sounds instead of playing it as Unity does.
		/// </summary>
		public void PlayOneShot(AudioClip clip)
		{
			EngineHost.Sounds.Add(clip.name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class RenderTexture : Texture
	{
	}

	public class Material : Object
	{
	}

	public enum QualityLevel
	{
		Fastest,
		Fast,
		Simple,
		Good,
		Beautiful,
		Fantastic
	}

	public static class QualitySettings
	{
		public static QualityLevel currentLevel = QualityLevel.Fantastic;
	}

	public static class Graphics
	{
		public static void DrawTexture(Rect screenRect, Texture texture, Material mat)
		{
			EngineHost.Draw("texture", screenRect, texture == null ? "" : texture.name);
		}
	}

	/// <summary>The host sets the screen size.</summary>
	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	/// <summary>Game time advances by a fixed step each frame, inside FixedUpdate as well.</summary>
	public static class Time
	{
		public static float deltaTime
		{
			get { return EngineHost.Step; }
		}

		public static float timeSinceLevelLoad
		{
			get { return (float)(EngineHost.time - EngineHost.levelLoadTime); }
		}
	}

	/// <summary>Values kept for the whole run; a missing key reads 0, 0 and "".</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static float GetFloat(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is float ? (float)v : 0f;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static string GetString(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is string ? (string)v : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}
	}

	public enum KeyCode
	{
		UpArrow = 273,
		DownArrow = 274
	}

	public static class Input
	{
		/// <summary>True on the frame the key was pressed.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return EngineHost.keysDown.Contains(key);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return EngineHost.axes.TryGetValue(axisName, out value) ? value : 0f;
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			EngineHost.RequestLoad(name);
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			return EngineHost.RequestLoad(levelName);
		}

		/// <summary>
		/// Records the URL in EngineHost.OpenedUrls and logs it; unlike Unity, nothing is opened.
		/// </summary>
		public static void OpenURL(string url)
		{
			EngineHost.OpenedUrls.Add(url);
			Debug.Log("OpenURL " + url);
		}

		/// <summary>
		/// Counts the call in EngineHost.QuitCalls; unlike a Unity player, the program keeps
		/// running.
		/// </summary>
		public static void Quit()
		{
			EngineHost.QuitCalls++;
			Debug.Log("Application.Quit");
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public enum LoadSceneMode
	{
		Single
	}

	public static class SceneManager
	{
		/// <summary>Raised after the old scene's objects are gone, so the host can set up the new scene.</summary>
		public static event System.Action<Scene, LoadSceneMode> sceneLoaded;

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			return EngineHost.RequestLoad(sceneName);
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = EngineHost.activeScene };
		}

		internal static void RaiseLoaded(string name)
		{
			if (sceneLoaded != null)
				sceneLoaded(new Scene { name = name }, LoadSceneMode.Single);
		}

		internal static void ClearHandlers()
		{
			sceneLoaded = null;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text { get; set; } = "";
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler
	{
	}

	public interface IPointerDownHandler : IEventSystemHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler : IEventSystemHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}

	public class PointerEventData
	{
		internal PointerEventData()
		{
		}
	}
}
