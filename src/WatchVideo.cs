/*
 * On tap, marks a continue and reloads the current scene with GameOver cleared; Score and
 * ShipSpeed keep their values.
 */
using UnityEngine;

public class WatchVideo : MonoBehaviour {
	
	void OnMouseDown () {
		Globals.Continued = 1;
		Globals.GameOver = 0;
		Application.LoadLevel(Application.loadedLevel);
	}
}
