/*
 * On tap, skips the continue offer and loads the GameOver scene.
 */
using UnityEngine;

public class DoNotContinue : MonoBehaviour {
	
	void OnMouseDown () {
		Application.LoadLevel("GameOver");
	}
	
}
