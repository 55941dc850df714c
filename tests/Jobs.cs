/*
 * Drives the example through its text commands as xUnit tests, checking the lines it prints and
 * the shared static state. Each test calls Start, which clears the engine's object and timer
 * lists, swaps in a fresh games-service stub, sets the sound, ad counter and best score, redirects
 * the console into a StringWriter and builds the Menu. Run then feeds commands and returns only
 * the lines that are new since its last call. Engine, Globals, PlayerPrefs and Console are all
 * static, so the assembly attribute turns off parallel test runs. The helpers find live objects by
 * name and find the obstacle sets by their (Clone) suffix.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example from its Menu with the state it needs and types its commands.
/// </summary>
public class Jobs {
	/// <summary>
	/// Every printed line accumulates here; read counts the characters that Run has already
	/// returned, so each call hands back only the new tail.
	/// </summary>
	readonly StringWriter printed = new StringWriter();
	int read;

	/// <summary>
	/// The frame count and the run globals carry over between tests; Play resets Score, ShipSpeed,
	/// Speed and GameOver.
	/// </summary>
	void Start(bool signedIn = false, int sounds = 0, int best = 0) {
		Engine.objects.Clear();
		Engine.timers.Clear();
		Engine.held = false;
		// A fresh stub, so the sign-in and the unlocked achievements of one test never reach the
		// next.
		GoogleGPGS.instance = new GoogleGPGS { loggedIn = signedIn };
		Globals.Sounds = sounds;
		Globals.AdCounter = 0;
		PlayerPrefs.SetInt("BestScore", best);
		Console.SetOut(printed);
		Example.Start();
	}

	/// <summary>
	/// Runs the commands and answers the lines printed since the last call.
	/// </summary>
	string[] Run(params string[] commands) {
		foreach (var command in commands) {
			Example.Run(command);
		}
		var text = printed.ToString();
		// For example, if "scene Menu" and "ad shown" were printed since the last call, this gives
		// those two lines; blank lines are dropped.
		var lines = text.Substring(read).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
		read = text.Length;
		return lines;
	}

	void Hits(int points) {
		for (int i = 0; i < points; i++) {
			Run("hit Ship ScoreBar");
		}
	}

	static GameObject Live(string name) {
		return Engine.Live().FirstOrDefault(g => g.name == name);
	}

	static string Text(string name) {
		return Live(name).GetComponent<Text>().text;
	}

	static GameObject[] Sets() {
		// Obstacles are the clones of the Set prefabs, with names such as Set3(Clone); the
		// templates themselves are outside Engine.objects.
		return Engine.Live().Where(g => g.name.EndsWith("(Clone)")).ToArray();
	}

	/// <summary>
	/// A run that crashes at 6: WatchButton is refused before the offer, then the offer shows and
	/// GameMode stays.
	/// </summary>
	void Offer() {
		Start();
		Run("click Play");
		Assert.Equal(new[] { "no active object WatchButton" }, Run("click WatchButton"));
		Hits(6);
		// Wait 1.1 is 55 frames, past the 50 after which a crash at 5 would already have loaded
		// GameOver.
		Run("hit Ship Track", "wait 1.1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.All(new[] { "ContinueFont", "ContinueShadow", "WatchButton", "NoButton" }, name => Assert.NotNull(Live(name)));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void MenuShowsTheBestScoreAndButtonsMatchTheSignIn(bool signedIn) {
		// Set to 1 first, so the signed-out case proves that the Menu writes 0 back.
		Globals.SignedIn = 1;
		Start(signedIn, best: 7);
		Assert.Equal(("7", "7"), (Text("BestScore"), Text("BestScoreShadow")));
		Assert.Equal(signedIn ? 1 : 0, Globals.SignedIn);
		Assert.Equal((signedIn, !signedIn), (Live("GPSsignedin") != null, Live("GPSsignin") != null));
		Assert.Equal((true, false), (Live("SoundOn") != null, Live("SoundOff") != null));
	}

	[Fact]
	public void StartupAdsShowInTestModeAndAnInterstitialLoads() {
		Start();
		var shown = Run();
		Assert.True(Advertisement.testMode);
		Assert.Contains("ad shown", shown);
		Assert.Contains("interstitial loaded", shown);
	}

	[Fact]
	public void MusicPlaysAcrossScenesWithOneMusicObject() {
		Start();
		// Exactly one "play Music" line across the load of GameMode, and one Music object live
		// after it.
		Assert.Single(Run("click Play", "wait 0.1"), "play Music");
		Assert.Single(GameObject.FindGameObjectsWithTag("Music"));
	}

	[Fact]
	public void SoundOnTurnsSoundOffAndSoundOffBackOn() {
		Start();
		Run();
		Assert.Equal(new[] { "stop Music" }, Run("click SoundOn"));
		Assert.Equal((1, false, true), (Globals.Sounds, Live("SoundOn") != null, Live("SoundOff") != null));
		Assert.Equal(new[] { "play Music" }, Run("click SoundOff"));
		Assert.Equal((0, true, false), (Globals.Sounds, Live("SoundOn") != null, Live("SoundOff") != null));
	}

	[Fact]
	public void SignInSignsIn() {
		Start();
		Run();
		Assert.Equal(new[] { "signed in" }, Run("click GPSsignin"));
		Assert.Equal(1, Globals.SignedIn);
	}

	[Fact]
	public void LeaderboardShowsAndSubmitsTheBestScoreWhenSignedIn() {
		Start(signedIn: true, best: 9);
		Run();
		Assert.Equal(new[] { "leaderboards shown", "score 9 submitted to LEADERBOARD_ID" }, Run("click GPSsignedin"));
	}

	[Fact]
	public void RateOpensTheStorePage() {
		Start();
		Run();
		Assert.Equal(new[] { "open market://details?id=com.example.game" }, Run("click Rate"));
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

	[Fact]
	public void ShipRisesAtShipSpeedAndMovesAtSpeedWhileHeld() {
		Start();
		Run("click Play", "click Right", "wait 0.1", "release", "wait 0.1");
		// Worked: Speed 20 over 6 held frames (the click and five more) gives 6 × 20 × 0.02 = 2.4;
		// ShipSpeed 4 over 12 frames gives 12 × 4 × 0.02 = 0.96.
		Assert.Equal(2.4, Live("Ship").transform.position.x, 3);
		Assert.Equal(0.96, Live("Ship").transform.position.y, 3);
	}

	[Fact]
	public void ObstaclesComeInTwoBurstsOfSix12ApartAndAKillBarRemovesOne() {
		Start();
		Run("click Play", "wait 1.3");
		// Wait 1.3 is 65 frames; the twelve sets sit 12 apart, at y 12 to 144.
		Assert.Equal(Enumerable.Range(1, 12).Select(i => 12f * i), Sets().Select(set => set.transform.position.y));
		Run("hit " + Sets()[0].name + " KillBar");
		Assert.Equal(11, Sets().Length);
	}

	[Fact]
	public void PathsTakeOneOfSixThemesWithTheSMaterialOn2AndMinus2() {
		var seen = new HashSet<int>();
		// The theme is random, so runs repeat until all six values from 0 to 5 have been seen;
		// theme t must give Mat(t+1) on three paths and Mat(t+1)s on Path2 and PathMinus2.
		while (seen.Count < 6) {
			Start();
			Run("click Play");
			var theme = Live("GameManager").GetComponent<GameManager>().MatNumber;
			seen.Add(theme);
			var names = new[] { "Path1", "Path3", "PathMinus3", "Path2", "PathMinus2" }.Select(path => Live(path).GetComponent<Renderer>().material.name);
			Assert.Equal(new[] { "", "", "", "s", "s" }.Select(s => "Mat" + (theme + 1) + s), names);
		}
	}

	[Fact]
	public void ScoreBarAddsAPointShownInBothTextsWithThePointSound() {
		Start();
		Run("click Play");
		Assert.Equal(new[] { "play Point" }, Run("hit Ship ScoreBar"));
		Assert.Equal((1, "1", "1"), (Globals.Score, Text("Score"), Text("ScoreShadow")));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ScoreAchievementsUnlockWhenSignedIn(bool signedIn) {
		Start(signedIn);
		Run("click Play");
		// Each achievement line is tagged with the score whose hit printed it; the stub prints an
		// id only on its first unlock.
		var said = Enumerable.Range(1, 200).SelectMany(score => Run("hit Ship ScoreBar").Where(line => line.StartsWith("achievement")).Select(line => score + " " + line)).ToList();
		var all = new[] { 10, 25, 50, 100, 200 }.Select(score => score + " achievement ACHIEVEMENT_ID_SCORE_" + score);
		Assert.Equal(signedIn ? all : new string[0], said);
	}

	[Fact]
	public void CrashPlaysDieRemovesTheShipSavesTheBestAndAt5GoesToGameOver() {
		Start(best: 4);
		Run("click Play");
		Hits(5);
		Assert.Equal(new[] { "play Die" }, Run("hit Ship Track"));
		Assert.Null(Live("Ship"));
		Assert.Equal(5, PlayerPrefs.GetInt("BestScore"));
		// After the crash frame, 49 frames pass with nothing printed, and the 50th loads GameOver.
		Assert.Empty(Run("wait 0.98"));
		Assert.Equal(new[] { "scene GameOver" }, Run("wait 0.02"));
	}

	[Fact]
	public void WatchButtonContinuesWithTheScoreAndTheNextCrashEndsTheGame() {
		Offer();
		Assert.Equal(new[] { "scene GameMode" }, Run("click WatchButton"));
		Assert.Equal((6, 1, 0), (Globals.Score, Globals.Continued, Globals.GameOver));
		Assert.NotNull(Live("Ship"));
		Assert.Contains("scene GameOver", Run("hit Ship Track", "wait 1.1"));
	}

	[Fact]
	public void NoButtonGoesToGameOver() {
		Offer();
		Assert.Equal(new[] { "scene GameOver" }, Run("click NoButton"));
		Assert.Equal("6", Text("Score"));
	}

	[Fact]
	public void GameOverShowsTheScoreAndTheKeptBestAndEscapeStartsANewRun() {
		Start(best: 9);
		// Wait 1.02 is 51 frames, one more than the 50 that a crash needs to reach GameOver.
		Run("click Play", "hit Ship ScoreBar", "hit Ship Track", "wait 1.02");
		Assert.Equal(("1", "1", "9", "9"), (Text("Score"), Text("ScoreShadow"), Text("BestScore"), Text("BestScoreShadow")));
		Assert.Equal(new[] { "scene GameMode" }, Run("key Escape"));
		Assert.Equal((0, 4, 0), (Globals.Score, Globals.ShipSpeed, Globals.GameOver));
	}

	// The rules that the jobs rest on.

	[Fact]
	public void ShipSpeedStepsFrom4To26AsScores3To50AreReached() {
		Start();
		Run("click Play");
		// speeds[s] is ShipSpeed after s points, so speeds[s - 1] and speeds[s] are the values on
		// either side of reaching s: 4 then 5 at 3, and 21 then 26 at 50.
		var speeds = new List<int> { Globals.ShipSpeed };
		for (int score = 1; score <= 50; score++) {
			Hits(1);
			speeds.Add(Globals.ShipSpeed);
		}
		var steps = new[] { 3, 6, 9, 12, 18, 22, 30, 40, 50 };
		Assert.Equal(new[] { 4, 5, 6, 7, 9, 11, 14, 17, 21 }, steps.Select(score => speeds[score - 1]));
		Assert.Equal(new[] { 5, 6, 7, 9, 11, 14, 17, 21, 26 }, steps.Select(score => speeds[score]));
	}

	[Fact]
	public void OneMoreSetASecondFrom6Seconds() {
		Start();
		Run("click Play", "wait 5.98");
		// The click frame plus 299 more gives 12 sets; the next frame adds a 13th at 156 = 13 ×
		// 12, and 50 frames later another arrives at 168.
		Assert.Equal(12, Sets().Length);
		Run("wait 0.02");
		Assert.Equal(156f, Sets().Last().transform.position.y);
		Run("wait 1");
		Assert.Equal(168f, Sets().Last().transform.position.y);
	}

	[Theory]
	[InlineData("Left", 3.26)]
	[InlineData("Right", -3.26)]
	public void ShipHeldPastAnEdgeComesBackAtTheOther(string side, double x) {
		Start();
		// The click frame plus 10 held frames carry the ship over the edge, so it ends at ±3.26 on
		// the far side.
		Run("click Play", "click " + side, "wait 0.2");
		Assert.Equal(x, Live("Ship").transform.position.x, 2);
	}

	[Fact]
	public void PointAndDieAreSilentWhenSoundIsOff() {
		Start(sounds: 1);
		Assert.DoesNotContain(Run("click Play", "hit Ship ScoreBar", "hit Ship Track"), line => line.StartsWith("play"));
		Assert.Equal(1, Globals.Score);
	}

	[Fact]
	public void LeaderboardSignedOutSubmitsNothing() {
		Start(best: 9);
		Run("click Play", "hit Ship Track", "wait 1");
		Assert.Empty(Run("click Leaderboard"));
	}

	[Fact]
	public void AnInterstitialLoadsAtEverySecondGameOverOnly() {
		Start();
		Run("click Play");
		// Each round crashes, waits 50 frames and presses Escape; with AdCounter starting at 0,
		// the interstitial loads per round are 0, 1, 0.
		var loads = Enumerable.Range(0, 3).Select(i => Run("hit Ship Track", "wait 1", "key Escape").Count(line => line == "interstitial loaded")).ToList();
		Assert.Equal(new[] { 0, 1, 0 }, loads);
	}
}
