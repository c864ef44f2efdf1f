/*
 * Drag handler for the first pair of tongs. While held, it follows the cursor with y kept between
 * -4.9 and 3. When toRend's collider overlaps dragTo, it plays a sound, hides dragTo, swaps
 * toRend's sprite and sets AppController.second. The swap happens once, because second blocks any
 * repeat, and Tongs2 acts only after second is set.
 */
using UnityEngine;

public class Tongs: MonoBehaviour {
	bool ItemIn=false;
	bool detected=false;
	Vector3 initialPosition;
	Vector2 offset;
	public GameObject toRend;
	public GameObject dragTo;
	public Sprite sprite;
	SpriteRenderer xrenderer;


	void Start()
	{
		// The renderer is cached once; toRend is the object whose sprite changes when the tongs
		// pick up.
		xrenderer =  toRend.GetComponent<SpriteRenderer> ();
	}


	void OnMouseDown()
	{
		Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		Debug.Log ("Inside");
		// The grab offset keeps the tongs from jumping so their pivot sits on the cursor.
		offset = new Vector2 (transform.position.x-mousePosition.x,transform.position.y-mousePosition.y);
		detected = true;
	}
		
	void OnMouseUp()
	{
		detected = false;
	}

	void Update()
	{
		Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if (detected)
		{
			Debug.Log ("Inside detected "+detected);
			// Only y is clamped; x follows the cursor freely.
			float y = Mathf.Clamp(mousePosition.y + offset .y, -4.9f, 3f);
			transform.position = new Vector3(mousePosition.x+offset.x, y, transform.position.z);
			if (toRend.GetComponent<Collider2D>().bounds.Intersects (dragTo.GetComponent<Collider2D>().bounds) && !AppController.second) {
				GetComponent<AudioSource>().Play();
				dragTo.SetActive (false);
				xrenderer.sprite = sprite;
				AppController.second = true;
			}
		}
	}
}
