// Stands in for the Unity engine: its value types, clocks, settings and the components that would make sound,
// play animations or move bodies. Nothing here renders or plays sound: each reports what it was asked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public override string ToString() => $"({x}, {y})";
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1);
		/// <summary>
		/// Prints plain floats, while Unity's Color prints three decimals.
		/// </summary>
		public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
	}

	public class Sprite : Object { }

	public class TextAsset : Object
	{
		public string text { get; }
		public TextAsset(string text) { this.text = text; }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Mathf
	{
		public static float Pow(float f, float p) => (float)Math.Pow(f, p);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine(message);
	}

	// Kept in memory; Save writes them to a file beside persistentDataPath, read back when the path is set.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();
		static string File => Application.persistentDataPath + ".prefs";

		internal static void Load()
		{
			values = new Dictionary<string, string>();
			if (System.IO.File.Exists(File))
				foreach (var line in System.IO.File.ReadAllLines(File))
					values[line.Substring(0, line.IndexOf('\t'))] = line.Substring(line.IndexOf('\t') + 1);
		}

		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;
		public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out var v) ? v : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value.ToString();
		public static void SetString(string key, string value) => values[key] = value;
		/// <summary>
		/// Only this call writes the file, unlike Unity, which also saves on quit.
		/// </summary>
		public static void Save() => System.IO.File.WriteAllLines(File, new List<string>(values.Keys).ConvertAll(k => k + "\t" + values[k]));
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		static string persistent;
		public static string dataPath;
		/// <summary>
		/// Checked once at start and settable, unlike Unity's property, which is read-only and
		/// current.
		/// </summary>
		public static NetworkReachability internetReachability = NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

		public static string persistentDataPath
		{
			get => persistent;
			set
			{
				persistent = Path.GetFullPath(value).TrimEnd('/');
				PlayerPrefs.Load();
			}
		}

		public static void LoadLevel(int index) => Engine.Load(index);
		/// <summary>
		/// Prints the link instead of opening it.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
		float? playedAt;
		/// <summary>
		/// True for half a second after Play, whatever the clip, unlike Unity, where it stays true
		/// while the clip plays.
		/// </summary>
		public bool isPlaying => playedAt is float t && Engine.clock - t < 0.5f;

		public void Play()
		{
			playedAt = Engine.clock;
			Console.WriteLine(name + " plays at pitch " + pitch);
		}

		public void Stop() => playedAt = null;
	}

	public class Animation : Behaviour
	{
		public void Play() => Console.WriteLine(name + " animation plays");
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size, offset;
	}

	// A real HTTP GET (HttpClient honours http_proxy); text is the body, or empty when the request failed.
	public class WWW
	{
		readonly Task<string> request;

		public WWW(string url) => request = Get(url);

		public string text => request.Result;

		static async Task<string> Get(string url)
		{
			try
			{
				using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
				return await client.GetStringAsync(url);
			}
			catch (Exception)
			{
				return "";
			}
		}
	}
}
