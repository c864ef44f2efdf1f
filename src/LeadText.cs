/*
 * Types one of two prompts into t, one character at a time, at most once every 100 ms. The static
 * i picks the message: 0 or 1, and any other value types nothing. MoveWires and StripsAnim reset
 * m, clear t and toggle stopType to restart or pause typing.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeadText : MonoBehaviour {

	public Text t;
	private string message1 = "Place the Electrodes.";
	private string message2 = "Now Place the strips to match the electrodes.";
	public static long cur = TimeDif.totalMilis (System.DateTime.Now);
	public static int i = 0;
	public static int m = 0;
	public static bool stopType = false;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (i == 0) {
			type (message1);
		} else if (i == 1) {
			type (message2);
		}
	}

	void type(string message){
		if (m < message.Length && !LeadText.stopType && TimeDif.totalMilis (System.DateTime.Now) - cur > 100) {
			t.text += message [m];
			cur = TimeDif.totalMilis (System.DateTime.Now);
			m+=1;
		}
	}
}
