// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI), not Unity's code: only what the game's
// scripts call, plus Player, which does the player loop's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// Only a null check here, where Unity's conversion also gives false for a destroyed
		/// object.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null; }
	}

	public class GameObject : Object {
		public string name;
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();
		public GameObject(string name) { this.name = name; Player.scene.Add(this); }
		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			component.Call("Awake");
			return component;
		}
		/// <summary>
		/// A method that no component has is skipped silently here; Unity by default logs an error
		/// when nothing receives the message.
		/// </summary>
		public void SendMessage(string method) { foreach (Component c in components) c.Call(method); }
		public static GameObject Find(string name) { return Player.scene.Find(o => o.name == name && o.activeSelf); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		internal object Call(string method) {
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke(this, null);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public void InvokeRepeating(string method, float time, float repeatRate) {
			Player.invokes.Add(new Player.Timed { owner = this, method = method, at = Time.time + time, rate = repeatRate });
		}
		public void CancelInvoke() { Player.invokes.RemoveAll(i => i.owner == this); }
		public void StartCoroutine(string method) { StartCoroutine((IEnumerator)Call(method)); }
		public void StartCoroutine(IEnumerator routine) { Player.Resume(new Player.Timed { routine = routine }); }
	}

	public class CanvasGroup : Component {
		public float alpha = 1;
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		/// <summary>
		/// Fixed at 1/64 s here, while Unity's varies from frame to frame, so Player.Run's frame
		/// counts and every timing in the tests are repeatable.
		/// </summary>
		public static float deltaTime { get { return 1f / 64; } }
		public static float time { get; internal set; }
	}

	public static class Mathf {
		public static float Clamp01(float value) { return Math.Max(0f, Math.Min(1f, value)); }
	}

	public static class Debug {
		public static void Log(object message) { Player.log.Add(message.ToString()); Console.WriteLine(message); }
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, int> keys = new Dictionary<string, int>();
		public static bool HasKey(string key) { return keys.ContainsKey(key); }
		public static void SetInt(string key, int value) { keys[key] = value; }
	}

	// No scenes, OS or store here: each call is logged.
	public static class Application {
		public static void LoadLevel(int index) { Debug.Log("Application.LoadLevel " + index); }
		public static void Quit() { Debug.Log("Application.Quit"); }
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }
	}

	// Not Unity's: a fresh launch, and the player loop in frames of Time.deltaTime.
	public static class Player {
		internal class Timed { public MonoBehaviour owner; public string method; public IEnumerator routine; public float at, rate; }
		public static List<GameObject> scene = new List<GameObject>();
		public static List<string> log = new List<string>();
		internal static List<Timed> invokes = new List<Timed>(), routines = new List<Timed>();

		public static void Boot() {
			scene.Clear();
			log.Clear();
			invokes.Clear();
			routines.Clear();
			PlayerPrefs.keys.Clear();
			ChartboostSDK.Chartboost.initialized = false;
			Time.time = 0;
		}

		public static void Run(float seconds) {
			for (float end = Time.time + seconds; Time.time < end; ) {
				Time.time += Time.deltaTime;
				foreach (GameObject o in scene.ToArray()) {
					foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray()) {
						if (!o.activeSelf) break;
						if (!b.started) { b.started = true; b.Call("Start"); }
						b.Call("Update");
					}
				}
				foreach (Timed i in invokes.ToArray()) {
					if (invokes.Contains(i) && i.at <= Time.time) { i.at += i.rate; i.owner.Call(i.method); }
				}
				foreach (Timed r in routines.ToArray()) {
					if (r.at <= Time.time) Resume(r);
				}
			}
		}

		internal static void Resume(Timed r) {
			routines.Remove(r);
			if (r.routine.MoveNext()) {
				WaitForSeconds wait = r.routine.Current as WaitForSeconds;
				r.at = Time.time + (wait == null ? 0 : wait.seconds);
				routines.Add(r);
			}
		}
	}
}

namespace UnityEngine.UI {
	public class Button : Component {
		public bool interactable = true;
	}

	public class Slider : Component {
		public float value { get; set { field = Mathf.Clamp01(value); } }
	}
}
