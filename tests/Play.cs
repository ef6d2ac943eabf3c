// Runs the game as player/ does, one program start at a time, with the output captured.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	static readonly string folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);
	static readonly Dictionary<FieldInfo, object> initialVars = typeof(Vars).GetFields(BindingFlags.Static | BindingFlags.Public).ToDictionary(f => f, f => f.GetValue(null));
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Directory.CreateDirectory(folder);
		Host.prefsFile = Path.Combine(folder, "PlayerPrefs.txt");
		Environment.SetEnvironmentVariable("LC_ALL", null);
		Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
		Console.SetOut(output);
		Launch(false);
	}

	/// <summary>Starts the program anew; keepSave continues the saved game as a second run does.</summary>
	protected void Launch(bool keepSave)
	{
		Host.Reset(keepSave);
		Host.random = new System.Random(7);
		foreach (var field in initialVars)
			field.Key.SetValue(null, field.Value is Array a ? a.Clone() : field.Value is IList l ? Activator.CreateInstance(l.GetType(), l) : field.Value);
		Scenes.Register();
		Host.Load("Intro");
	}

	/// <summary>Plays the commands and returns what the program printed meanwhile.</summary>
	protected string Run(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string command in commands) Commands.Run(command);
		return output.ToString().Substring(start);
	}

	/// <summary>A saved game that has seen every lesson, with the given saved values, opened at Main.</summary>
	protected void ToMain(params (string key, object value)[] saved)
	{
		Launch(false);
		Run("wait 3");
		foreach (string lesson in new[] { "heroTuto", "weaponTuto", "armorTuto", "heroHireTuto" }) PlayerPrefs.SetInt(lesson, 1);
		PlayerPrefs.SetInt("tutorial", 2);
		PlayerPrefs.SetInt("date", int.Parse(DateTime.Now.ToString("yyyyMMdd")));
		PlayerPrefs.SetInt("dailyEvent", 1);
		foreach (var (key, value) in saved)
			if (value is string s) PlayerPrefs.SetString(key, s); else PlayerPrefs.SetInt(key, (int)value);
		Launch(true);
		Run("wait 3", "click startBtn", "wait 0.5");
	}

	/// <summary>All the program printed since this test began.</summary>
	protected string All { get { return output.ToString(); } }
	/// <summary>From now on every Random.Range(min, max) gives pick(min, max).</summary>
	protected static void Rolls(Func<int, int, int> pick) { Host.random = new Scripted(pick); }

	class Scripted : System.Random
	{
		readonly Func<int, int, int> pick;
		public Scripted(Func<int, int, int> pick) { this.pick = pick; }
		public override int Next(int min, int max) { return pick(min, max); }
		public override double NextDouble() { return 0; }
	}

	/// <summary>Runs frames until the condition holds, at most the given game seconds.</summary>
	protected static void Until(Func<bool> condition, float seconds = 120)
	{
		for (int i = 0; i < seconds / Host.Step && !condition(); i++) Host.Frame();
		Xunit.Assert.True(condition(), "not reached in " + seconds + " s");
	}

	protected static Monster_Script Monster { get { return Get<Monster_Script>("Monster"); } }
	protected static bool Active(string path) { return Host.live.Any(o => o.name == path || o.name == path + "(Clone)"); }
	protected static int Saved(string key) { return PlayerPrefs.GetInt(key); }
	protected static string Text(string path) { return Commands.Find(path).GetComponent<UILabel>().text; }
	protected static T Get<T>(string path) where T : class { return Commands.Find(path).GetComponent<T>(); }
	protected static int Count(string text, string part) { return (text.Length - text.Replace(part, "").Length) / part.Length; }

	public void Dispose()
	{
		Console.SetOut(console);
		Xunit.Assert.Empty(Host.errors);
	}
}
