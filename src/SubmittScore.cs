/*
 * On tap, when signed in, opens the leaderboards and submits the saved best score, not the current
 * run's score.
 */
using UnityEngine;

public class SubmittScore : MonoBehaviour {
	
	void OnMouseDown () {
		if(Globals.SignedIn == 1) {
			GoogleGPGS.Instance().ShowAllLeaderboards();
			GoogleGPGS.Instance().SubmitScore("LEADERBOARD_ID",PlayerPrefs.GetInt ("BestScore") );
		}
	}
}
