/*
 * A press clears OnButtonGraph.yep so obj's sound is no longer restarted, then stops that sound,
 * plays its own and starts sor one second later. After 5.8 seconds, the scene time is deducted
 * from AppController.TOTAL_TIME and scene build index 4 loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Print : MonoBehaviour {
	public GameObject obj;
	public GameObject sor;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnMouseDown(){
		OnButtonGraph.yep = false;
		sor.GetComponent<AudioSource>().PlayDelayed(1f);
		GetComponent<AudioSource>().Play();
		obj.GetComponent<AudioSource>().Stop();
		obj.GetComponent<Animator> ().SetTrigger ("printClick");
		StartCoroutine (Wait(5.8f));
}
	void Update(){
	}

	IEnumerator Wait(float f)
	{
		
		yield return new WaitForSeconds(f);
		AppController.TOTAL_TIME -= Time.timeSinceLevelLoad;
		SceneManager.LoadScene(4);
	}
}
