using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Handles the cuts on the other side of the ribs. On the first overlap of blade and highlight it
/// adds one to AppController.rightCount, sets the bone's x scale to 0.97, enables the colliders of
/// this bone and of the next one, and advances the highlight animation.
/// </summary>
public class BonesLeftCut: MonoBehaviour {
	public GameObject blade;
	public GameObject bone;
	public Text t;
	bool b;
	public GameObject next;
	public int i;

	public GameObject hig;

	void Start () 
	{
		
	}

	void Update () 
	{
		// b makes this happen once per script, however many frames the colliders overlap.
		if (hig.GetComponent<Collider2D> ().bounds.Intersects (blade.GetComponent<Collider2D> ().bounds) && !b) {
			b = true;
			AppController.rightCount++;
			bone.transform.localScale = new Vector3 (0.97f, bone.transform.localScale.y, 0);
			bone.GetComponent<Collider2D> ().enabled = true;
			hig.GetComponent<Animator> ().SetTrigger (i + "");
			next.GetComponent<Collider2D> ().enabled = true;
			// The highlight is hidden once the bone numbered 9 is reached.
			if (i == 9)
				hig.SetActive (false);
			t.text = "Collider Detected";
		}
	}
}
