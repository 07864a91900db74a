// Stand-in for the Unity engine: the player loop, and the calls a host makes to drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal sealed class Timer {
			public MonoBehaviour owner;
			public float due;
			public float rate;
			public string method;
			public IEnumerator routine;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static int pendingLevel = -1;

		// Set by the host: builds the game objects of a level, as its scene would hold them.
		public static Action<int> BuildLevel;
		// What was opened, played or shown since the host last cleared it.
		public static readonly List<string> Events = new List<string>();
		public static bool Running { get; private set; }

		public static void Start (int width, int height, string dataPath) {
			objects.Clear();
			timers.Clear();
			Events.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			Screen.SetResolution(width, height, false);
			Application.persistentDataPath = Directory.CreateDirectory(dataPath).FullName;
			Running = true;
			Load(0);
		}

		// One frame: invokes and coroutines that are due, Start, Update, OnGUI, then a pending level load.
		public static void Frame (float step, Vector2? press = null, params Touch[] touches) {
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.press = press;
			Input.touches = touches;
			foreach (Timer timer in timers.Where(t => t.due <= Time.time).ToArray()) {
				if (timer.routine != null) {
					Resume(timer);
				} else {
					Send(timer.owner, timer.method);
					timer.due += timer.rate;
				}
			}
			foreach (MonoBehaviour script in Scripts()) {
				if (script.enabled && !script.started) {
					script.started = true;
					Send(script, "Start");
				}
			}
			foreach (MonoBehaviour script in Scripts().Where(s => s.enabled)) {
				Send(script, "Update");
			}
			GUI.Begin();
			foreach (MonoBehaviour script in Scripts().Where(s => s.enabled)) {
				Send(script, "OnGUI");
			}
			if (pendingLevel >= 0) {
				Load(pendingLevel);
			}
		}

		public static void Focus (bool focus) {
			foreach (MonoBehaviour script in Scripts()) {
				Send(script, "OnApplicationFocus", focus);
			}
		}

		internal static void Quit () {
			foreach (MonoBehaviour script in Scripts()) {
				Send(script, "OnApplicationQuit");
			}
			Running = false;
		}

		// Runs a coroutine to its next yield; it waits a frame, or the game time of a WaitForSeconds.
		internal static void Resume (Timer timer) {
			timers.Remove(timer);
			if (timer.routine.MoveNext()) {
				WaitForSeconds wait = timer.routine.Current as WaitForSeconds;
				timer.due = Time.time + (wait == null ? 0 : wait.seconds);
				timers.Add(timer);
			}
		}

		static void Load (int level) {
			pendingLevel = -1;
			objects.RemoveAll(o => !o.kept);
			timers.RemoveAll(t => !objects.Contains(t.owner.gameObject));
			int first = objects.Count;
			BuildLevel(level);
			foreach (MonoBehaviour script in objects.Skip(first).SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray()) {
				Send(script, "Awake");
			}
		}

		static MonoBehaviour[] Scripts () {
			return Object.FindObjectsOfType<MonoBehaviour>();
		}

		static void Send (MonoBehaviour script, string message, params object[] args) {
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}
}
