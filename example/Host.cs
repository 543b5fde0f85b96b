// The engine's part, played by the host example: one scene of objects, frames that call Start and
// Update, coroutines, trigger events and clicks, as Unity runs them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;

public class Host
{
	static Host scene;
	public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
	readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
	readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
	readonly List<(IEnumerator routine, object wait, float since)> routines = new List<(IEnumerator, object, float)>();
	public float time;

	// Loading a scene destroys the objects of the one before it.
	public Host(string name)
	{
		scene?.objects.Values.ToList().ForEach(Object.Destroy);
		scene = this;
		Application.loadedLevelName = name;
	}

	public GameObject Make(string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		return objects[name] = go;
	}

	public T Add<T>(GameObject go) where T : Component, new()
	{
		T c = go.AddComponent<T>();
		if (c is MonoBehaviour b)
			behaviours.Add(b);
		return c;
	}

	// Unity calls a script's message methods whether they are public or private.
	static object Call(object target, string method, params object[] args) => target.GetType()
		.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);

	// A method that returns IEnumerator runs as a coroutine, at once up to its first yield.
	void Begin(object result)
	{
		if (result is IEnumerator routine)
			Resume(routine);
	}

	void Resume(IEnumerator routine)
	{
		if (routine.MoveNext())
			routines.Add((routine, routine.Current, time));
	}

	bool Due((IEnumerator routine, object wait, float since) r) => r.wait switch
	{
		WaitForSeconds w => time >= r.since + w.seconds,
		WWW w => w.isDone,
		_ => true
	};

	public void Frame()
	{
		foreach (MonoBehaviour b in behaviours.ToList())
			if (b != null && b.enabled && b.gameObject.activeSelf)
			{
				if (started.Add(b))
					Begin(Call(b, "Start"));
				Call(b, "Update");
			}
		time += Time.timeScale / 60;
		var due = routines.Where(Due).ToList();
		routines.RemoveAll(due.Contains);
		due.ForEach(r => Resume(r.routine));
	}

	// Runs a frame, then frames for the given game time and on until no coroutine is left.
	public void Run(float seconds)
	{
		float end = time + seconds;
		do
		{
			if (routines.Any(r => r.wait is WWW w && !w.isDone))
				Thread.Sleep(1);
			Frame();
		}
		while (time < end || routines.Count > 0);
	}

	List<MonoBehaviour> On(GameObject go) => behaviours.Where(b => b.gameObject == go).ToList();

	public void Enter(GameObject trigger, Collider c) => On(trigger).ForEach(b => Begin(Call(b, "OnTriggerEnter", c)));

	public void Click(string name, string method) => On(objects[name]).ForEach(b => Call(b, method));
}
