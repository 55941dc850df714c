using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example from its Menu with the state it needs and types its commands.
/// </summary>
public class Jobs {
	readonly StringWriter printed = new StringWriter();

	void Start(bool signedIn = false, int sounds = 0, int best = 0) {
		Engine.objects.Clear();
		Engine.timers.Clear();
		Engine.held = false;
		GoogleGPGS.instance = new GoogleGPGS { loggedIn = signedIn };
		Globals.Sounds = sounds;
		Globals.AdCounter = 0;
		PlayerPrefs.SetInt("BestScore", best);
		Console.SetOut(printed);
		Example.Start();
	}

	string Run(params string[] commands) {
		foreach (var command in commands) {
			Example.Run(command);
		}
		return printed.ToString();
	}

	[Fact]
	public void PlayResetsTheRunAndLoadsGameMode() {
		Start();
		Globals.Score = 9;
		Globals.ShipSpeed = 12;
		Globals.GameOver = 1;
		Assert.Contains("scene GameMode", Run("click Play"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal((0, 4, 20, 0), (Globals.Score, Globals.ShipSpeed, Globals.Speed, Globals.GameOver));
	}
}
