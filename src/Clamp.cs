/*
 * Lets the player drag a clamp until its child collider overlaps a target clamp collider. Then it
 * snaps the clamp to a fixed spot chosen by p and locks it. Each placed clamp adds one to the
 * shared AppController.handle. When the count reaches 2, the handle's collider is enabled, which
 * lets Handle be dragged.
 */
using UnityEngine;
using UnityEngine.UI;

public class Clamp: MonoBehaviour {
	public GameObject child;
	public GameObject clamp;
	bool ItemIn=false;
	bool detected=false;
	Vector3 initialPosition;
	Vector2 offset;
	bool collided=false;
	bool placed=false;
	bool straight=false;
	public int p;
	public Text t;
	public GameObject Sound;
	public GameObject nurse;
	public GameObject handle;

	void Awake()
	{
		// The position is recorded in Awake, before any Start runs.
		initialPosition = transform.position;

	}

	void Start()
	{
		placed = false;
		straight = false;
		// Every clamp resets the shared count when it starts, so placements count from 0 in the
		// new scene.
		AppController.handle = 0;
	}
	void OnMouseDown()
	{
		Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		Debug.Log ("Inside");
		// On the first press only, the clamp jumps to the cursor, with x kept within -3..3 and y
		// within -3..4, and its z rotation is set to 0. Setting nurseAssembleClamps makes
		// ShowNurse stop typing its first message.
		if (!straight) {
			t.text = string.Empty;
			nurse.SetActive (false);
			AppController.nurseAssembleClamps = true;
			Vector3 transv = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, 0);
			transform.position = new Vector3( Mathf.Clamp(mousePosition.x,-3f,3f),Mathf.Clamp(mousePosition.y,-3,4),0);
			transform.eulerAngles = transv;
			straight = true;
		}
		// The offset keeps the grab point under the cursor while Update drags the clamp.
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
			transform.position = new Vector3(mousePosition.x+offset.x, mousePosition.y + offset .y, transform.position.z);

			if (child.GetComponent<Collider2D>().bounds.Intersects (clamp.GetComponent<Collider2D>().bounds))
			{
				placed = true;
				AppController.handle++;
				// p = 1 puts the clamp at x = -0.82; any other value puts it at x = 0.22, both at
				// y = -1.02.
				if (p == 1) {
					transform.position = new Vector3 (-0.82f, -1.02f, 0);	
				} else {
					transform.position = new Vector3 (0.22f, -1.02f, 0);
				}
				if (AppController.handle == 2) {
					handle.GetComponent<Collider2D> ().enabled = true;
				}
				Sound.GetComponent<AudioSource> ().Play ();
				// Both colliders are disabled, so this clamp cannot be picked up again and the
				// target cannot be counted again.
				gameObject.GetComponent<Collider2D> ().enabled = false;
				clamp.GetComponent<Collider2D> ().enabled = false;
				collided = true;
			}


	}
	}
}
