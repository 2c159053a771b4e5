// Stand-in for the Unity engine (not Unity's code): objects, components, messages, create and destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static void Destroy(Object obj)
		{
			// A component is removed at once and gets no OnDestroy call, whereas Unity destroys it
			// at the end of the frame and calls OnDestroy. Whole objects are queued for the end of
			// the frame, as in Unity.
			if (obj is GameObject) Host.pending.Add((GameObject)obj);
			else if (obj is Component) { ((Component)obj).gameObject.components.Remove((Component)obj); obj.destroyed = true; }
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<object, object>();
			// Only a GameObject can be copied here; any other Object fails this cast, whereas
			// Unity also clones components.
			GameObject copy = Copy((GameObject)original, null, map);
			foreach (Component c in Components(copy))
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(c);
						if (v != null && map.ContainsKey(v)) f.SetValue(c, map[v]);
					}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
			copy.tag = original.tag;
			map[original] = copy;
			map[original.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			foreach (Component c in original.components)
			{
				if (c is Transform) continue;
				// MemberwiseClone copies reference fields as they are, so a list such as
				// AudioSource.oneShots is shared by original and clone. Unity copies serialized
				// lists instead.
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour) ((MonoBehaviour)clone).Restart();
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in original.transform.children) Copy(child.gameObject, copy.transform, map);
			return copy;
		}

		internal static IEnumerable<Component> Components(GameObject go)
		{
			foreach (Component c in go.components.ToArray()) yield return c;
			foreach (Transform child in go.transform.children.ToArray())
				foreach (Component c in Components(child.gameObject)) yield return c;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (GameObject go in Host.scene)
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c)) found.Add(c);
			var result = (Object[])System.Array.CreateInstance(type, found.Count);
			found.CopyTo(result);
			return result;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Host.scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

		public Component GetComponentInChildren(Type type)
		{
			foreach (Component c in Components(this)) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public void BroadcastMessage(string methodName, object value = null)
		{
			foreach (Component c in Components(this)) Call(c, methodName, value);
		}

		// The host raises physics and trigger events on one object with this.
		public void SendMessage(string methodName, object value = null)
		{
			// A missing receiver is silently skipped, whereas Unity's SendMessage by default logs
			// an error.
			foreach (Component c in components.ToArray()) Call(c, methodName, value);
		}

		internal static void Call(Component c, string methodName, object value)
		{
			if (!(c is MonoBehaviour) || !c.gameObject.activeInHierarchy) return;
			MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
		}

		public Light light { get { return (Light)GetComponent(typeof(Light)); } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Collider collider { get { return (Collider)GetComponent(typeof(Collider)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } }
		public Transform transform { get { return gameObject.transform; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public void BroadcastMessage(string methodName, object value = null) { gameObject.BroadcastMessage(methodName, value); }
		public Light light { get { return gameObject.light; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal Dictionary<IEnumerator, double> coroutines = new Dictionary<IEnumerator, double>();

		internal void Restart()
		{
			started = false;
			coroutines = new Dictionary<IEnumerator, double>();
		}

		public void StartCoroutine_Auto(IEnumerator routine) { Step(routine); }

		internal void Step(IEnumerator routine)
		{
			if (!routine.MoveNext()) { coroutines.Remove(routine); return; }
			var wait = routine.Current as WaitForSeconds;
			coroutines[routine] = Host.time + (wait == null ? 0 : wait.seconds);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		internal Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
