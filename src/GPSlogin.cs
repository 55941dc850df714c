using UnityEngine;

public class GPSlogin : MonoBehaviour {
	
	
	/// <summary>
	/// SignedIn becomes 1 as soon as Login is called, without waiting for its result.
	/// </summary>
	void OnMouseDown () {
		GoogleGPGS.Instance().Login();
		Globals.SignedIn = 1;
	}
}
