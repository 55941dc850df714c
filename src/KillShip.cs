/*
 * Handles the ship's trigger hits. Touching a Track object ends the game, plays the death sound if
 * sound is on, and destroys the ship. Passing a ScoreBar adds one point.
 */
using UnityEngine;

public class KillShip : MonoBehaviour {
	public AudioClip DieSound;
	public AudioClip PointSound;
	public int Dead;
	
	void OnTriggerEnter (Collider thing) {
		if(thing.tag == "Track") {
			Dead = 1;
			Globals.GameOver = 1;
			if(Globals.Sounds == 0) {
				audio.clip = DieSound;
				AudioSource.PlayClipAtPoint(DieSound,transform.position);
			}
			Destroy(gameObject);
		}		
		if(thing.tag == "ScoreBar") {
			if(Dead == 0) {
				if(Globals.Sounds == 0) {
					audio.clip = PointSound;
					AudioSource.PlayClipAtPoint(PointSound,transform.position);
				}
			}
			// The score rises even when Dead is 1; only the point sound depends on Dead.
			Globals.Score++;
		}
	}
}
