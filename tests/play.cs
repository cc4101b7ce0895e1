using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the example afresh, as on a new phone, and reads what it prints and draws.</summary>
public abstract class play {
	protected StringWriter output = new StringWriter();

	protected play() {
		mainMenu.ScreenNo = 0;
		shooterScript.PressTime = 1;
		Console.SetOut(output);
		gameHost.start();
	}

	/// <summary>Types the commands into the example and gives what they printed.</summary>
	protected string run(params string[] commands) {
		int from = output.ToString().Length;
		foreach (string command in commands) gameHost.run(command);
		return output.ToString().Substring(from);
	}

	protected static bool drawn(string start) {
		return Engine.drawn.Any(d => d.StartsWith(start));
	}
}
