// Stand-in for the Unity engine (UnityEngine): PlayerPrefs, Application, Resources and WWW.
// Not Unity: PlayerPrefs are kept in a plain file, WWW downloads through HttpClient.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	// Missing keys read 0, 0 and "". The values last between runs in the file given to Engine.Reset.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;
		static bool dirty;

		internal static void open(string path)
		{
			file = path;
			values.Clear();
			dirty = false;
			if (path == null || !File.Exists(path)) return;
			foreach (string[] f in File.ReadAllLines(path).Select(l => l.Split('\t')))
				values[f[1]] = f[0] == "i" ? int.Parse(f[2]) : f[0] == "f" ? (object)float.Parse(f[2], System.Globalization.CultureInfo.InvariantCulture) : f[2];
		}

		public static void Save()
		{
			if (file == null || !dirty) return;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllLines(file, values.Select(p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + p.Key + "\t" + Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture)));
			dirty = false;
		}

		static void set(string key, object value) { values[key] = value; dirty = true; }
		static T get<T>(string key, T missing)
		{
			object v;
			return values.TryGetValue(key, out v) && v is T ? (T)v : missing;
		}

		public static int GetInt(string key) { return get(key, 0); }
		public static float GetFloat(string key) { return get(key, 0f); }
		public static string GetString(string key) { return get(key, ""); }
		public static void SetInt(string key, int value) { set(key, value); }
		public static void SetFloat(string key, float value) { set(key, value); }
		public static void SetString(string key, string value) { set(key, value); }
	}

	public static class Application
	{
		// The folder that holds Resources/.
		public static string dataPath = AppContext.BaseDirectory;

		public static NetworkReachability internetReachability
		{
			get { return Engine.reachable ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
		}

		// The scene ends at the end of this frame; the host builds the next one.
		public static void LoadLevel(string name)
		{
			Engine.levels.Add(name);
			Engine.endScene();
		}

		public static void Quit() { Engine.quitAll(); }

		// Records and prints the URL; nothing is opened.
		public static void OpenURL(string url)
		{
			Engine.openedURL = url;
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class Resources
	{
		// A prefab the host registered under path, else the text file Resources/path.xml or .txt.
		public static Object Load(string path)
		{
			Object prefab;
			if (Engine.prefabs.TryGetValue(path, out prefab)) return prefab;
			string file = new[] { ".xml", ".txt" }.Select(e => Path.Combine(Application.dataPath, "Resources", path + e)).FirstOrDefault(File.Exists);
			return file == null ? null : new TextAsset { name = path, text = File.ReadAllText(file) };
		}
	}

	// Downloads when made (http, https or file); error is null on success.
	public class WWW
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public readonly string error;
		public readonly byte[] bytes = new byte[0];

		public WWW(string url)
		{
			try
			{
				if (string.IsNullOrEmpty(url)) throw new ArgumentException("empty URL");
				Uri uri = new Uri(url);
				if (uri.IsFile) bytes = File.ReadAllBytes(uri.LocalPath);
				else
				{
					HttpResponseMessage r = http.GetAsync(uri).GetAwaiter().GetResult();
					if (!r.IsSuccessStatusCode) throw new HttpRequestException((int)r.StatusCode + " " + r.ReasonPhrase);
					bytes = r.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
				}
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public Texture2D texture { get { return new Texture2D { data = bytes }; } }
	}
}
