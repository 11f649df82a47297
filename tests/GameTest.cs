using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets the host's scene, fresh, with the static values a new run has and its own
/// PlayerPrefs file, and drives it with the host's commands. A script error fails the test.
/// </summary>
public abstract class GameTest : IDisposable
{
	static readonly Dictionary<FieldInfo, object> statics = typeof(CakeFactory).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly && !f.FieldType.IsGenericType).ToDictionary(f => f, f => f.GetValue(null));
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	readonly string sPrefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	protected GameTest()
	{
		Console.SetOut(output);
		PlayerPrefs.FilePath = sPrefs;
		Engine.errors.Clear();
		NewRun();
	}

	/// <summary>As if the game were started again: statics, scene and PlayerPrefs as a new run reads them.</summary>
	protected void NewRun()
	{
		Assert.Empty(Engine.errors);
		foreach (KeyValuePair<FieldInfo, object> pair in statics) pair.Key.SetValue(null, pair.Value);
		PlayerPrefs.FilePath = sPrefs;
		Scene.Build();
		Run("frames 2");
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(sPrefs);
		Assert.Empty(Engine.errors);
	}

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines) Program.Run(line);
	}

	/// <summary>What the host printed since the last call.</summary>
	protected string Printed()
	{
		string s = output.ToString();
		output.GetStringBuilder().Clear();
		return s;
	}

	protected static bool Up(string path) { return GameObject.Find(path) != null; }

	protected static T Get<T>(string path) where T : Component { return GameObject.Find(path).GetComponent<T>(); }

	protected static string Text(string path) { return Get<UILabel>(path).text; }

	protected static PlayerPrefsData Prefs { get { return Get<PlayerPrefsData>("Cake"); } }

	protected static SoundControl Sound { get { return Get<SoundControl>("Sound"); } }

	protected static Transform Bike { get { return GameObject.Find("Stigma(Clone)").transform; } }

	/// <summary>The placed copies of a type, those the loaded level uses.</summary>
	protected static Transform[] Placed(Obstacles type)
	{
		Transform holder = GameObject.Find("ObstacleHolder").transform;
		return Enumerable.Range(0, holder.childCount).Select(holder.GetChild)
			.Where(t => t.gameObject.activeSelf && t.name == type + "(Clone)").ToArray();
	}

	protected static int PlacedCount()
	{
		return Enumerable.Range(0, (int)Obstacles.EnumLength).Sum(i => Placed((Obstacles)i).Length);
	}

	/// <summary>Puts the bike so that the rider's trigger (1.6 above the bike) stands at the point.</summary>
	protected static void RiderTo(Vector3 point)
	{
		Bike.position = point - new Vector3(0f, 1.6f, 0f);
		Run("frames 2");
	}

	/// <summary>From the main menu through the garage and the level list into the level, as a player goes.</summary>
	protected static void Play(int level)
	{
		if (Prefs.GetUnlockedLevelCount() < level) Prefs.SetUnlockedLevelCount(level);
		Run("tap GameController ClickPlayFromMenu", "frames 45", "tap GameController ClickPlayFromPlayerSelection", "frames 45");
		Run("tap UI/LevelSelect/Set" + (level < 10 ? 1 : 2) + "/Level" + (level + 1).ToString("00") + " LoadLevel", "frames 45");
		if (Up("UI/Instructions")) Run("tap GameController PlayInstructions");
		Run("tap GameController PressAccelerate", "frames 2", "tap GameController ReleaseAccelerate", "frames 1");
	}

	/// <summary>Collects every star of the level, then reaches the finish.</summary>
	protected static void Finish()
	{
		foreach (Transform star in Placed(Obstacles.Star)) RiderTo(star.position);
		RiderTo(GameObject.Find("FinishPoint").transform.position + new Vector3(0f, 2f, 0f));
	}
}
