// Drives the game through the host as a player would: a new run on its own PlayerPrefs file, the
// lines that the game prints, and the host's commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public sealed class Play : IDisposable
{
	public readonly List<string> Lines = new List<string>();
	public readonly string Prefs;
	public readonly Player Player;

	public Play(string level = null)
	{
		Prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
		Player = new Player(Prefs, Lines.Add);
		if (level != null) Go(level);
	}

	/// <summary>The level loaded as the game loads it, then one frame.</summary>
	public Play Go(string level) { Player.Run("level " + level); return this; }

	/// <summary>Runs host commands, one a line; the lines they print.</summary>
	public List<string> Do(params string[] commands)
	{
		int from = Lines.Count;
		foreach (string c in commands) Player.Run(c);
		return Lines.Skip(from).ToList();
	}

	public GameObject Obj(string name) { return Player.Object(name); }
	public T Script<T>() where T : Component { return Player.Script<T>(); }
	public bool Printed(string line) { return Lines.Contains(line); }
	/// <summary>No script threw since the run began.</summary>
	public void NoException() { Xunit.Assert.DoesNotContain(Lines, l => l.Contains("Exception")); }
	/// <summary>A progress flag by its name.</summary>
	public static int Flag(string name) { return (int)typeof(StageSaveFlag).GetField(name).GetValue(null); }
	public string Level { get { return Player.Level; } }

	public void Dispose() { if (File.Exists(Prefs)) File.Delete(Prefs); }
}
