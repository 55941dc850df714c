/*
 * Each frame, while Globals.SignedIn is 1, it unlocks every score achievement whose threshold
 * Globals.Score has reached. Once a threshold is passed, its unlock call repeats every frame after
 * that.
 */
using UnityEngine;

public class Achivements : MonoBehaviour {
	
	void Start() {
		if(GoogleGPGS.Instance().IsUserLoggedIn() == true) {
			Globals.SignedIn = 1;
		}
	}

	void Update () {	
		GoogleGPGS.Instance().IsUserLoggedIn();
		// The thresholds are separate ifs, not else-if, so a score of 60 unlocks the 10, 25 and 50
		// achievements in the same frame.
		if(Globals.SignedIn == 1) {
			if(Globals.Score >= 10) {
				GoogleGPGS.Instance().UnlockAchievement ("ACHIEVEMENT_ID_SCORE_10");
			}
			if(Globals.Score >= 25) {
				GoogleGPGS.Instance().UnlockAchievement ("ACHIEVEMENT_ID_SCORE_25");
			}
			if(Globals.Score >= 50) {
				GoogleGPGS.Instance().UnlockAchievement ("ACHIEVEMENT_ID_SCORE_50");
			}
			if(Globals.Score >= 100) {
				GoogleGPGS.Instance().UnlockAchievement ("ACHIEVEMENT_ID_SCORE_100");
			}
			if(Globals.Score >= 200) {
				GoogleGPGS.Instance().UnlockAchievement ("ACHIEVEMENT_ID_SCORE_200");
			}
		}
	}
}
