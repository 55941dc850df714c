/*
 * Wraps its object horizontally. Awake turns the screen corners into world bounds padded by 0.2.
 * Update then moves the object to the opposite bound when its x goes past either one.
 */
using UnityEngine;

public class Wrap : MonoBehaviour {
	public Vector2 wrapMin;
	public Vector2 wrapMax;
	
	void Awake () {
		// The camera's y position is passed as the distance from the camera; the result's x and z
		// become the bound's two coordinates.
		Vector3 wrapmin = Camera.main.ScreenToWorldPoint( new Vector3(0,0,Camera.main.transform.position.y) );
	wrapMin = new Vector3( wrapmin.x - 0.2f, wrapmin.z - 0.2f);
	
	Vector3 wrapmax = Camera.main.ScreenToWorldPoint( new Vector3(Screen.width, Screen.height, Camera.main.transform.position.y) );
	wrapMax = new Vector3( wrapmax.x + 0.2f, wrapmax.z + 0.2f);
	}

	void Update () {
	
	// Only x wraps. For example, with bounds of -5.2 and 5.2, an object at x 5.3 jumps to -5.2,
	// keeping its y and z.
	if(transform.position.x > wrapMax.x) { transform.position = new Vector3( wrapMin.x, transform.position.y, transform.position.z); }
	if( transform.position.x < wrapMin.x) { transform.position = new Vector3(wrapMax.x, transform.position.y, transform.position.z); }
	}
}
