// Stand-in for the Unity engine: only what src/ and the player call. It draws nothing and simulates
// no physics; the player in player/ drives frames, clicks and collisions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of everything in a scene; true while it is there.
	/// </summary>
	public class Object
	{
		public string name;

		private bool destroyed;

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			GameObject.scene.Remove(obj as GameObject);
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}
	}

	/// <summary>
	/// An object of the current scene holding components.
	/// </summary>
	public class GameObject : Object
	{
		// The current scene's objects, in the order they were made.
		public static List<GameObject> scene = new List<GameObject>();

		public string tag;

		private readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			GameObject.scene.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value)
		{
			this.activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			GameObject.Call(component, "Awake", null);
			GameObject.Call(component, "OnEnable", null);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return this.components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in this.components.ToArray())
			{
				GameObject.Call(component, methodName, value);
			}
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return GameObject.scene.Where((GameObject obj) => obj.activeSelf && obj.tag == tag).ToArray();
		}

		private static void Call(Component component, string methodName, object value)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}
	}

	/// <summary>
	/// A part of a GameObject.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : Component
		{
			return this.gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// Base of the game's scripts.
	/// </summary>
	public class MonoBehaviour : Component
	{
	}

	/// <summary>
	/// A UI element's size.
	/// </summary>
	public class RectTransform : Component
	{
		public Vector2 sizeDelta;
	}

	/// <summary>
	/// A physics body; kinematic ones are not moved by forces.
	/// </summary>
	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	/// <summary>
	/// A contact with another object.
	/// </summary>
	public class Collision
	{
		public GameObject gameObject;

		public Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}
	}

	/// <summary>
	/// A 2D vector.
	/// </summary>
	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// How the device reaches the internet.
	/// </summary>
	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	/// <summary>
	/// Level loading, the device's network and quitting.
	/// </summary>
	public static class Application
	{
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		// Counts every load, so that the player sees a new one even when the name repeats.
		public static int levelsLoaded;

		internal static bool quit;

		public static string loadedLevelName { get; private set; }

		public static void LoadLevelAsync(string name)
		{
			foreach (GameObject obj in GameObject.scene.ToArray())
			{
				obj.SendMessage("OnDisable");
			}
			foreach (GameObject obj in GameObject.scene.ToArray())
			{
				Object.Destroy(obj);
			}
			Application.loadedLevelName = name;
			Application.levelsLoaded++;
			Time.levelStart = Time.time;
		}

		public static void Quit()
		{
			Application.quit = true;
		}
	}

	/// <summary>
	/// The clock, advanced by the player.
	/// </summary>
	public static class Time
	{
		internal static float levelStart;

		public static float time { get; internal set; }

		public static float timeSinceLevelLoad
		{
			get
			{
				return Time.time - Time.levelStart;
			}
		}
	}

	/// <summary>
	/// Sends nothing: the stand-in network answers at once, or never.
	/// </summary>
	public class Ping
	{
		public Ping(string address)
		{
		}

		public bool isDone
		{
			get
			{
				return Application.internetReachability != NetworkReachability.NotReachable;
			}
		}
	}

	/// <summary>
	/// Writes to the console.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Saved settings, kept in PlayerPrefs.txt in the current folder, one key=value a line.
	/// </summary>
	public static class PlayerPrefs
	{
		private const string file = "PlayerPrefs.txt";

		private static Dictionary<string, float> values;

		private static Dictionary<string, float> Values
		{
			get
			{
				if (PlayerPrefs.values == null)
				{
					PlayerPrefs.values = new Dictionary<string, float>();
					foreach (string line in File.Exists(PlayerPrefs.file) ? File.ReadAllLines(PlayerPrefs.file) : new string[0])
					{
						string[] pair = line.Split('=');
						PlayerPrefs.values[pair[0]] = float.Parse(pair[1], CultureInfo.InvariantCulture);
					}
				}
				return PlayerPrefs.values;
			}
		}

		public static float GetFloat(string key)
		{
			return PlayerPrefs.Values.GetValueOrDefault(key);
		}

		public static int GetInt(string key)
		{
			return (int)PlayerPrefs.GetFloat(key);
		}

		public static void SetFloat(string key, float value)
		{
			PlayerPrefs.Values[key] = value;
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.Values[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(PlayerPrefs.file, PlayerPrefs.Values.Select((KeyValuePair<string, float> pair) => pair.Key + "=" + pair.Value.ToString(CultureInfo.InvariantCulture)));
		}

		public static void DeleteAll()
		{
			PlayerPrefs.values = new Dictionary<string, float>();
		}
	}
}

namespace UnityEngine.UI
{
	/// <summary>
	/// A UI label.
	/// </summary>
	public class Text : Component
	{
		public string text;
	}
}
