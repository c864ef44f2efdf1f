/*
 * Drags the mask until its child collider overlaps dragTo. On contact it plays its sound, turns
 * its own sprite fully transparent and deactivates itself. It then fires pipeBlink on setMachine,
 * activates dragTo with the new sprite and fires eyesClosed on EyeBlink.
 */
using UnityEngine;

public class DragMask : MonoBehaviour
{
	private bool ItemIn = false;
	private bool detected = false;
	private Vector3 initialPosition;
	private Vector2 offset;
	public GameObject dragTo;
	public GameObject child;
	public Sprite sprite;
	private SpriteRenderer xrenderer;
	// Use this for initialization





	void Start()
	{
		// The renderer comes from dragTo, so the sprite swap on contact changes the target, not
		// this object.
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
			transform.position = new Vector3(mousePosition.x + offset.x, mousePosition.y + offset.y, transform.position.z);

			if (child.GetComponent<Collider2D>().bounds.Intersects (dragTo.GetComponent<Collider2D>().bounds))
			{
				GetComponent<AudioSource> ().Play ();
				SpriteRenderer tempSprite = gameObject.GetComponent<SpriteRenderer>();
				// Only alpha is set to 0; the RGB values are kept.
				tempSprite.color = new Color (tempSprite.color.r, tempSprite.color.g, tempSprite.color.b, 0f);
				gameObject.SetActive (false);
				GameObject.Find("setMachine").GetComponent<Animator> ().SetTrigger ("pipeBlink");
				dragTo.SetActive(true);
				xrenderer.sprite = sprite;
				GameObject.Find ("EyeBlink").GetComponent<Animator> ().SetTrigger ("eyesClosed");

			}
		}

	}
}
