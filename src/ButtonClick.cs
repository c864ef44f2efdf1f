/*
 * Plays a click sound once and loads scene build index 8 two seconds later, by comparing
 * wall-clock milliseconds in Update.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonClick : MonoBehaviour {
	
	public GameObject parent;

	private long cur;

	private bool check = false;
	public Text t;

	void Start () {
		
	
	}

	void OnMouseDown(){
		Debug.Log ("Inside");
		// check ignores further clicks during the two second wait, so the sound does not restart.
		if (!check) {
			GetComponent<AudioSource> ().Play ();
			cur = TimeDif.totalMilis (System.DateTime.Now);
			check = true;
		}
	}

	void OnMouseUp(){
	}

	void Update()
	{
		if (check && TimeDif.totalMilis (System.DateTime.Now) - cur >= 2000) {
			check = false;
			// The remaining time is copied into TOTAL_TIME before the scene changes.
			AppController.TOTAL_TIME = AppController.remaning;
			SceneManager.LoadScene (8);
		}
	}
}
