// Stand-in for the engine's services (UnityEngine): resources, saved preferences, sound sources,
// the application, time and input. There is no sound device and no window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using StbImageSharp;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }

		public bool loop { get; set; }

		public bool mute { get; set; }

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

		/// <summary>
		/// "Prefab/NAME": the host's prefab of that name.
		/// </summary>
		public static Object Load(string path)
		{
			string name = path.Substring("Prefab/".Length);
			return new Prefab { name = name, build = Player.prefabs[name] };
		}

		/// <summary>
		/// A sprite from PATH.png under RESOURCES_DIR (a blank white one where there is no such
		/// file), or a sound clip; either is named after the path's last part.
		/// </summary>
		public static T Load<T>(string path) where T : Object
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if(typeof(T) == typeof(AudioClip))
			{
				return (T)(Object)new AudioClip { name = name };
			}
			if(!sprites.TryGetValue(path, out Sprite sprite))
			{
				string dir = Environment.GetEnvironmentVariable("RESOURCES_DIR") ?? "Resources";
				string file = Path.Combine(dir, path + ".png");
				Texture2D texture = new Texture2D { width = 1, height = 1, pixels = new[] { new Color(1, 1, 1, 1) } };
				if(File.Exists(file))
				{
					ImageResult image = ImageResult.FromMemory(File.ReadAllBytes(file), ColorComponents.RedGreenBlueAlpha);
					texture = new Texture2D { width = image.Width, height = image.Height, pixels = new Color[image.Width * image.Height] };
					for(int y = 0; y < image.Height; y++)
					{
						for(int x = 0; x < image.Width; x++)
						{
							// Image rows run from the top; the texture's y from the bottom.
							int i = ((image.Height - 1 - y) * image.Width + x) * 4;
							texture.pixels[y * image.Width + x] = new Color(image.Data[i] / 255f, image.Data[i + 1] / 255f, image.Data[i + 2] / 255f, image.Data[i + 3] / 255f);
						}
					}
				}
				sprite = new Sprite { name = name, texture = texture };
				sprites[path] = sprite;
			}
			return (T)(Object)sprite;
		}
	}

	/// <summary>
	/// Saved values, kept in the file PLAYERPREFS_FILE (default PlayerPrefs.txt), one "key TAB
	/// value" a line: read at first use, written at each change.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		static string FileName
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; }
		}

		static Dictionary<string, int> Values
		{
			get
			{
				if(values == null)
				{
					values = new Dictionary<string, int>();
					if(File.Exists(FileName))
					{
						foreach(string line in File.ReadAllLines(FileName))
						{
							int tab = line.LastIndexOf('\t');
							values[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1));
						}
					}
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			return Values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			if(Values.TryGetValue(key, out int old) && old == value) return;
			values[key] = value;
			File.WriteAllLines(FileName, values.Select(v => v.Key + "\t" + v.Value));
		}
	}

	public enum SystemLanguage
	{
		English,
		Japanese
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		static NetworkReachability? reachability;

		public static int targetFrameRate { get; set; }

		/// <summary>
		/// Japanese when LANG starts with "ja", else English.
		/// </summary>
		public static SystemLanguage systemLanguage
		{
			get { return (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ja") ? SystemLanguage.Japanese : SystemLanguage.English; }
		}

		/// <summary>
		/// Reachable while a network interface is up, until the host sets it.
		/// </summary>
		public static NetworkReachability internetReachability
		{
			get { return reachability ?? (NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable); }
			set { reachability = value; }
		}

		/// <summary>
		/// The scene is built at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Player.pendingScene = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}

	/// <summary>
	/// Each frame is 1/60 s; a pause adds its seconds.
	/// </summary>
	public static class Time
	{
		internal static float pausedSeconds;

		public static int frameCount { get; internal set; }

		public static float realtimeSinceStartup
		{
			get { return frameCount / 60f + pausedSeconds; }
		}
	}

	/// <summary>
	/// The left mouse button and the pointer, set by the host before each frame.
	/// </summary>
	public static class Input
	{
		static bool held;
		internal static bool heldLastFrame;

		public static Vector3 mousePosition { get; private set; }

		public static void SetMouse(Vector3 screenPosition, bool leftButton)
		{
			mousePosition = screenPosition;
			held = leftButton;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && held;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && held && !heldLastFrame;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && !held && heldLastFrame;
		}
	}
}
