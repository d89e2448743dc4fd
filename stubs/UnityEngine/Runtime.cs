// Stand-in for Unity's runtime services (Time, Input, Application, Debug, PlayerPrefs, Resources,
// audio, physics components, placeholder assets and the inspector attributes): the members the
// game's scripts call, plus the settings the host sets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		public static float deltaTime;
		public static float timeScale = 1;
		public static int frameCount;

		public static float time { get { return (float)now; } }
	}

	public enum KeyCode
	{
		None, Escape
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
	}

	public enum NetworkReachability
	{
		NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		/// <summary>A setting: the host's --offline makes it NotReachable.</summary>
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>
		/// Here the address is only printed; Unity's OpenURL opens it with the system's handler.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }

		public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
	}

	/// <summary>Kept in memory and saved to the file at path; the next run reads it back.</summary>
	public static class PlayerPrefs
	{
		public static string path = "playerprefs.json";

		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;
		static string loadedFrom;
		static bool changed;

		static Store Data
		{
			get
			{
				if (store == null || loadedFrom != path)
				{
					loadedFrom = path;
					store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
				}
				return store;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int v;
			return Data.ints.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			float v;
			return Data.floats.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string v;
			return Data.strings.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value) { Data.ints[key] = value; changed = true; }

		public static void SetFloat(string key, float value) { Data.floats[key] = value; changed = true; }

		public static void SetString(string key, string value) { Data.strings[key] = value; changed = true; }

		public static void Save()
		{
			File.WriteAllText(path, JsonSerializer.Serialize(Data));
			changed = false;
		}

		internal static void SaveIfChanged()
		{
			if (changed)
				Save();
		}
	}

	public static class Resources
	{
		internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		public static Object Load(string path)
		{
			GameObject prefab;
			return prefabs.TryGetValue(path, out prefab) ? prefab : null;
		}

		/// <summary>Every object of the loaded scenes, inactive ones included, oldest first.</summary>
		public static T[] FindObjectsOfTypeAll<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in Engine.objects)
			{
				if (go is T)
					found.Add(go as T);
				foreach (Component c in go.components)
					if (c is T)
						found.Add(c as T);
			}
			return found.ToArray();
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public struct NetworkPlayer
	{
	}

	// Placeholder assets: named blanks.
	public class Sprite : Object { }

	public class Texture : Object { }

	public class Mesh : Object { }

	public class AudioClip : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;

		/// <summary>Plays from a new object of its own, as Unity does, so it needs no active source.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Debug.Log("Sound: " + (clip ? clip.name : "nothing") + " plays at volume " + volume);
		}

		/// <summary>
		/// Nothing plays here; only a line with the clip name and this source's volume is printed.
		/// </summary>
		public void PlayOneShot(AudioClip sound) { Debug.Log("Sound: " + (sound ? sound.name : "nothing") + " plays once at volume " + volume); }
	}

	public class Animator : Behaviour { }

	public class MeshRenderer : Component { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
	}

	public class Collider : Component { }

	/// <summary>isGrounded is set by the host, which plays the physics.</summary>
	public class WheelCollider : Collider
	{
		public bool isGrounded;
	}

	public class Terrain : Behaviour { }

	public class ParticleSystem : Component
	{
		public bool emitting;

		public struct EmissionModule
		{
			internal ParticleSystem system;

			public bool enabled
			{
				get { return system.emitting; }
				set { system.emitting = value; }
			}
		}

		public EmissionModule emission { get { return new EmissionModule { system = this }; } }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
		public string name;
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() { return Engine.activeScene; }

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadScene(int sceneBuildIndex) { Engine.pendingScene = sceneBuildIndex; }

		public static void LoadScene(string sceneName) { LoadScene(Array.IndexOf(Engine.sceneNames, sceneName)); }
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour { }
}
