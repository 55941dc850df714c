/*
 * Moves the ship left at Globals.Speed units per second while a press that began on this object is
 * held.
 */
using UnityEngine;

public class MoveShipLeft : MonoBehaviour {
	public Transform Ship;
	public int TouchedThisSide;
	
	void OnMouseDown () {
		TouchedThisSide = 1;
	}	
	void OnMouseUp () {
		TouchedThisSide = 0;
	}
	
	void Update () {
		if(Input.GetMouseButton(0)) {
			if(TouchedThisSide == 1) {
			Ship.Translate(Vector3.left * Globals.Speed * Time.deltaTime);
			}
		}
	}
}
