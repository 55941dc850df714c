/*
 * On tap, switches Globals.Sounds from 1 back to 0, turning sound on.
 */
using UnityEngine;

public class SoundsBackOn : MonoBehaviour {
	
	void OnMouseDown () {
		if(Globals.Sounds == 1) {
			Globals.Sounds = 0;
		}
	}
}
