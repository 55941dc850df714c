// Stand-in for the GoogleGPGS games-service plug-in (sign-in, achievements, leaderboards): not the
// plug-in, only the calls that src/ makes. It talks to no service; it keeps the sign-in and the
// unlocked achievements in memory and prints what a player would see.
using System;
using System.Collections.Generic;

public class GoogleGPGS {
	public static GoogleGPGS instance = new GoogleGPGS();
	public bool loggedIn;
	public HashSet<string> unlocked = new HashSet<string>();

	public static GoogleGPGS Instance() {
		return instance;
	}

	public bool IsUserLoggedIn() {
		return loggedIn;
	}

	public void Login() {
		loggedIn = true;
		Console.WriteLine("signed in");
	}

	public void UnlockAchievement(string id) {
		if (unlocked.Add(id)) {
			Console.WriteLine("achievement " + id);
		}
	}

	public void ShowAllLeaderboards() {
		Console.WriteLine("leaderboards shown");
	}

	public void SubmitScore(string id, int score) {
		Console.WriteLine("score " + score + " submitted to " + id);
	}
}
