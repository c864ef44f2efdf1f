/*
 * Drags a marker whose pen tip turns on each target in dragTo that it touches. The first press
 * fires the cap's unCap animation, guarded by the static AppController.capmoved. Each newly
 * touched target is added to list, activated and counted in AppController.count. At 5, all targets
 * are hidden, the hand is idled and hidden, and activate starts moving. This object is then
 * deactivated, rend gets the new sprite and the count returns to 0.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using UnityEngine.SceneManagement;

public class DragMarker : MonoBehaviour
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
	public GameObject activate;
	public GameObject hand;
	public GameObject cap;
	List<int> list = new List<int>();

	// Use this for initialization
	void Start()
	{
		xrenderer = rend.GetComponent<SpriteRenderer> ();

	}

	void OnMouseDown()
	{
		Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

		Debug.Log ("Inside");
		if (AppController.capmoved == false) {
			AppController.capmoved = true;
			cap.GetComponent<Animator> ().SetTrigger ("unCap");
		}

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
					AppController.count++;
					list.Add (i);
					dragTo [i].SetActive(true);
					break;
				}
			}
			// This tests the shared static counter, not list.Count, so other code that changes
			// AppController.count shifts when this fires.
			if (AppController.count == 5) {
				for (int i = 0; i < dragTo.Length; i++) {
					dragTo [i].SetActive (false);
				}
				hand.GetComponent<Animator> ().SetTrigger ("idle");
				hand.SetActive (false);
				activate.GetComponent<Animator> ().SetTrigger ("move");
				gameObject.SetActive (false);
				xrenderer.sprite = sprite;
				AppController.count =  0;


			}
		}

	}
}
