/*
 * Handles dragging the injection object until its tip overlaps the dragTo collider. Each press
 * records a grab offset, which OnMouseDrag applies while the button is held. Update tests the tip
 * bounds against dragTo only while a press is active. On contact it shows nohil, deactivates this
 * object and fires the inject and machine animator triggers. It also stores the current time in
 * milliseconds in injectstart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DragInjection : MonoBehaviour
{
	private bool ItemIn = false;
	private bool detected = false;
	private Vector3 initialPosition;
	private Vector2 offset;
	private bool collided;
	private long injectstart;
	private bool injected;
	private bool injectNow;
	public GameObject dragTo;
	public GameObject nohil;
	public GameObject injectStart;
	public GameObject setMachine;
	public GameObject tip;
	private bool once;

	int cp;
	// Use this for initialization
	void Awake()
	{
		// The start position is captured in Awake, before any drag can move the object.
		initialPosition = transform.position;
	}

	void Start()
	{
	}

	void OnMouseDown()
	{
		if (!detected)
		{
			// The -60 degree tilt is applied only on the first press.
			if (!once)
			{
				once = true;
				// Only z is replaced; the current x and y Euler angles are kept.
				this.gameObject.transform.eulerAngles = new Vector3(this.gameObject.transform.eulerAngles.x,this.gameObject.transform.eulerAngles.y,-60);
			}
			Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			offset = new Vector2(transform.position.x - mousePosition.x, transform.position.y - mousePosition.y);
			detected = true;
		}
	}

	void OnMouseUp()
	{
		detected = false;
	}

	void OnMouseDrag()
	{
		Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = new Vector3 (mousePosition.x + offset.x, mousePosition.y + offset.y,
			transform.position.z);
		Debug.Log ("Hello " + transform.position.ToString ());

	}

	// Update is called once per frame
	void Update()
	{
		if (detected)
		{

			if (tip.GetComponent<Collider2D> ().bounds.Intersects (dragTo.GetComponent<Collider2D> ().bounds))
			{

				nohil.SetActive (true);
				this.gameObject.SetActive (false);
				injectStart.GetComponent<Animator> ().SetTrigger ("injectNow");
				injectstart = TimeDif.totalMilis (System.DateTime.Now);
				injectNow = true;
				setMachine.GetComponent<Animator>().SetTrigger ("machineMove");
				setMachine.GetComponent<Animator> ().SetTrigger ("maskBlink");
				collided = true;

			}
		}
	}

	IEnumerator waitAnimateInject()
	{
		injectStart.GetComponent<Animator>().SetTrigger("injectNow");
		yield return new WaitForSeconds(0.6f);

	}
	IEnumerator waitAnimateMachine()
	{
		setMachine.GetComponent<Animator>().SetTrigger("machineMove");
		setMachine.GetComponent<Animator> ().SetTrigger ("maskBlink");
		yield return new WaitForSeconds(0.6f);

	}
}
