// The program that plays the engine's part: it builds the first scene (the first argument, default
// startTemp), then runs frames for the commands read from standard input, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		Scenes.Register();
		Player.LoadScene(args.Length > 0 ? args[0] : "startTemp");
		bool booted = false;
		string line;
		while((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if(line.Length == 0 || line.StartsWith("#")) continue;
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string rest = line.Substring(words[0].Length).Trim();
			if(!booted && words[0] != "net")
			{
				// The first frames run at the first command that is not "net", so the network
				// state can be set for the start.
				Step();
				booted = true;
			}
			switch(words[0])
			{
			case "tap":
				Vector3 point;
				if(words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x))
				{
					point = ToScreen(x, Number(words[2]));
				}else
				{
					GameObject target = Player.Objects.Where(o => o.name == rest && o.activeInHierarchy).OrderBy(o => o.transform.position.z).FirstOrDefault();
					if(target == null)
					{
						Console.WriteLine("no active object " + rest);
						continue;
					}
					point = ToScreen(target.transform.position.x, target.transform.position.y);
				}
				Input.SetMouse(point, true);
				Step();
				Input.SetMouse(point, false);
				Step();
				break;
			case "press":
				Input.SetMouse(ToScreen(Number(words[1]), Number(words[2])), true);
				Step();
				break;
			case "move":
				Input.SetMouse(ToScreen(Number(words[1]), Number(words[2])), Input.GetMouseButton(0));
				Step();
				break;
			case "release":
				Input.SetMouse(Input.mousePosition, false);
				Step();
				break;
			case "wait":
				for(int i = 0; i < int.Parse(words[1]); i++) Step();
				break;
			case "pause":
				Player.Pause(Number(words[1]));
				break;
			case "net":
				Application.internetReachability = words[1] == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
				break;
			case "show":
				Show(rest);
				break;
			default:
				Console.WriteLine("unknown command " + words[0]);
				break;
			}
		}
		return 0;
	}

	/// <summary>
	/// One frame; a frame that built a scene is followed by another, so the new scene has started.
	/// </summary>
	static void Step()
	{
		while(Player.Frame())
		{
		}
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static Vector3 ToScreen(float x, float y)
	{
		Camera cam = Camera.main;
		float unit = 2 * cam.orthographicSize / Screen.height;
		return new Vector3((x - cam.transform.position.x) / unit + Screen.width / 2f, (y - cam.transform.position.y) / unit + Screen.height / 2f, 0);
	}

	static string F(float f)
	{
		return f.ToString("0.##", CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// A line for each active object: name, world x y z, then its sprite, colour (when not white),
	/// text, camera size and sounds.
	/// </summary>
	static void Show(string prefix)
	{
		foreach(GameObject go in Player.Objects.ToArray())
		{
			if(!go.activeInHierarchy || !go.name.StartsWith(prefix)) continue;
			Vector3 p = go.transform.position;
			string line = go.name + " " + F(p.x) + " " + F(p.y) + " " + F(p.z);
			SpriteRenderer rend = go.GetComponent<SpriteRenderer>();
			if(rend != null)
			{
				line += " sprite=" + (rend.sprite == null ? "none" : rend.sprite.name);
				Color c = rend.color;
				if(c.r != 1 || c.g != 1 || c.b != 1 || c.a != 1) line += " color=" + F(c.r) + "," + F(c.g) + "," + F(c.b) + "," + F(c.a);
			}
			TextMesh text = go.GetComponent<TextMesh>();
			if(text != null) line += " text=\"" + (text.text ?? "").Replace("\n", "\\n") + "\"";
			Camera cam = go.GetComponent<Camera>();
			if(cam != null) line += " size=" + F(cam.orthographicSize);
			foreach(AudioSource source in go.GetComponents<AudioSource>())
			{
				if(source.clip == null) continue;
				line += " audio=" + source.clip.name + (source.isPlaying ? " playing" : " stopped") + (source.mute ? " muted" : "");
			}
			Console.WriteLine(line);
		}
	}
}
