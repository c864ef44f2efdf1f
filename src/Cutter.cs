/*
 * Runs the bone-cutting tool. When dragged onto dragTo, it swaps to the cutting blade, starts a
 * looping sound and the highlight animation. The blade must then pass over bones[0] to bones[7]
 * strictly in order. Each cut sets the scale of a bone sprite and advances the highlight trigger.
 * After the eighth cut it hands over to the tongs and starts BackText's after-cut message. Shared
 * counters flip the tool after four cuts.
 */
using UnityEngine;
using UnityEngine.UI;
using AssemblyCSharp; 

public class Cutter:MonoBehaviour {
	public GameObject child;
	public GameObject dragTo;
	public GameObject col;
	public GameObject cutBlade;
	public GameObject cutBlade1;
	public GameObject tool;
	public GameObject tongs;
	public GameObject cutterSound;
	public Text t;
	bool ItemIn=false;
	bool detected = false;
	Vector3 initialPosition;
	Vector2 offset;
	public GameObject highlighter;
	bool set;
	public GameObject[] bones;
	public GameObject[] bonesTOsetScale;
	bool playstarted=false;
	int m;
	public GameObject d2;
	/// <summary>
	/// One flag per bone, matching the eight bones visited through m from 0 to 7.
	/// </summary>
	bool[] sets=new bool[8];
	void Awake()
	{
		initialPosition = transform.position;
	}
	void Start()
	{
		for (int i = 0; i < sets.Length; i++) {
			sets [i] = false;
		}
	}
		
	void OnMouseDown()
	{
		Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		Debug.Log ("Inside");
		// Pressing again during a drag does not recompute the offset. Setting BackText.once while
		// reset is still true makes BackText keep its typing state at its starting values.
		if (!detected) {
			AppController.nurseCutter = true;
			BackText.once = true;
			t.text = string.Empty;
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
		// After four cuts the tool is flipped horizontally with an x scale of -1 and the counter
		// is cleared for the other side.
		if (AppController.bonesCount == 4) {
			AppController.bonesCount = 0;
			transform.localScale=new Vector3(-1,1,1);
		}
		if (AppController.rightCount == 4) {
			// GameObject.Find looks up the tool by the name "Tool".
			GameObject.Find ("Tool").SetActive (false);
			tongs.SetActive (true);
		}

		Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if (detected)
		{
			Debug.Log ("Inside detected "+detected);
			transform.position = new Vector3(mousePosition.x+offset.x, mousePosition.y + offset .y, transform.position.z);
			// set makes the switch to the cutting blade happen only once per drag session.
			if (child.GetComponent<Collider2D> ().bounds.Intersects (dragTo.GetComponent<Collider2D> ().bounds) && !set) {
				playstarted = true;
				cutterSound.GetComponent<AudioSource> ().Play ();
				cutBlade.SetActive (false);
				cutBlade1.SetActive (true);
				cutBlade1.GetComponent<Animator>().SetTrigger("trigger");
				highlighter.SetActive (true);
				highlighter.GetComponent<Animator> ().SetTrigger ("1");
				if (col) {
					col.SetActive (false);
				}
				tool.SetActive (false);
				set = true; 
			}

			// Only bones[m] is tested, so bones must be cut in order; sets[m] stops one bone from
			// counting twice.
			if (cutBlade1.GetComponent<Collider2D> ().bounds.Intersects (bones [m].GetComponent<Collider2D> ().bounds) && !sets[m] && set) {
				int trigger = m + 2;
				AppController.bonesCount++;
				GetComponent<AudioSource> ().Play ();
				// bonesTOsetScale holds four sprites. Cuts 0 to 3 set x = 1 on entries 0 to 3, and
				// cuts 4 to 7 set x = 0.97 on the same entries.
				if (m < 4) {
					bonesTOsetScale [m].transform.localScale = new Vector3 (1, bones [m].transform.localScale.y, 0);
				} else {
					bonesTOsetScale [m-4].transform.localScale = new Vector3 (0.97f, bones [m].transform.localScale.y, 0);
				}
				// The trigger is m + 2, so cut 0 fires "2" and cut 6 fires "8"; the last cut fires
				// "back".
				if(m<7){
					highlighter.GetComponent<Animator> ().SetTrigger (trigger + "");	
				}else{
					highlighter.GetComponent<Animator> ().SetTrigger ("back");	
				}
				if (m == 7) {
					playstarted = false;
					tongs.SetActive (true);
					AppController.nurseafterCutting=true;
					// i = 1 with m = 0 and reset = false makes BackText type its after-cut
					// message.
					BackText.i = 1;
					BackText.m = 0;
					t.text = string.Empty;
					BackText.reset = false;
					if(cutterSound.GetComponent<AudioSource>().isPlaying){
						cutterSound.GetComponent<AudioSource>().Stop();
					}
					m = 0;
					d2.SetActive (true);
					this.gameObject.SetActive (false);
				}
				sets [m] = true;
				m++;
			} 
		}
		// Restarts the cutter sound whenever it ends, so it loops from the first contact until the
		// last cut.
		if (!cutterSound.GetComponent<AudioSource> ().isPlaying && playstarted) {
			cutterSound.GetComponent<AudioSource> ().Play ();
		}
	}
}
