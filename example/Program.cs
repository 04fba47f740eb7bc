// The host's part, which Unity plays in the real game: registers the build order, starts scene 0,
// then reads typed commands, one a line, that stand for a player's finger and the passing of time.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Each command is one line of words split on spaces; NAME is looked up with GameObject.Find,
	/// so only objects active in the loaded scene can be named.
	/// </summary>
	public const string Usage = "commands: tap NAME [X Y] | drag NAME X Y | key Escape | wait SECONDS | show NAME | quit";

	public static void Main(string[] args)
	{
		// The word after --language is parsed without regard to case, so "--language thai" sets
		// Thai. An unknown name throws here, before the loop, and ends the run.
		int language = Array.IndexOf(args, "--language");
		if (language >= 0 && language + 1 < args.Length)
		{
			Application.systemLanguage = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), args[language + 1], true);
		}
		// Register has to come first: Load reads the build order and the scene builders look up
		// sprite names in the collection that Register fills.
		Scenes.Register();
		// Load only builds scene 0's objects; their Start methods run on the first frame, which
		// the first command triggers.
		Engine.Load(0);
		Console.WriteLine(Usage);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				// A command that throws, such as a bad number or an unknown key, prints its
				// message and the loop reads the next line.
				if (!Run(line)) break;
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	/// <summary>Runs one command, and at least one frame; false after quit.</summary>
	public static bool Run(string line)
	{
		// Runs of spaces count as one gap, so "tap  Next" has two words. An empty line gives the
		// command "", which falls through to the usage text.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.FirstOrDefault() ?? "";
		if (command == "quit") return false;
		if (command == "wait" && words.Length == 2)
		{
			// Wait runs ceil(seconds × 60) frames and at least one, so "wait 0.5" runs 30 frames.
			Engine.Wait(Number(words[1]));
			return true;
		}
		if (command == "key" && words.Length == 2)
		{
			Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true));
			return true;
		}
		GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
		// Only four shapes pass: tap NAME, tap NAME X Y, drag NAME X Y and show NAME. Anything
		// else still runs one frame.
		if (target == null || !(command == "tap" && (words.Length == 2 || words.Length == 4) || command == "drag" && words.Length == 4 || command == "show" && words.Length == 2))
		{
			Console.WriteLine(words.Length > 1 && target == null ? "nothing named " + words[1] + " is on screen" : Usage);
			Engine.Frame();
			return true;
		}
		// Given X and Y, the point keeps the target's own z. For example, "tap Bg 1 2" with Bg at
		// z 0 presses at (1, 2, 0); otherwise the target's world position is used.
		Vector3 point = words.Length == 4 ? new Vector3(Number(words[2]), Number(words[3]), target.transform.position.z) : target.transform.position;
		if (command == "show")
		{
			Console.WriteLine(Describe(target));
			Engine.Frame();
		}
		else if (command == "tap")
		{
			// A tap runs two frames, one for the press and one for the release.
			Engine.Press(target, point);
			Engine.Release();
		}
		else
		{
			// A drag always starts at the target's own position, whatever X and Y are, and runs
			// three frames: press, move and release.
			Engine.Press(target, target.transform.position);
			Engine.Move(point);
			Engine.Release();
		}
		return true;
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same under any system locale.
	/// </summary>
	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static string Describe(GameObject target)
	{
		Transform t = target.transform;
		string text = target.name + " position " + t.position + " scale " + t.localScale + " angle " + t.eulerAngles.z.ToString("0.##", CultureInfo.InvariantCulture) + " active " + target.activeSelf;
		tk2dSprite sprite = target.GetComponent<tk2dSprite>();
		if (sprite != null) text += " sprite " + sprite.CurrentSpriteName + " colour " + sprite.color;
		SpriteRenderer renderer = target.GetComponent<SpriteRenderer>();
		if (renderer != null) text += " colour " + renderer.color;
		tk2dButton button = target.GetComponent<tk2dButton>();
		// The button shows its up action, or its down action when the up action is empty.
		if (button != null) text += " button " + (button.enabled ? "on " : "off ") + (button.ActionUp == "" ? button.ActionDown : button.ActionUp);
		return text;
	}
}
