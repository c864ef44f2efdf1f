/*
 * A single press, guarded by stop, plays the breath sound and this object's sound, fires
 * moveToPump on setMachine and starts WaitandLoad. After 5.4 seconds that coroutine subtracts the
 * time spent in this scene from AppController.TOTAL_TIME and loads scene build index 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class OnButtonClick : MonoBehaviour
{
	bool stop;
	private bool loadLevel;
	public GameObject breath;
	long cur;
	// Use this for initialization

	void Start () {
		
	}

	void OnMouseDown(){
		if (!stop) {
			Debug.Log ("Inside");
			breath.GetComponent<AudioSource> ().Play ();
			cur = TimeDif.totalMilis (System.DateTime.Now);
			GetComponent<AudioSource> ().Play ();
			stop = true;

			if (stop) {
				GameObject.Find ("setMachine").GetComponent<Animator> ().SetTrigger ("moveToPump");

			}
			StartCoroutine (WaitandLoad ());
			loadLevel = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator WaitandLoad()
	{
		GameObject.Find ("setMachine").GetComponent<Animator> ().SetTrigger ("moveToPump");
		GameObject.Find ("setMachine").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (5.4f);
		print ("level 1");
		// timeSinceLevelLoad is the number of seconds since the current scene loaded.
		AppController.TOTAL_TIME -= Time.timeSinceLevelLoad;
		SceneManager.LoadScene(3);
	}
}
