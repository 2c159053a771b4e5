using System;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The host's part for the tests: an empty scene per test, objects made as the editor would, frames run.
public class Scene
{
	/// <summary>
	/// xUnit builds a new instance per test, so each test starts from a reset host. That host is
	/// shared state, so tests run one at a time.
	/// </summary>
	public Scene() { Host.Reset(); }

	public static GameObject Thing(string name, params Type[] components)
	{
		var go = new GameObject(name);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	public static T Make<T>(string name, params Type[] others) where T : Component
	{
		// The extra components are added before T.
		return (T)Thing(name, others).AddComponent(typeof(T));
	}

	public static T Get<T>(Component c) where T : Component { return (T)c.GetComponent(typeof(T)); }

	public static void Run(int frames, float dt = 0.1f)
	{
		for (int i = 0; i < frames; i++) Host.RunFrame(dt);
	}
}
