/*
 * Shows the saved best score every frame. At start it clears Globals.SignedIn, then sets it to 1
 * only when the player is logged in.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuMnager : MonoBehaviour {
	public Text BestScore;
	public Text BestScoreShadow;
	
	void Start () {
		Globals.SignedIn = 0;
		if(GoogleGPGS.Instance().IsUserLoggedIn() == true) {
			Globals.SignedIn = 1;
		}
	}
	
	void Update () {
		// GetInt gives 0 while no best score has been saved.
		BestScore.text = PlayerPrefs.GetInt ("BestScore").ToString();
		BestScoreShadow.text = PlayerPrefs.GetInt ("BestScore").ToString();
	}
}
