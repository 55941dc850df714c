/*
 * On tap, opens the game's store page through a market URI.
 */
using UnityEngine;

public class Rate : MonoBehaviour {
	
	void OnMouseDown () {
		Application.OpenURL("market://details?id=com.example.game");
	}
}
