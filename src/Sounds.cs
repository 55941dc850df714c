/*
 * On tap, switches Globals.Sounds from 0 to 1, turning sound off.
 */
using UnityEngine;

public class Sounds : MonoBehaviour {
	
	void OnMouseDown () {
		if(Globals.Sounds == 0) {
			Globals.Sounds = 1;
		}
	}
}
