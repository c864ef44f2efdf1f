/*
 * Drags a strip onto its dragTo slot. Start builds the trigger name from "blink" plus nextstate
 * when it is positive, e.g. 2 gives "blink2" and 0 keeps "blink". A press hides d2 and clears the
 * prompt, and while dragging the strip follows the cursor at z = 0. On overlap it fires that
 * trigger on Strips, plays strip's sound, puts the sprite on dragTo and deactivates itself. It
 * then enables setCol's collider. If setCol is null, it sets LeadText.i to 1 and re-enables
 * typing, so LeadText types the second prompt from its start.
 */
using UnityEngine;
using UnityEngine.UI;

public class StripsAnim : MonoBehaviour
{
	public int nextstate;
	private bool ItemIn = false;
	bool detected = false;
	private Vector3 initialPosition;
	private Vector2 offset;
	public GameObject dragTo;
	public Sprite sprite;
	SpriteRenderer rend;
	public GameObject setCol;
	public GameObject strip;
	string s = "blink";
	public Text t;
	public GameObject d2;

	void Start()
	{
		if (nextstate > 0) {
			s += nextstate;
		}
		rend = dragTo.GetComponent<SpriteRenderer> ();
		print ("nextstate is " + s);

	}

	void OnMouseDown()
	{
		Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		offset = new Vector2(transform.position.x - mousePosition.x, transform.position.y - mousePosition.y);

		if (!detected)
		{
			Debug.Log ("Inside");
			d2.SetActive (false);
			LeadText.stopType = true;
			LeadText.m = 0;
			t.text = string.Empty;
			offset = new Vector2(transform.position.x - mousePosition.x, transform.position.y - mousePosition.y);
			detected = true;
		}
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
			Debug.Log ("Inside detected " + detected.ToString ());
			transform.position = new Vector3(mousePosition.x + offset.x, mousePosition.y + offset.y, 0);


			if (transform.gameObject.GetComponent<Collider2D>().bounds.Intersects (dragTo.GetComponent<Collider2D>().bounds))
			{
				GameObject.Find ("Strips").GetComponent<Animator> ().SetTrigger (s);
				strip.GetComponent<AudioSource> ().Play ();
				transform.gameObject.GetComponent<Collider2D> ().enabled = false;
				rend.sprite = sprite;
				gameObject.SetActive (false);
				if (setCol != null) {
					try{
						setCol.GetComponent<Collider2D> ().enabled = true;
					} catch (MissingComponentException e) {
						print (e.Message);
					}
				} else {
					LeadText.i = 1;
					d2.SetActive (true);
					LeadText.stopType = false;

				}
			}
		}

	}
}
