/*
 * Drives the step where the player swipes three arteries upward one at a time. Start clears the
 * shared artery counter, types the instruction into the dialog and, after a 1.5 second delay, sets
 * upmovable so swipes start to count. Update compares press and release positions; each upward
 * swipe sets MoveUp on the next animator in Arteries, and a coroutine clears it 1.5 seconds later.
 * The third swipe hides the hand, shows the tongs, slides the tray in and sets
 * AppController.replaceBones.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic; 

public class ArteriesMoveUp : MonoBehaviour{
	bool detected = false;
	Vector3 initialPosition;
	Vector2 offset;
	public GameObject hand;
	public GameObject tongs;
	public GameObject tray;
	public GameObject d2;
	public Text t;
	public bool upmovable;
	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;

	public GameObject[] Arteries;


	string Message="Now Move Arteries Up.";

	void Start () 
	{
		Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		offset = new Vector2 (transform.position.x-mousePosition.x,transform.position.y-mousePosition.y);
		// The counter is static and shared, so it is reset here; Update uses it both to count
		// swipes and to index Arteries.
		AppController.arteryCount = 0;
		t.text = string.Empty;
		d2.SetActive (true);
		StartCoroutine (TypeText ());
		detected = true;
		StartCoroutine (waitandmakemovable ());
	}

	void OnMouseDown()
	{
	}

	void OnMouseUp()
	{
	}
	void Update()
	{
		if (Input.GetMouseButtonDown (0)) {
			firstPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			// Setting both positions equal on press keeps their difference at zero until release,
			// so a held press does not count as a swipe.
			secondPressPos = firstPressPos;
		}
		if (Input.GetMouseButtonUp (0) || Input.GetKeyDown (KeyCode.Z)) {
			secondPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);

		}
		// Screen y grows upward, so a positive difference means the release was above the press.
		// The difference stays positive until waitandstopanim copies secondPressPos into
		// firstPressPos, which it does before its first yield.
		if (secondPressPos.y - firstPressPos.y > 0 || Input.GetKeyDown(KeyCode.DownArrow))  
		{
			if (upmovable) {
				AppController.arteryCount++;
				// The counter is incremented first, so the first swipe animates Arteries[0], the
				// second Arteries[1] and the third Arteries[2].
				Arteries [AppController.arteryCount - 1].GetComponent<Animator> ().SetBool ("MoveUp", true);
                d2.SetActive(true);
                // On the third swipe the counter is set back to 0 and upmovable is cleared, so no
                // further swipe counts.
                if (AppController.arteryCount == 3)
				{
					hand.SetActive (false);
					AppController.replaceBones=true;
					AppController.arteryCount = 0;
					hand.SetActive (false);
					tongs.SetActive (true);
					tongs.GetComponent<Collider2D> ().enabled = true;
					tray.GetComponent<Animator> ().SetTrigger ("movein");
					upmovable = false;
					StartCoroutine(waitandstopanim());
				} 
				StartCoroutine(waitandstopanim());
				Debug.Log ("Up");
			} 
		}
	}

	/// <summary>
	/// Runs synchronously up to the yield, so the swipe is consumed in the same frame. After the
	/// delay it clears MoveUp on the artery at the counter's value at that time; for example, a
	/// count of 2 clears Arteries[1].
	/// </summary>
	IEnumerator waitandstopanim()
	{
		firstPressPos = secondPressPos;
		yield return new WaitForSeconds (1.5f);
		// The third swipe has already reset the counter to 0, so nothing is cleared for the last
		// artery.
		if (AppController.arteryCount < 3 && AppController.arteryCount > 0) {
			Arteries [AppController.arteryCount - 1].GetComponent<Animator> ().SetBool ("MoveUp", false);
		}
	}

	IEnumerator waitandmakemovable()
	{
		// Both copies make any swipe made during the delay count for nothing.
		firstPressPos = secondPressPos;
		yield return new WaitForSeconds (1.5f);
		upmovable = true;
		firstPressPos = secondPressPos;

	}

	IEnumerator TypeText()
	{
		// Check when to start
		while(AppController.typing)
		{
			yield return new WaitForSeconds(0.2f);
		}
		AppController.typing = true;
		t.text = string.Empty;
		d2.SetActive (true);

		foreach (char letter in Message.ToCharArray())
		{

			t.text += letter;
			// Each letter waits one frame and then 0.1 seconds, so the 21 characters take a little
			// over two seconds.
			yield return 0;
			yield return new WaitForSeconds(0.1f);
		}

		AppController.typing = false;
		yield return new WaitForSeconds(0.5f);
		// The dialog stays visible for half a second after the last letter.
		d2.SetActive (false);
	}
}
