/*
 * Marks one bone as cut the first time the blade's collider overlaps the highlight collider. It
 * adds one to the shared bonesCount, which the cutter checks for 4, sets the bone's x scale to 1,
 * enables the next bone's collider and fires the highlight animator trigger whose name is i as
 * text.
 */
using UnityEngine;
using UnityEngine.UI;

public class BonesCut: MonoBehaviour {
	public GameObject blade;
	public GameObject bone;
	public GameObject next;
	bool boneCut=false; 
	public int i;
	public GameObject hig;
	public Text t;

	void Start () 
	{
		
	}

	void Update () 
	{
		// boneCut makes the body run once, even though the colliders keep overlapping on later
		// frames.
		if (hig.GetComponent<Collider2D> ().bounds.Intersects (blade.GetComponent<Collider2D> ().bounds) && !boneCut) {
			boneCut = true;
			AppController.bonesCount++;
			bone.transform.localScale = new Vector3 (1, bone.transform.localScale.y, 0);
			t.text="Next Collider "+next.GetComponent<Collider2D>().enabled+"  bone "+i;
			next.SetActive (true);
			next.GetComponent<Collider2D> ().enabled = true;
			hig.SetActive (true);
			// i + "" turns the number into the trigger name; for example, i = 3 fires trigger "3".
			hig.GetComponent<Animator> ().SetTrigger (i+"");
 		}
	}
}
