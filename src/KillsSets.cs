/*
 * Destroys its own object once it enters a trigger tagged KillBar.
 */
using UnityEngine;

public class KillsSets : MonoBehaviour {
	
	void OnTriggerEnter (Collider thing) {
		if(thing.tag == "KillBar") {
			Destroy(gameObject);
		}		
	}
}
