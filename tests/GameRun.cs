using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A launch of the start program with its own PlayerPrefs file, driven by typed commands.
public abstract class GameRun : IDisposable
{
	protected readonly string prefs = Path.GetTempFileName();
	readonly StringWriter output = new StringWriter();
	int read;

	protected GameRun()
	{
		Console.SetOut(output);
		Prime31.GoogleIAB.owned.Clear();
	}

	public void Dispose() => File.Delete(prefs);

	protected string Boot(params string[] commands)
	{
		Game.Boot(Game.DefaultConfig, prefs);
		return Run(commands);
	}

	// Runs the commands; returns what was printed since the last call.
	protected string Run(params string[] commands)
	{
		foreach (string command in commands) Game.Command(command);
		string text = output.ToString();
		string since = text.Substring(read);
		read = text.Length;
		return since;
	}

	protected static GameObject Find(string name) => GameObject.Find(name);
}
