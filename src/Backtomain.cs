/*
 * On Escape, resets the shared globals to their starting values and loads GameMode, the same reset
 * LoadGame does on tap.
 */
using UnityEngine;

public class Backtomain : MonoBehaviour {
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)) {
			Globals.Speed = 20;
			Globals.Score= 0;
			Globals.Counter = 0;
			Globals.ShipSpeed = 4;
			Globals.GameOver = 0;
			Globals.Continued = 0;
			Application.LoadLevel("GameMode");
		}
	}
}
