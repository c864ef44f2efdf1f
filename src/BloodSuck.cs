/*
 * Lets the player drag this object so its pen tip passes over each target in dragTo, but only
 * after the static boviebutton.onClicked flag is set. Update first calls CheckClicked once, which
 * fires toidle, hides onButonClick and shows off. During a drag, each newly touched target plays
 * the tip's sound and starts wait, which fires a blood trigger and hides that target 0.7 seconds
 * later. After six distinct targets, the remaining time goes into AppController.TOTAL_TIME and
 * scene build index 5 loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BloodSuck : MonoBehaviour
{
	private bool ItemIn = false;
	private bool detected = false;
	private Vector3 initialPosition;
	private Vector2 offset;
	private bool onClicked;
	public GameObject[] dragTo;
	public GameObject onButonClick;
	public GameObject penTip;
	public GameObject bovie;
	public GameObject blood;
	public GameObject off;
	/// <summary>
	/// Indices of dragTo already touched; Contains stops a target counting twice, and Count
	/// reaching 6 ends the step.
	/// </summary>
	List<int> list = new List<int>();
	AudioSource a;

	bool stop;

	void Start()
	{
		a = penTip.GetComponent<AudioSource> ();
	}

	void OnMouseDown()
	{

		if(boviebutton.onClicked && !stop)
		{
			Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

			if (!detected)
			{
				Debug.Log ("Inside");

				offset = new Vector2(transform.position.x - mousePosition.x, transform.position.y - mousePosition.y);
				detected = true;
			}
		}
	}

	void OnMouseUp()
	{
		detected = false;
	}

	void OnMouseDrag()
	{
		if (detected) {
			Vector2 mousePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			transform.position = new Vector3 (mousePosition.x + offset.x, mousePosition.y + offset.y,
				                 transform.position.z);
		} 
	}
	// Update is called once per frame
	void Update()
	{
		if (boviebutton.onClicked && onClicked == false) {
			CheckClicked ();
		}
		if (detected)
		{
			for (int i = 0; i < dragTo.Length; i++) {
				if (penTip.GetComponent<Collider2D>().bounds.Intersects (dragTo[i].GetComponent<Collider2D>().bounds) && !list.Contains(i))
				{
					// Trigger name is the index plus one, e.g. i = 0 fires "1" on the blood
					// animator.
					string t = (i + 1).ToString ();
					list.Add (i);
					a.Play ();
					StartCoroutine (wait(0.7f,t,i));
					break;
				}
			}
			if (list.Count == 6) {
				stop = true;
				AppController.TOTAL_TIME = AppController.remaning;
				SceneManager.LoadScene (5);


			}
		}

	}

	IEnumerator wait(float f, string s, int i)
	{
		blood.GetComponent<Animator> ().SetTrigger (s);
		yield return new WaitForSeconds (f);
		dragTo [i].SetActive (false);
	}
	IEnumerator waitAndLoad(float f)
	{
		yield return new WaitForSeconds (f);
		AppController.TOTAL_TIME = AppController.remaning;
		SceneManager.LoadScene (5);
	}

	void CheckClicked()
	{
		this.gameObject.GetComponent<Animator> ().SetTrigger ("toidle");
		onButonClick.SetActive (false);
		off.SetActive (true);
		onClicked = true;
	}
}
