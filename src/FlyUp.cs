/*
 * Moves its object upward at Globals.ShipSpeed units per second, independent of frame rate.
 */
using UnityEngine;

public class FlyUp : MonoBehaviour {
	void Update () {
		transform.Translate(Vector3.up * Globals.ShipSpeed * Time.deltaTime);
	}
}
