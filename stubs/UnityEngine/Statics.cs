// Stand-ins for Unity's static classes and small types (Input, Resources, Random, Application,
// PlayerPrefs, Time, Debug, WaitForSeconds, WWW, SerializeField): headless replacements, not
// Unity. WWW really reads http, https and file:// addresses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, GameObject> cache = new Dictionary<string, GameObject>();

		/// <summary>The art is missing: every path gives a blank prefab of that name, outside the scene.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (!cache.TryGetValue(path, out GameObject prefab))
				cache[path] = prefab = new GameObject(Path.GetFileName(path), true);
			return prefab;
		}

		public static Object Load(string path) { return Load(path, typeof(GameObject)); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static void InitState(int seed) { random = new System.Random(seed); }
		/// <summary>An int from min up to, not including, max.</summary>
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		/// <summary>Recorded for the host: a player would quit or leave for these addresses.</summary>
		public static bool quitRequested { get; private set; }
		public static readonly List<string> openedURLs = new List<string>();

		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static void LoadLevel(int index) { Engine.RequestLoad(Engine.SceneName(index)); }
		public static void Quit() { quitRequested = true; }
		public static void OpenURL(string url) { openedURLs.Add(url); }
		internal static void Reset() { quitRequested = false; openedURLs.Clear(); loadedLevel = -1; loadedLevelName = null; }
	}

	/// <summary>Kept in memory for the life of the host.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void Save() { }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float time { get { return (float)Engine.time; } }
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static bool quiet;
		public static void Log(object message) { if (!quiet) Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	/// <summary>Reads its address in the background; a coroutine that yields it waits until it is done.</summary>
	public class WWW
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<byte[]> task;

		// A file on this machine is read at once; the network answers in the background.
		public WWW(string url)
		{
			task = url != null && url.StartsWith("file:") ? Fetch(url) : Task.Run(() => Fetch(url));
		}

		static async Task<byte[]> Fetch(string url)
		{
			Uri uri = new Uri(url);
			if (uri.IsFile) return File.ReadAllBytes(uri.LocalPath);
			if (uri.Scheme != "http" && uri.Scheme != "https") throw new NotSupportedException("Unsupported protocol " + uri.Scheme);
			return await http.GetByteArrayAsync(uri);
		}

		public bool isDone { get { return task.IsCompleted; } }
		public byte[] bytes { get { task.Wait(); return task.IsFaulted ? new byte[0] : task.Result; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }

		public string error
		{
			get
			{
				try { task.Wait(); return null; }
				catch (AggregateException e) { return e.InnerException.Message; }
			}
		}

		/// <summary>The image read, or null when the bytes are not a PNG.</summary>
		public Texture2D texture { get { return Texture2D.Read(bytes); } }
	}

	public class Texture2D : Object
	{
		public int width { get; private set; }
		public int height { get; private set; }

		// A PNG gives its size in the IHDR chunk, bytes 16 to 23, big-endian.
		internal static Texture2D Read(byte[] data)
		{
			byte[] png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
			if (data.Length < 24) return null;
			for (int i = 0; i < png.Length; i++) if (data[i] != png[i]) return null;
			return new Texture2D { width = Big(data, 16), height = Big(data, 20) };
		}

		static int Big(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }
	}
}
