// The host: what Unity's player does for the game. It builds the scene (Scene.cs), runs its frames
// and takes typed commands, one a line, from the file named as its argument or from standard input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Set by the quitting handler. Once true, no further line is read and the PlayerPrefs.Save at
	/// the end is skipped.
	/// </summary>
	static bool bQuit;

	public static int Main(string[] args)
	{
		// Subscribed before the scene is built, so a quit raised during any later step is seen by
		// the read loop.
		Application.quitting += () => bQuit = true;
		Scene.Build();
		// Start waits for the first frame, so two frames run before the first typed command. By
		// then every Start has run and one further frame has followed.
		Run("frames 2");
		// With an argument, commands come from that file. Without one they are read from the
		// console until end of input.
		TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
		string line;
		while (!bQuit && (line = input.ReadLine()) != null) Run(line);
		// Closing the player saves PlayerPrefs, as Unity does.
		if (!bQuit) PlayerPrefs.Save();
		return 0;
	}

	/// <summary>One command: frames, key, hold, release, tap, move, slide or show.</summary>
	public static void Run(string line)
	{
		// Splits on single spaces and drops empty entries, so repeated spaces do no harm. For
		// example, "  move  UI/X 1 2 3" gives five words. Tabs are not separators.
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines whose first word starts with # are skipped without a message.
		if (words.Length == 0 || words[0].StartsWith("#")) return;
		// Only the four exception types below count as a malformed command: bad numbers, unknown
		// key names, missing words and failed casts. Any other exception propagates out of Run.
		try
		{
			Command(words);
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is InvalidCastException)
		{
			Console.WriteLine("Not understood: " + line.Trim());
		}
	}

	static void Command(string[] words)
	{
		switch (words[0])
		{
			case "frames":
				// N comes from int.Parse. Zero or a negative N runs no frame, and "frames 3" runs
				// three.
				for (int i = int.Parse(words[1]); i > 0; i--) Engine.Frame();
				return;
			// The press and the release each get their own frame, so the game sees the key down in
			// one frame and up in the next.
			case "key":
				Input.Press(Key(words[1]));
				Engine.Frame();
				Input.Release(Key(words[1]));
				Engine.Frame();
				return;
			// No frame runs here. The key stays down through later frames until a release command.
			case "hold":
				Input.Press(Key(words[1]));
				return;
			case "release":
				Input.Release(Key(words[1]));
				return;
			case "tap":
			case "move":
			case "slide":
				// GameObject.Find only returns active objects, so a path under a hidden screen
				// reports that nothing was found.
				GameObject go = GameObject.Find(words[1]);
				// For tap, METHOD is sent with SendMessage. ARG is passed as a string, or null
				// when absent.
				if (go == null) Console.WriteLine("No active object " + words[1]);
				else if (words[0] == "tap") go.SendMessage(words[2], words.Length > 3 ? words[3] : null);
				else if (words[0] == "move") go.transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
				// A drag keeps the value within 0–1 and lasts a frame.
				else if (go.GetComponent<UISlider>()) go.GetComponent<UISlider>().value = Mathf.Clamp(Number(words[2]), 0f, 1f);
				else if (go.GetComponent<UIScrollBar>()) go.GetComponent<UIScrollBar>().value = Mathf.Clamp(Number(words[2]), 0f, 1f);
				else Console.WriteLine("No slider or scroll bar at " + words[1]);
				// Only slide advances a frame, even when no slider was found; tap and move leave
				// frames to the caller.
				if (words[0] == "slide") Engine.Frame();
				return;
			case "show":
				Console.Write(Show());
				return;
			default:
				// Any unknown first word prints the usage line.
				Console.WriteLine("Commands: frames N | key K | hold K | release K | tap PATH METHOD [ARG] | move PATH X Y Z | slide PATH VALUE | show");
				return;
		}
	}

	/// <summary>
	/// Parsing ignores case, so "key space" gives KeyCode.Space. An unknown name throws
	/// ArgumentException, which Run reports.
	/// </summary>
	static KeyCode Key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name, true); }

	/// <summary>
	/// Invariant culture, so a decimal point is always a dot whatever the machine's locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>
	/// Always two decimals, for example 0.5 becomes "0.50".
	/// </summary>
	static string Level(float f) { return f.ToString("0.00", CultureInfo.InvariantCulture); }

	/// <summary>
	/// Show only calls this after Up has confirmed that the label's screen is active.
	/// </summary>
	static string Text(string path) { return GameObject.Find(path).GetComponent<UILabel>().text; }

	static System.Collections.Generic.IEnumerable<Transform> Children(Transform t)
	{
		return Enumerable.Range(0, t.childCount).Select(t.GetChild);
	}

	/// <summary>
	/// True only when the path resolves to an active object.
	/// </summary>
	static bool Up(string path) { return GameObject.Find(path) != null; }

	/// <summary>What the screen shows: the screens up, the HUD, the figures of the screen up, and the saved progress.</summary>
	public static string Show()
	{
		SoundControl sound = GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>();
		PlayerPrefsData prefs = GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>();
		// Lists active screens in the order of Scene.screens, followed by the Crashed and DoorL
		// overlays, which sit directly under UI.
		string s = "Screens: " + string.Join(", ", Scene.screens.Concat(new[] { "Crashed", "DoorL" }).Where(n => Up("UI/" + n)));
		// Buttons are active direct children of each active screen that have no children and no
		// UILabel. For MainMenu this gives " [Play] [Settings] …".
		s += string.Join("", Scene.screens.Select(n => GameObject.Find("UI/" + n)).Where(go => go != null)
			.SelectMany(go => Children(go.transform)).Where(c => c.gameObject.activeSelf && c.childCount == 0 && !c.GetComponent<UILabel>())
			.Select(c => " [" + c.name + "]"));
		// Menu music is checked before game music. The time scale drops trailing zeros, so 1
		// prints "1" and 0.5 prints "0.5".
		s += "\nMusic: " + (sound.menuBGM.isPlaying ? "menu" : sound.gameBGM.isPlaying ? "game" : "none") + ", sound level " + Level(SoundControl.fSoundLevel)
			+ ", music level " + Level(SoundControl.fMusicLevel) + ", time scale " + Time.timeScale.ToString("0.##", CultureInfo.InvariantCulture) + "\n";
		if (Up("UI/InGame"))
		{
			s += "Level " + Text("UI/InGame/Level") + " | " + Text("UI/InGame/Money") + " | time " + Text("UI/InGame/TimerMin") + ":" + Text("UI/InGame/TimerSec") + "." + Text("UI/InGame/TimerMilliSec");
			s += " | progress " + GameObject.Find("UI/InGame/Progress").GetComponent<UISlider>().value.ToString("0.00", CultureInfo.InvariantCulture);
			// The checkpoint figure appears only while its bar is active.
			if (Up("UI/InGame/CheckpointBar")) s += " | checkpoint " + GameObject.Find("UI/InGame/CheckpointBar").GetComponent<UISlider>().value.ToString("0.00", CultureInfo.InvariantCulture);
			s += "\n";
		}
		if (Up("UI/LevelComplete"))
			s += "Complete: level money " + Text("UI/LevelComplete/LevelMoney") + " | total " + Text("UI/LevelComplete/TotalMoney") + " | stars " + Enumerable.Range(1, 3).Count(i => Up("UI/LevelComplete/Star" + i)) + "\n";
		if (Up("UI/PlayerSelection"))
			s += "Garage: money " + Text("UI/PlayerSelection/TotalMoney") + " | chosen bike " + CakeFactory.iSelectedRider + "\n";
		// Only the active page, Set1 or Set2, produces a Levels line.
		foreach (string set in new[] { "Set1", "Set2" })
		{
			GameObject page = GameObject.Find("UI/LevelSelect/" + set);
			if (page == null) continue;
			// Substring(5) drops the "Level" prefix, so "Level07" shows as "07". An active Lock
			// prints "locked"; otherwise the enabled star textures are counted.
			s += "Levels:" + string.Join(",", Children(page.transform).Select(b => " " + b.name.Substring(5) + (b.Find("Lock").gameObject.activeSelf ? " locked"
				: " stars " + Enumerable.Range(1, 3).Count(i => b.Find("Star" + i).GetComponent<UITexture>().enabled)))) + "\n";
		}
		// The saved index is 0-based and shown 1-based in two digits: 0 prints "01". Stars are
		// listed for levels 0 to 19.
		s += "Saved: money " + prefs.GetTotalMoney() + ", open up to level " + (prefs.GetUnlockedLevelCount() + 1).ToString("00") + ", stars " + string.Join(" ", Enumerable.Range(0, 20).Select(prefs.GetLevelStarCount));
		// Bike indexes 0 to 2 are filtered by ownership. Bike 0 counts as owned when nothing has
		// been saved for it.
		s += ", bikes owned " + string.Join(" ", Enumerable.Range(0, 3).Where(prefs.GetRiderOwnedStatus)) + ", game complete " + (prefs.GetGameCompleteStatus() ? "yes" : "no") + "\n";
		return s;
	}
}
