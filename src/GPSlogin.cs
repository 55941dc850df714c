using UnityEngine;

public class GPSlogin : MonoBehaviour {
	
	
	/// <summary>
	/// SignedIn becomes 1 only when Login has signed the player in. A cancelled or failed login
	/// leaves it at 0.
	/// </summary>
	void OnMouseDown () {
		GoogleGPGS.Instance().Login();
		if(GoogleGPGS.Instance().IsUserLoggedIn() == true) {
			Globals.SignedIn = 1;
		}
	}
}
