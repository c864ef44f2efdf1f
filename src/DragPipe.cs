/*
 * Drags the pipe until its child collider overlaps dragTo. It then hides the pipe, shows the new
 * sprite on dragTo and fires moveToIdle on the object named setMachine.
 */
using UnityEngine;

public class DragPipe : MonoBehaviour
{
	private bool ItemIn = false;
	private bool detected = false;
	private bool collided;
	private Vector3 initialPosition;
	private Vector2 offset;
	public GameObject dragTo;
	public GameObject child;
	public Sprite sprite;
	private SpriteRenderer xrenderer;
	// Use this for initialization






	void Start()
	{
		// The renderer belongs to dragTo; the pipe's own sprite is only faded out, never swapped.
		xrenderer = dragTo.GetComponent<SpriteRenderer> ();
	}

	void OnMouseDown()
	{
		if (!detected)
		{
			Debug.Log ("Inside");
			Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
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
			// dragTo is made active on every drag frame, ahead of the overlap test that reads its
			// collider.
			dragTo.SetActive(true);
			// z is kept, so only the 2D position follows the cursor plus the grab offset.
			transform.position = new Vector3(mousePosition.x + offset.x, mousePosition.y + offset.y, transform.position.z);

			if (child.GetComponent<Collider2D>().bounds.Intersects (dragTo.GetComponent<Collider2D>().bounds))
			{
				SpriteRenderer tempSprite = gameObject.GetComponent<SpriteRenderer>();
				tempSprite.color = new Color (tempSprite.color.r, tempSprite.color.g, tempSprite.color.b, 0f);
				gameObject.SetActive (false);
				xrenderer.sprite = sprite;
				GameObject.Find("setMachine").GetComponent<Animator> ().SetTrigger ("moveToIdle");

			}
		}

	}
}
