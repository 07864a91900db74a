// Stand-in for the Unity engine: time, input, screen, application, sound and text; no device is used.
namespace UnityEngine {
	public static class Time {
		internal static float time;

		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();

		// Leaves out max.
		public static int Range (int min, int max) {
			return generator.Next(min, max);
		}
	}

	public static class Screen {
		public static int width { get; private set; }
		public static int height { get; private set; }

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application {
		public static string persistentDataPath { get; internal set; }

		// The level is replaced at the end of the frame.
		public static void LoadLevel (int index) {
			Engine.pendingLevel = index;
		}

		public static void Quit () {
			Engine.Quit();
		}

		// No browser here: the URL is shown.
		public static void OpenURL (string url) {
			Debug.Log("URL opened: " + url);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Engine.Events.Add(message.ToString());
		}
	}

	// Input of one frame, as the host gives it: a mouse press at a point in GUI coordinates, and touches.
	public static class Input {
		internal static Vector2? press;

		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && press.HasValue;
		}
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public enum TouchPhase {
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public class AudioClip : Object {
	}

	// No sound device: a clip played is shown by its name.
	public class AudioSource : Behaviour {
		public void PlayOneShot (AudioClip clip, float volumeScale = 1) {
			Debug.Log("Sound played: " + clip.name);
		}
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
