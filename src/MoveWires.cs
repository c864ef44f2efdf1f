/*
 * Drags a wire lead onto dragTo. The first press of a drag hides d2, clears the prompt and sets
 * LeadText.i to -1, which stops LeadText typing. On overlap the lead disables its collider, plays
 * col's sound and deactivates itself. It also puts the new sprite on toRender and enables setCol's
 * collider. If setCol is named "null", it also enables the button collider and fires buttonBlink
 * on Strips.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveWires : MonoBehaviour
{
	private bool ItemIn = false;
	public GameObject death;
	public GameObject button;
	private bool detected = false;
	private Vector3 initialPosition;
	private Vector2 offset;
	public GameObject dragTo;
	public GameObject setCol;
	public Sprite sprite;
	public GameObject toRender;
	private SpriteRenderer r;
	bool collided = false;
	public GameObject parent;
	public GameObject col;
	AudioSource source;
	public Text t;
	public GameObject d2;
	// Use this for initialization






	void Start()
	{
		r = toRender.GetComponent<SpriteRenderer>();
		source = parent.GetComponent<AudioSource> ();

	}

	void OnMouseDown()
	{
		Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		offset = new Vector2(transform.position.x - mousePosition.x, transform.position.y - mousePosition.y);
		if (!detected)
		{
			Debug.Log ("Inside");
			d2.SetActive (false);
			// stopType is set and then cleared around the reset, so typing is re-enabled but with
			// i at -1 and m at 0.
			LeadText.stopType = true;
			LeadText.i = -1;
			LeadText.m = 0;
			t.text = string.Empty;
			LeadText.stopType = false;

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
			transform.position = new Vector3(mousePosition.x + offset.x, mousePosition.y + offset.y, transform.position.z);


			if (transform.gameObject.GetComponent<Collider2D>().bounds.Intersects (dragTo.GetComponent<Collider2D>().bounds))
			{
				collided = true;
				transform.gameObject.GetComponent<Collider2D> ().enabled = false;
				col.GetComponent<AudioSource> ().Play ();
				transform.gameObject.SetActive (false);

				r.sprite = sprite;
				if (setCol.name == "null") {
					button.GetComponent<Collider2D> ().enabled = true;
					GameObject.Find ("Strips").GetComponent<Animator> ().SetTrigger ("buttonBlink");
				}
				// If setCol has no Collider2D, the MissingComponentException is caught and only
				// its message is printed.
				try{
					setCol.GetComponent<Collider2D> ().enabled = true;
				} catch (MissingComponentException e) {
					print (e.Message);
				}
			}
		}

		else if (!collided && detected)
		{
			source.Play ();
			death.GetComponent<Animator> ().SetTrigger ("death");
			detected = false;
			Debug.Log ("Detected " + detected.ToString ());

		}
	}
}
