// A plain stand-in for the Unity engine, not the engine: only what src/ and the start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3 (0, 0, 0);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float f) => new Vector3 (a.x * f, a.y * f, a.z * f);

		// A critically damped spring, solved exactly over one fixed step.
		public static Vector3 SmoothDamp (Vector3 current, Vector3 target, ref Vector3 velocity, float smoothTime)
		{
			float omega = 2f / smoothTime;
			float decay = (float)Math.Exp (-omega * PlayerLoop.fixedDeltaTime);
			Vector3 offset = current - target;
			Vector3 change = (velocity + offset * omega) * PlayerLoop.fixedDeltaTime;
			velocity = (velocity - change * omega) * decay;
			return target + (offset + change) * decay;
		}

		public override string ToString () => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public class Transform {
		public Vector3 position;
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	// An orthographic view from the camera's position along z, size units wide and high.
	public class Camera : Component {
		const float size = 10f;

		public Vector3 WorldToViewportPoint (Vector3 point)
		{
			Vector3 d = point - transform.position;
			return new Vector3 (d.x / size + 0.5f, d.y / size + 0.5f, d.z);
		}

		public Vector3 ViewportToWorldPoint (Vector3 point) => transform.position + new Vector3 ((point.x - 0.5f) * size, (point.y - 0.5f) * size, point.z);
	}

	public class GameObject {
		public static List<GameObject> all = new List<GameObject> ();

		public string name;
		public Transform transform = new Transform ();
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) { this.name = name; all.Add (this); }

		/// <summary>
		/// Inactive objects are found too, unlike Unity, where GameObject.Find returns only active
		/// ones.
		/// </summary>
		public static GameObject Find (string name) => all.Find (o => o.name == name);

		/// <summary>
		/// Only the flag changes: no OnEnable or OnDisable runs, and PlayerLoop still starts and
		/// updates the object's scripts, unlike Unity, which stops them while the object is
		/// inactive.
		/// </summary>
		public void SetActive (bool value) => activeSelf = value;

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			PlayerLoop.Call (component, "Awake");
			return component;
		}
	}

	public enum KeyCode { Escape }

	public static class Input {
		static KeyCode? pressed, down;

		// The key reads as down in the next frame only.
		public static void Press (KeyCode key) => pressed = key;

		internal static void NextFrame () { down = pressed; pressed = null; }

		public static bool GetKeyDown (KeyCode key) => down == key;
	}

	public static class Application {
		public static bool quit;

		public static void Quit () => quit = true;
	}

	public static class Debug {
		public static void LogException (Exception e)
		{
			if (e is TargetInvocationException) e = e.InnerException;
			Console.Error.WriteLine (e.GetType ().Name + ": " + e.Message);
		}
	}

	public static class PlayerLoop {
		public const float fixedDeltaTime = 0.02f;

		public static IEnumerable<MonoBehaviour> Scripts () => GameObject.all.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();

		// One frame of one fixed step: Start once before a script's first update, then FixedUpdate and Update.
		public static void Frame ()
		{
			Input.NextFrame ();
			IEnumerable<MonoBehaviour> scripts = Scripts ();
			foreach (MonoBehaviour script in scripts) {
				if (!script.started) { script.started = true; Call (script, "Start"); }
			}
			foreach (MonoBehaviour script in scripts) Call (script, "FixedUpdate");
			foreach (MonoBehaviour script in scripts) Call (script, "Update");
		}

		internal static void Call (Component script, string method)
		{
			try {
				script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (script, null);
			} catch (Exception e) {
				Debug.LogException (e);
			}
		}
	}

	public static class Social {
		public static ISocialPlatform Active;
		public static ILocalUser localUser => Active.localUser;
		public static void ReportScore (long score, string board, Action<bool> callback) => Active.ReportScore (score, board, callback);
		public static void ReportProgress (string achievement, double progress, Action<bool> callback) => Active.ReportProgress (achievement, progress, callback);
		public static void ShowAchievementsUI () => Active.ShowAchievementsUI ();
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		public static string loaded;

		public static void LoadScene (string name)
		{
			// Only the name is kept and the current objects stay, unlike Unity, which replaces the
			// scene's objects with those of the loaded scene.
			loaded = name;
			Console.WriteLine ("Scene loaded: " + name);
		}
	}
}

namespace UnityEngine.SocialPlatforms {

	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportScore (long score, string board, Action<bool> callback);
		void ReportProgress (string achievement, double progress, Action<bool> callback);
		void ShowAchievementsUI ();
	}
}
