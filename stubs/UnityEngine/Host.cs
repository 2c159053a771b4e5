// Stand-in for the Unity engine (not Unity's code): time, input, application, log, and the host's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
	}

	// A device: the host sets it with SetAxis and SetButton (buttons and keys alike).
	public static class Input
	{
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

		/// <summary>
		/// Returns the set value at once, with none of the smoothing Unity's input manager gives
		/// keyboard axes.
		/// </summary>
		public static float GetAxis(string axisName) { return axes.ContainsKey(axisName) ? axes[axisName] : 0; }
		public static bool GetButton(string buttonName) { return held.Contains(buttonName); }
		public static bool GetButtonDown(string buttonName) { return down.Contains(buttonName); }
		public static bool GetButtonUp(string buttonName) { return up.Contains(buttonName); }
		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyDown(string name) { return down.Contains(name); }

		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		public static void SetButton(string name, bool pressed)
		{
			if (pressed && held.Add(name)) down.Add(name);
			if (!pressed && held.Remove(name)) up.Add(name);
		}

		internal static void ClearEdges() { down.Clear(); up.Clear(); }

		internal static void Reset() { axes.Clear(); held.Clear(); ClearEdges(); }
	}

	public static class Application
	{
		public static bool quitRequested;
		public static string requestedLevel;
		public static int loadedLevel;

		public static void Quit() { quitRequested = true; }
		public static void LoadLevel(int index) { requestedLevel = index.ToString(); }
		public static void LoadLevel(string name) { requestedLevel = name; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// The host's part: runs frames over the scene and empties it between runs.
	public static class Host
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<GameObject> pending = new List<GameObject>();
		internal static double time;

		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			time += deltaTime;
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour s in scripts)
				if (!s.started && Live(s)) { s.started = true; GameObject.Call(s, "Start", null); }
			// FixedUpdate runs exactly once per frame here with the frame's deltaTime, whereas
			// Unity runs it on a fixed timestep, zero or more times per frame.
			foreach (string phase in new[] { "FixedUpdate", "Update", null, "LateUpdate", "OnGUI" })
				foreach (MonoBehaviour s in scripts)
				{
					if (!Live(s)) continue;
					if (phase != null) GameObject.Call(s, phase, null);
					else foreach (IEnumerator routine in new List<IEnumerator>(s.coroutines.Keys))
						if (time >= s.coroutines[routine]) s.Step(routine);
				}
			// Bodies only move by velocity and turn by angular velocity; useGravity, constraints
			// and collisions are ignored, unlike Unity's physics.
			foreach (GameObject go in scene.ToArray())
				if (go.activeInHierarchy && go.rigidbody != null)
				{
					go.transform.position += go.rigidbody.velocity * deltaTime;
					Vector3 spin = go.rigidbody.angularVelocity;
					go.transform.rotation = Quaternion.AngleAxis((float)(spin.magnitude * deltaTime * 180 / Math.PI), spin) * go.transform.rotation;
				}
			foreach (GameObject go in pending.ToArray()) Remove(go);
			pending.Clear();
			Input.ClearEdges();
		}

		public static void Reset()
		{
			scene.Clear();
			pending.Clear();
			time = 0;
			Time.deltaTime = 0;
			Input.Reset();
			AudioListener.volume = 1;
			Application.quitRequested = false;
			Application.requestedLevel = null;
			Application.loadedLevel = 0;
			Physics.ignored.Clear();
			GUI.drawn.Clear();
			GUI.color = default(Color);
		}

		static List<MonoBehaviour> Scripts()
		{
			var scripts = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components) if (c is MonoBehaviour) scripts.Add((MonoBehaviour)c);
			return scripts;
		}

		static bool Live(MonoBehaviour s) { return s.enabled && !s.destroyed && !s.gameObject.destroyed && s.gameObject.activeInHierarchy; }

		static void Remove(GameObject go)
		{
			if (go.destroyed) return;
			go.destroyed = true;
			scene.Remove(go);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			foreach (Component c in go.components)
			{
				c.destroyed = true;
				GameObject.Call(c, "OnDestroy", null);
			}
		}
	}
}
