// The start: a console host that plays Unity's part. It keeps GameManager and the ad SDK across
// scenes, as the first scene would, loads Premenu (or the scene named as its argument), then runs
// the commands read from standard input, one a line, on the engine stand-in.
using System;
using System.Globalization;
using UnityEngine;

public static class Player
{
	static string last;
	static int repeats;

	public static void Main(string[] args)
	{
		Engine.Log = Print;
		Engine.SceneLoaded = scene => Print("scene: " + scene);
		Start(args.Length > 0 ? args[0] : "Premenu");
		Flush();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Do(line);
		}
	}

	/// <summary>
	/// A new world: the scenes, GameManager and the ad SDK, then the first scene.
	/// </summary>
	public static void Start(string scene)
	{
		Engine.Reset();
		Scenes.Register();
		new GameObject("GameManager").AddComponent<GameManager>();
		new GameObject("gameConfigs").AddComponent<gameConfigs>();
		Engine.Load(scene);
	}

	/// <summary>
	/// wait S, click NAME|X Y, drag X Y X2 Y2 [S], key KEY [S], touch NAME|X Y [S], show [NAME],
	/// pref KEY [VALUE], answer yes|no, load SCENE.
	/// </summary>
	public static void Do(string command)
	{
		string[] w = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (w.Length == 0 ? string.Empty : w[0])
		{
			case "":
				break;
			case "wait":
				Engine.Run(Number(w[1]));
				break;
			case "click":
				Press(w, (x, y, held) => Engine.Mouse(x, y, held));
				break;
			case "touch":
				Press(w, (x, y, held) => Engine.Touch(0, x, y, held));
				break;
			case "drag":
				Engine.Mouse(Number(w[1]), Number(w[2]), true);
				Engine.Frame();
				Engine.Mouse(Number(w[3]), Number(w[4]), true);
				Hold(w, 5);
				Engine.Mouse(Number(w[3]), Number(w[4]), false);
				Engine.Frame();
				break;
			case "key":
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), w[1], true);
				Engine.Key(key, true);
				Hold(w, 2);
				Engine.Key(key, false);
				Engine.Frame();
				break;
			case "show":
				Show(w);
				break;
			case "pref":
				if (w.Length > 2)
				{
					int n;
					if (int.TryParse(w[2], out n))
					{
						PlayerPrefs.SetInt(w[1], n);
					}
					else
					{
						PlayerPrefs.SetString(w[1], w[2]);
					}
				}
				string text = PlayerPrefs.GetString(w[1]);
				Engine.Log(w[1] + " = " + (text.Length > 0 ? text : PlayerPrefs.GetInt(w[1]).ToString()));
				break;
			case "answer":
				if (MobileNativeDialog.open == null)
				{
					Engine.Log("no dialog is open");
				}
				else
				{
					MobileNativeDialog.open.Answer(w[1] == "yes" ? MNDialogResult.YES : MNDialogResult.NO);
				}
				break;
			case "load":
				Engine.Load(w[1]);
				break;
			default:
				Engine.Log("unknown command: " + command);
				break;
		}
		Flush();
	}

	/// <summary>
	/// Presses at X Y, or at the centre of NAME's GUITexture, holds for S seconds or one frame,
	/// and lets go.
	/// </summary>
	static void Press(string[] w, Action<float, float, bool> press)
	{
		float x, y;
		int hold = 2;
		if (w.Length > 2 && float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
		{
			x = Number(w[1]);
			hold = 3;
		}
		else
		{
			GameObject go = Engine.Find(w[1]);
			if (go == null || go.guiTexture == null)
			{
				Engine.Log("no GUI object " + w[1]);
				return;
			}
			Rect r = go.guiTexture.GetScreenRect();
			x = r.x + r.width / 2f;
			y = r.y + r.height / 2f;
			if (x < 0f || x >= Screen.width || y < 0f || y >= Screen.height)
			{
				Engine.Log(w[1] + " is off screen");
				return;
			}
		}
		press(x, y, true);
		Hold(w, hold);
		press(x, y, false);
		Engine.Frame();
	}

	static void Hold(string[] w, int at)
	{
		if (w.Length > at)
		{
			Engine.Run(Number(w[at]));
		}
		else
		{
			Engine.Frame();
		}
	}

	/// <summary>
	/// An object's state (its name may hold spaces), or with no name the GUI labels drawn in the last frame.
	/// </summary>
	static void Show(string[] w)
	{
		if (w.Length < 2)
		{
			Engine.Log("labels: " + string.Join(" | ", Engine.Labels));
			return;
		}
		string name = string.Join(" ", w, 1, w.Length - 1);
		GameObject go = Engine.Find(name);
		if (go == null)
		{
			Engine.Log("no object " + name);
			return;
		}
		string line = name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", at " + go.transform.position;
		if (go.guiTexture)
		{
			line += ", texture " + (go.guiTexture.texture ? go.guiTexture.texture.name : "none") + ", alpha " + go.guiTexture.color.a.ToString("0.##", CultureInfo.InvariantCulture);
		}
		if (go.guiText)
		{
			line += ", text \"" + go.guiText.text + "\"";
		}
		if (go.GetComponent<TextMesh>())
		{
			line += ", text \"" + go.GetComponent<TextMesh>().text + "\"";
		}
		Engine.Log(line);
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>
	/// Prints a line; a line repeated in a row is printed once, with a count.
	/// </summary>
	static void Print(string line)
	{
		if (line == last)
		{
			repeats++;
			return;
		}
		Flush();
		last = line;
		repeats = 1;
	}

	static void Flush()
	{
		if (last != null)
		{
			Console.WriteLine(repeats > 1 ? last + " (x" + repeats + ")" : last);
		}
		last = null;
	}
}
