/*
 * Lets the player drag the clamp handle after both clamps are placed, because Clamp enables its
 * collider. On contact with its target it snaps to a fixed position, makes its sprite transparent,
 * swaps the scene's animation objects and sets ShowNurse to type its second message. The object
 * deactivates itself on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Handle: MonoBehaviour {
	public GameObject child;
	public GameObject clamp;
	public GameObject anim;
	public GameObject anim0;
	public GameObject anim1;
	public GameObject anim2;
	public GameObject Sound;
	public GameObject d2;
	public GameObject rightfalse;
	public GameObject leftfalse;
	public GameObject tool;
	public GameObject cut;
	public Text textComp;
	bool ItemIn=false;
	bool detected=false;
	Vector3 initialPosition;
	Vector2 offset;
	bool collided=false;
	bool placed=false;
	long cur;
	bool yep;
	public Text t;
	public GameObject instructo;

	void Awake()
	{
	}

	void Start()
	{
		initialPosition = transform.position;
		detected=placed = false;
	}

	void OnMouseDown()
	{
		Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		Debug.Log ("Inside");
		// Once placed, the handle cannot be grabbed again.
		if (!detected&&!placed) {
			Debug.Log ("Inside");
			offset = new Vector2 (transform.position.x - mousePosition.x, transform.position.y - mousePosition.y);
			detected = true;
		}
	}

	void OnMouseUp()
	{
		detected = false;
	}


	void Update()
	{
		// yep is set during placement, so the object is deactivated one frame after it snaps into
		// place.
		if (yep) {
			yep = false;
			gameObject.SetActive (false);
		}


		Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if (detected)
		{
			Debug.Log ("Inside detected "+detected);
			transform.position = new Vector3(mousePosition.x+offset.x, mousePosition.y + offset .y, transform.position.z);

			if (child.GetComponent<Collider2D>().bounds.Intersects (clamp.GetComponent<Collider2D>().bounds))
			{
				placed = true;
				cur = TimeDif.totalMilis (System.DateTime.Now);
				yep = true;
				// index 0, check true and i = 1 make ShowNurse type "Tap on handle." from its
				// first letter.
				ShowNurse.index = 0;
				ShowNurse.check = true;
				ShowNurse.i = 1;
				tool.SetActive (false);
				Sound.GetComponent<AudioSource> ().Play ();
				transform.position = new Vector3 (0.07f, -3.97f, 0);	
				gameObject.GetComponent<Collider2D> ().enabled = false;
				clamp.GetComponent<Collider2D> ().enabled = false;
				collided = true;
				d2.SetActive (true);
				SpriteRenderer s = gameObject.GetComponent<SpriteRenderer> ();
				// Alpha is set to 0, so the sprite stays active but cannot be seen while the
				// animation objects take its place.
				s.color = new Color(s.color.r, s.color.g, s.color.b, 0.0f);
				anim.SetActive (true);
				anim0.SetActive (true);
				anim1.SetActive (true);
				anim2.SetActive (false);
				rightfalse.SetActive (false);
				leftfalse.SetActive (false);
				cut.SetActive (false);
				instructo.SetActive (false); 

			}


		}
	}
}
