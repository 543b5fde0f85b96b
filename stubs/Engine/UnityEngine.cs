// Stand-in for the Unity engine's API: only the members that the game's scripts and the host example
// call. Unity is not rebuilt; the host example (example/) plays the engine's part of running frames.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Numerics;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Object
	{
		bool destroyed;

		// Unity's null rule: a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => base.Equals(o);
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object o)
		{
			o.destroyed = true;
			if (o is GameObject g)
			{
				GameObject.all.Remove(g);
				g.components.ForEach(c => { c.destroyed = true; c.gameObject = null; });
			}
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string name;
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;
		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		// Like Unity, finds only active objects.
		public static GameObject Find(string name) => all.Find(g => g.activeSelf && g.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }
	public class Collider : Component { }

	public class TextMesh : Component
	{
		public string text;
	}

	public struct Quaternion
	{
		public float x, y, z, w;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion { w = 1 };

		// Turns +Z toward the target, with world up as up.
		public void LookAt(Transform target)
		{
			Vector3 forward = Vector3.Normalize(target.position - position);
			Vector3 right = Vector3.Normalize(Vector3.Cross(Vector3.UnitY, forward));
			Vector3 up = Vector3.Cross(forward, right);
			System.Numerics.Quaternion q = System.Numerics.Quaternion.CreateFromRotationMatrix(new Matrix4x4(
				right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, forward.X, forward.Y, forward.Z, 0, 0, 0, 0, 1));
			rotation = new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
		}
	}

	// A download by a real HTTP GET; HttpClient follows the standard http_proxy setting.
	public class WWW
	{
		readonly Task<string> download;

		public WWW(string url) => download = Fetch(url);

		static async Task<string> Fetch(string url)
		{
			using HttpClient client = new HttpClient();
			return await (await client.GetAsync(url)).Content.ReadAsStringAsync();
		}

		public bool isDone => download.IsCompleted;
		public string text => download.Result;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class AsyncOperation { }

	public static class Application
	{
		public static string persistentDataPath = Environment.CurrentDirectory;
		// The scene that the scripts asked for last; the host loads it.
		public static string loadedLevelName;

		public static void LoadLevel(string name) => loadedLevelName = name;

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return new AsyncOperation();
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Random
	{
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour { }
}
