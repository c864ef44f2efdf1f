/*
 * Plays the monitor sequence from the shared timestamp AppController.sec. Three seconds after sec,
 * the normal display is shown and sec is reset. Five seconds after that, it switches to the
 * warning, plays the lightning trigger and sound, shows the scissors and starts BackText with i =
 * 5. For example, sec = T gives normal at T + 3 s and warning at T + 8 s.
 */
using UnityEngine;
using AssemblyCSharp;

public class Back : MonoBehaviour {

	// Use this for initialization

	public GameObject normal;
	public GameObject Warning;
	public GameObject Lightening;
	public GameObject scissors;
	public GameObject d2;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The normal flag is cleared as warning is set, so each stage runs once.
		if (TimeDif.totalMilis (System.DateTime.Now) - AppController.sec >= 3000 && AppController.normal) {
			normal.SetActive (true);
			AppController.sec=TimeDif.totalMilis(System.DateTime.Now);
			AppController.normal = false;
			AppController.warning = true;
		}
		if (TimeDif.totalMilis (System.DateTime.Now) - AppController.sec >= 5000 && AppController.warning) {
			normal.SetActive (false);
			Warning.SetActive (true);
			AppController.warning = false;
			Lightening.GetComponent<Animator> ().SetTrigger ("light");
			Lightening.GetComponent<AudioSource> ().Play ();
			scissors.SetActive (true);
			AppController.scissors = true;
			BackText.m = 0;
			BackText.i = 5;
			d2.SetActive (true);
			// reset = false with m = 0 lets BackText start its typing for i = 5.
			BackText.reset = false;
		}
	}
}
