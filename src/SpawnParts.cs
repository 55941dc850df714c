/*
 * Places random sets from six prefabs in Resources, stepping the spawner 12 units up before each
 * one. Start runs Spawner every 0.1 s for a burst of 6. Update restarts Spawner once when the
 * shared Globals.Counter reaches 6, giving a second burst of 6. From 6 s on, Spawnermore adds one
 * set per second. counter limits each burst, and once stops a third restart.
 */
using UnityEngine;

public class SpawnParts : MonoBehaviour {
	/// <summary>
	/// Index of the prefab chosen for the current spawn, 0 to 5.
	/// </summary>
	public int number;
	/// <summary>
	/// Spawner calls in the current burst.
	/// </summary>
	public int counter;
	/// <summary>
	/// Latch so Update restarts the burst only once per instance.
	/// </summary>
	public int once;
	
	void Spawner () {
		Vector3 pos = transform.position;
		// Stepping before instantiating puts consecutive sets 12 units apart along y.
		pos.y = transform.position.y + 12;
		transform.position = pos;
		counter++;
		Globals.Counter++;
		// OutOf cancels later calls, but this sixth call still spawns its set, so a burst places
		// 6.
		if(counter == 6) {
			OutOf();
		}
		// Range(0,6) gives 0 to 5, one value per prefab Set1 to Set6.
		number = Random.Range(0,6);
		if(number == 0) {
			Instantiate(Resources.Load("Sprites/Set1", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
		}
		if(number == 1) {
			Instantiate(Resources.Load("Sprites/Set2", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
		}
		if(number == 2) {
			Instantiate(Resources.Load("Sprites/Set3", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
		}
		if(number == 3) {
			Instantiate(Resources.Load("Sprites/Set4", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
		}
		if(number == 4) {
			Instantiate(Resources.Load("Sprites/Set5", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
		}
		if(number == 5) {
			Instantiate(Resources.Load("Sprites/Set6", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
		}
		
	}
	
	/// <summary>
	/// Same step and spawn as Spawner, but it leaves both counters alone.
	/// </summary>
	void Spawnermore () {
		Vector3 pos = transform.position;
		pos.y = transform.position.y + 12;
		transform.position = pos;
		number = Random.Range(0,6);
		if(number == 0) {
			Instantiate(Resources.Load("Sprites/Set1", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
		}
		if(number == 1) {
			Instantiate(Resources.Load("Sprites/Set2", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
		}
		if(number == 2) {
			Instantiate(Resources.Load("Sprites/Set3", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
		}
		if(number == 3) {
			Instantiate(Resources.Load("Sprites/Set4", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
		}
		if(number == 4) {
			Instantiate(Resources.Load("Sprites/Set5", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
		}
		if(number == 5) {
			Instantiate(Resources.Load("Sprites/Set6", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
		}
		
	}
	
	void OutOf () {
		CancelInvoke("Spawner");
	}
	void BackIn () {
		 InvokeRepeating("Spawner", 0.1f, 0.1f);
	}
	
	void Update () {
		// Both counters are zeroed so the second burst again stops at 6; once stays 1, so no
		// further restart comes from here.
		if(Globals.Counter >= 6 && once == 0) {
			counter = 0;
			Globals.Counter = 0;
			once = 1;
			BackIn();
		}
	}
	
	void Start () {
		InvokeRepeating("Spawner", 0.1f, 0.1f);
		// Spawnermore first fires at 6 s, after both bursts, which take about 1.2 s in total.
		InvokeRepeating("Spawnermore", 6, 1);
	}
}
