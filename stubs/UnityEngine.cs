// A plain stand-in for the Unity engine, which can't run here: only the members that the scripts call,
// written from those calls. The engine's own part (making objects, running frames) is in Engine.cs.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public static readonly Vector3 up = new Vector3 (0, 1, 0);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform
	{
		public Vector3 position;

		// Angles add up about each axis as they are turned; enough for a turn about one axis.
		public Vector3 eulerAngles { get; private set; }

		public void Rotate (Vector3 axis, float angle)
		{
			eulerAngles = new Vector3 (eulerAngles.x + axis.x * angle, eulerAngles.y + axis.y * angle, eulerAngles.z + axis.z * angle);
		}
	}

	public class GameObject
	{
		List<Component> components = new List<Component> ();

		public GameObject ()
		{
			transform = new Transform ();
		}

		public Transform transform { get; private set; }

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour behaviour) {
				Engine.add (behaviour);
			}
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Canvas : Behaviour
	{
		public Camera worldCamera;
	}

	public class Animator : Behaviour
	{
		// The state that Play last asked for.
		public string currentState { get; private set; }

		public void Play (string stateName)
		{
			currentState = stateName;
		}
	}

	public class ScriptableObject
	{
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		IPhonePlayer
	}

	public static class Input
	{
		public static bool GetKey (KeyCode key)
		{
			return key == Engine.heldKey;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Application
	{
		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.LinuxPlayer; }
		}

		public static void LoadLevel (int index)
		{
			Engine.loadedLevel = index;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		public static void InitState (int seed)
		{
			random = new System.Random (seed);
		}

		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}

		public static float Range (float min, float max)
		{
			return min + (float) random.NextDouble () * (max - min);
		}
	}

	// Keeps its ints in PlayerPrefs.json in the working folder, so that a later run sees them.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.json";

		public static int GetInt (string key, int defaultValue)
		{
			int value;
			return load ().TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Dictionary<string, int> values = load ();
			values [key] = value;
			File.WriteAllText (file, JsonSerializer.Serialize (values));
		}

		static Dictionary<string, int> load ()
		{
			if (!File.Exists (file)) {
				return new Dictionary<string, int> ();
			}
			return JsonSerializer.Deserialize<Dictionary<string, int>> (File.ReadAllText (file));
		}
	}

	// An asset is Resources/<path>.json in the working folder: its public fields as JSON.
	public static class Resources
	{
		public static T Load<T> (string path) where T : class
		{
			string file = Path.Combine ("Resources", path + ".json");
			if (!File.Exists (file)) {
				return null;
			}
			return JsonSerializer.Deserialize<T> (File.ReadAllText (file), new JsonSerializerOptions { IncludeFields = true });
		}
	}

	public static class Debug
	{
		public static void LogWarning (object message)
		{
			System.Console.WriteLine ("Warning: " + message);
		}

		public static void LogError (object message)
		{
			System.Console.WriteLine ("Error: " + message);
		}
	}
}
