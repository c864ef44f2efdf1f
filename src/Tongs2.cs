using UnityEngine;

/// <summary>
/// Second tongs step: it can only complete after AppController.second has been set by the first
/// step.
/// </summary>
public class Tongs2: MonoBehaviour {
	bool ItemIn=false;
	bool detected=false;
	Vector3 initialPosition;
	Vector2 offset;
	public GameObject toRend;
	public GameObject dragTo;
	public GameObject dip;
	public Sprite sprite;
	SpriteRenderer xrenderer;


	void Start()
	{
		xrenderer =  toRend.GetComponent<SpriteRenderer> ();
	}


	void OnMouseDown()
	{
		Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		Debug.Log ("Inside");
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
			float y = Mathf.Clamp(mousePosition.y + offset .y, -4.9f, 3f);
			transform.position = new Vector3(mousePosition.x+offset.x, y, transform.position.z);
			// Nothing here clears the overlap condition, so sterilNow is set on every frame while
			// dragging over the target; the sound starts again only once it has ended.
			if (toRend.GetComponent<Collider2D>().bounds.Intersects (dragTo.GetComponent<Collider2D>().bounds) && AppController.second) {
				if (!dip.GetComponent<AudioSource> ().isPlaying)
					dip.GetComponent<AudioSource> ().Play ();
				xrenderer.sprite = sprite;
				AppController.sterilNow = true;
			}
		}
	}
}
