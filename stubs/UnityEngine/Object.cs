// Stand-in for the engine's object model: scene objects, components, behaviours and their
// messages (Awake, Start, Update, OnGUI) and Invoke. Not the engine; only what the game calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		// The loaded scene's objects, in the order they were made.
		internal static readonly List<GameObject> scene = new List<GameObject>();

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in scene)
				if (go.activeSelf)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c))
							return c;
			return null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value) => activeSelf = value;
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public AudioSource audio => GetComponent<AudioSource>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// Pending Invoke calls, due at a scaled game time.
		internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();

		public void Invoke(string methodName, float time) => invokes.Add((this, methodName, Time.time + time));

		public static void print(object message) => Console.WriteLine(message);

		// Sends a message such as Update to the behaviours of the scene's active objects: to the
		// enabled ones, or to all.
		internal static void Send(string message, bool enabledOnly)
		{
			foreach (GameObject go in scene.ToArray())
				if (go.activeSelf)
					foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
						if (b.enabled || !enabledOnly)
							b.Call(message);
		}

		internal static void RunInvokes()
		{
			var due = invokes.FindAll(i => i.time <= Time.time);
			invokes.RemoveAll(i => i.time <= Time.time);
			foreach (var i in due)
				i.target.Call(i.method);
		}

		void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
