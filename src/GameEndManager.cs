/*
 * Fills the end screen: the run's score is written once at start, while the best score is reread
 * from PlayerPrefs every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameEndManager : MonoBehaviour {
	public Text BestScore;
	public Text BestScoreShadow;
	public Text Score;
	public Text ScoreShadow;
	
	void Start () {
		Score.text = Globals.Score.ToString();
		ScoreShadow.text = Globals.Score.ToString();
		
		// SignedIn is only raised here, never cleared.
		if(GoogleGPGS.Instance().IsUserLoggedIn() == true) {
			Globals.SignedIn = 1;
		}	
	}
	
	void Update () {
		BestScore.text = PlayerPrefs.GetInt ("BestScore").ToString();
		BestScoreShadow.text = PlayerPrefs.GetInt ("BestScore").ToString();
	}
}
