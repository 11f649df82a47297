// Stand-in for Unity's Time, Input, KeyCode, Application, Debug and PlayerPrefs. The host presses
// and releases keys; PlayerPrefs keeps its values in a small text file (PlayerPrefs.txt in the
// working folder unless FilePath points elsewhere), written by Save and read back on the next run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		internal const float fixedDeltaTime = 0.02f;

		/// <summary>1/60 × timeScale for the whole frame, the fixed step inside FixedUpdate.</summary>
		public static float deltaTime { get { return Engine.bInFixed ? fixedDeltaTime : Engine.fFrameDelta; } }

		public static float timeScale { get { return Engine.fTimeScale; } set { Engine.fTimeScale = value; } }
	}

	public enum KeyCode
	{
		R, Escape, PageUp, PageDown, UpArrow, DownArrow, LeftArrow, RightArrow, Keypad0, Keypad5,
		Joystick1Button1, Joystick1Button2
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

		internal static void Clear() { held.Clear(); down.Clear(); up.Clear(); }

		internal static void EndFrame() { down.Clear(); up.Clear(); }

		/// <summary>The key goes down for the next frame and stays held until Release.</summary>
		public static void Press(KeyCode key)
		{
			if (held.Add(key)) down.Add(key);
		}

		public static void Release(KeyCode key)
		{
			if (held.Remove(key)) up.Add(key);
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

		/// <summary>"Horizontal" from the left and right arrows, "Vertical" from down and up.</summary>
		public static float GetAxisRaw(string axisName)
		{
			KeyCode minus = axisName == "Horizontal" ? KeyCode.LeftArrow : KeyCode.DownArrow;
			KeyCode plus = axisName == "Horizontal" ? KeyCode.RightArrow : KeyCode.UpArrow;
			return (GetKey(plus) ? 1f : 0f) - (GetKey(minus) ? 1f : 0f);
		}
	}

	public static class Application
	{
		public static event Action quitting;

		public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }

		/// <summary>Saves PlayerPrefs, as Unity does on quitting, and tells the host to end its run.</summary>
		public static void Quit()
		{
			PlayerPrefs.Save();
			Console.WriteLine("Quit");
			quitting?.Invoke();
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class PlayerPrefs
	{
		static string sFilePath = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		/// <summary>Where Save writes; setting it forgets what was read from the last file.</summary>
		public static string FilePath
		{
			set { sFilePath = value; values = null; }
		}

		static Dictionary<string, string> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, string>();
			if (File.Exists(sFilePath))
				foreach (string line in File.ReadAllLines(sFilePath))
				{
					int i = line.IndexOf('=');
					if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
				}
			return values;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values().TryGetValue(key, out string s) ? int.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetInt(string key, int value) { Values()[key] = value.ToString(CultureInfo.InvariantCulture); }

		public static float GetFloat(string key, float defaultValue)
		{
			return Values().TryGetValue(key, out string s) ? float.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetFloat(string key, float value) { Values()[key] = value.ToString("R", CultureInfo.InvariantCulture); }

		public static void Save()
		{
			File.WriteAllLines(sFilePath, Values().Select(p => p.Key + "=" + p.Value));
		}
	}
}
