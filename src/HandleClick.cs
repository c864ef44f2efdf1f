/*
 * Responds to a tap on the handle: it clears the text, stops ShowNurse's typing, plays a sound and
 * the "move" animation, and loads scene build index 6 two seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HandleClick: MonoBehaviour {
	public GameObject g;
	public GameObject d2;
	public Text t;
	long cur;
	bool next;

    
	void Start()
	{
		
	}

	void OnMouseDown()
	{

		Debug.Log ("Inside");
		t.text = string.Empty;
		// check = false makes ShowNurse reset its index and stop typing.
		ShowNurse.check = false; 
		d2.SetActive (false);
		GetComponent<AudioSource> ().Play ();
        waitAndLoad();
		cur = TimeDif.totalMilis (System.DateTime.Now);
		next = true;
		g.GetComponent<Animator> ().SetTrigger ("move");

    }
    
    
    
    void OnMouseUp()
	{
        
	}

	void Update()
	{
		if (next && TimeDif.totalMilis (System.DateTime.Now) - cur >= 2000) {
			AppController.TOTAL_TIME -= Time.timeSinceLevelLoad;
			// TOTAL_TIME ends up equal to remaning when the scene loads.
			AppController.TOTAL_TIME = AppController.remaning;
			SceneManager.LoadScene (6);
		}
	}

	IEnumerator waitAndLoad()
	{
		yield return new WaitForSeconds (0.8f);
	}
}
