/*
 * A press enables xprint's collider, plays both sounds, fires buttonClick on obj and sets the
 * static yep. After that, Update restarts obj's sound whenever it stops, until Print clears yep.
 */
using UnityEngine;

public class OnButtonGraph : MonoBehaviour {
	public GameObject obj;
	public GameObject xprint;
	public static bool yep = false;
	// Use this for initialization
	void Start () {
		
	}


	void OnMouseDown(){
		xprint.GetComponent<Collider2D> ().enabled = true;
		GetComponent<AudioSource> ().Play ();
		obj.GetComponent<AudioSource> ().Play ();
		yep = true;
		obj.GetComponent<Animator>().SetTrigger ("buttonClick");

	}
	void Update(){
		if (!obj.GetComponent<AudioSource> ().isPlaying && yep) {
			obj.GetComponent<AudioSource> ().Play ();
		}
	}
}
