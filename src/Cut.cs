/*
 * Drags this object with the mouse from press to release and marks cuts where its pen tip crosses
 * a target. Each drag frame checks dragTo in order. The first untouched target hit is recorded,
 * its matching cuts entry is shown, the sound plays and the target's collider is turned off. After
 * four targets, all targets and activate are hidden and this object is deactivated. rend then gets
 * the new sprite, AppController.count is reset and the blood-sucking objects are switched on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Cut : MonoBehaviour
{
	private bool ItemIn = false;
	private bool detected = false;
	private Vector3 initialPosition;
	private Vector2 offset;
	public GameObject[] dragTo;
	public Sprite sprite;
	private SpriteRenderer xrenderer;
	public GameObject penTip;
	public GameObject rend;
	public Text t;
	List<int> list = new List<int>();
	public GameObject activate;
	public GameObject[] cuts;
	public GameObject bloodSucker;
	public GameObject newBlood;
	public GameObject bloodDrops;
	bool stop;
	bool check;
	// Use this for initialization
	void Start()
	{
		xrenderer = rend.GetComponent<SpriteRenderer> ();
		list.Clear ();
	}

	void OnMouseDown()
	{
		Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

		Debug.Log ("Inside");

		// Offset is object position minus cursor world position, so the object keeps its grab
		// point rather than snapping its centre to the cursor.
		offset = new Vector2(transform.position.x - mousePosition.x, transform.position.y - mousePosition.y);
		detected = true;
	}

	void OnMouseUp()
	{
		detected = false;
	}

	// Update is called once per frame
	void Update()
	{
		Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if (detected)
		{
			transform.position = new Vector3(mousePosition.x + offset.x, mousePosition.y + offset.y, transform.position.z);

			for (int i = 0; i < dragTo.Length; i++) {
				if (penTip.GetComponent<Collider2D>().bounds.Intersects (dragTo[i].GetComponent<Collider2D>().bounds) && !list.Contains(i))
				{
					list.Add (i);
					// cuts is indexed with the same i as dragTo, so it needs an entry for every
					// target.
					cuts[i].SetActive(true);
					gameObject.GetComponent<AudioSource>().Play();
					dragTo[i].GetComponent<Collider2D> ().enabled = false;
					break;
				}
			}
			if (list.Count == 4) {
				for (int i = 0; i < dragTo.Length; i++) {
					dragTo [i].SetActive (false);
				}
				list.Clear ();
				stop = true;
				activate.SetActive (false);
				gameObject.SetActive (false);
				xrenderer.sprite = sprite;
				AppController.count =  0;
				GameObject.Find ("b1").GetComponent<Animator> ().SetTrigger ("bloodShow");
				bloodSucker.SetActive (true);
				newBlood.SetActive (true);
				bloodDrops.SetActive (false);
			}
		}

	}
	IEnumerator waitAndLoad(float f)
	{
		yield return new WaitForSeconds (f);
		bloodSucker.SetActive (true);
		newBlood.SetActive (true);
		bloodDrops.SetActive (false);
	}
}
