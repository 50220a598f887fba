// Plain stand-in for the Unity engine, which can't run here: only what src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Gives a new empty GameObject with only the clone's name, unlike Unity, which copies the
		/// original and its components.
		/// </summary>
		public static Object Instantiate(Object original) => new GameObject(original.name + "(Clone)");

		// At the end of the frame, or t seconds on: it leaves its parent.
		public static void Destroy(Object obj, float t = 0) => Time.At(t, () => ((GameObject)obj).transform.parent = null);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		List<Component> components = new();

		public GameObject(string name) => (this.name, transform) = (name, new Transform { gameObject = this });

		public GameObject gameObject => this;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			// Only a non-public Awake declared on T runs here, while Unity also calls a public
			// one.
			typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Time.At((routine.Current as WaitForSeconds)?.seconds ?? 0, () => StartCoroutine(routine));
		}
	}

	// A child's position is its parent's plus its local one.
	public class Transform : Component
	{
		Transform _parent;
		List<Transform> children = new();
		public Vector3 localPosition, localEulerAngles, localScale = Vector3.one;

		public Transform parent
		{
			get => _parent;
			set
			{
				_parent?.children.Remove(this);
				(_parent = value)?.children.Add(this);
			}
		}

		public Vector3 position
		{
			// Parent rotation and scale are ignored here, unlike Unity.
			get => _parent == null ? localPosition : _parent.position + localPosition;
			set => localPosition = _parent == null ? value : value - _parent.position;
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 one => new Vector3(1, 1, 1);
		public Vector3(float x, float y, float z = 0) => (this.x, this.y, this.z) = (x, y, z);
		/// <summary>
		/// A zero vector gives NaN components here, unlike Unity, which leaves it zero.
		/// </summary>
		public void Normalize() => this = this * (1 / Mathf.Sqrt(x * x + y * y + z * z));
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
		public static Vector3 operator -(Vector3 a) => a * -1;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public static class Mathf
	{
		public static float Sqrt(float f) => MathF.Sqrt(f);
		public static float Sin(float f) => MathF.Sin(f);
		public static float Cos(float f) => MathF.Cos(f);
		public static float Atan2(float y, float x) => MathF.Atan2(y, x);
	}

	// The clock: what falls due runs when the host calls Advance.
	public static class Time
	{
		public static float time;
		static List<(float due, Action action)> queue = new();

		internal static void At(float t, Action action) => queue.Add((time + t, action));

		public static void Advance(float seconds)
		{
			time += seconds;
			for (int i = 0; i < queue.Count; i++)
				if (queue[i].due <= time)
				{
					Action action = queue[i].action;
					queue.RemoveAt(i--);
					action();
				}
		}
	}

	public class WaitForSeconds(float seconds)
	{
		public float seconds = seconds;
	}

	// A .prefab loads as a GameObject, a .wav as an AudioClip, else a TextAsset.
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Directory.GetFiles(AppContext.BaseDirectory + "Resources", path + ".*").FirstOrDefault();
			string name = Path.GetFileName(path);
			return Path.GetExtension(file) switch
			{
				null => null,
				".prefab" => new GameObject(name),
				".wav" => new AudioClip { name = name },
				_ => new TextAsset { text = File.ReadAllText(file) },
			};
		}
	}

	// A layer's number is its line in Layers.txt.
	public static class LayerMask
	{
		static string[] layers = File.ReadAllLines(AppContext.BaseDirectory + "Layers.txt");
		public static int NameToLayer(string layerName) => Array.IndexOf(layers, layerName);
	}

	public class AudioClip : Object
	{
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class AudioSource : Component
	{
		// The console is its speaker.
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);
	}

	public class Camera : Component
	{
		public static Camera mainCamera;
	}
}
