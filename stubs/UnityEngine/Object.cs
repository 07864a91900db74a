// Stand-in for the Unity engine: objects, game objects, components and the script base class.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// In this stub only a null reference gives false, unlike Unity, where a destroyed object
		/// also gives false.
		/// </summary>
		public static implicit operator bool (Object obj) {
			return (object)obj != null;
		}

		// Keeps the target's game object when the next level is loaded.
		public static void DontDestroyOnLoad (Object target) {
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}

		public static T[] FindObjectsOfType<T> () where T : Object {
			return Engine.objects.SelectMany(o => o.components).OfType<T>().ToArray();
		}

		public static T FindObjectOfType<T> () where T : Object {
			return FindObjectsOfType<T>().FirstOrDefault();
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject (string name) {
			this.name = name;
			Engine.objects.Add(this);
		}

		// Creates the component only: Awake is called once the whole level is built.
		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume(new Engine.Timer { owner = this, routine = routine });
		}
	}
}
