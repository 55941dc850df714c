/*
 * On tap, resets the shared globals to their starting values and loads the GameMode scene.
 */
using UnityEngine;

public class LoadGame : MonoBehaviour {
	
	void OnMouseDown () {
		Globals.Speed = 20;
		Globals.Score= 0;
		Globals.Counter = 0;
		Globals.ShipSpeed = 4;
		Globals.GameOver = 0;
		Globals.Continued = 0;
		Application.LoadLevel("GameMode");
	}
}
