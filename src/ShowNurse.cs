/*
 * Types one of two nurse instructions letter by letter, at least 50 ms apart, based on the static
 * i and check that Handle and HandleClick set. The message for i = 0 stops once a clamp is first
 * grabbed. i = 1 types the handle prompt.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShowNurse: MonoBehaviour {

	string message="Drag the clamps and fit them as shown.";
	string message2="Tap on handle.";
	public Text textComp;
	public static int index=0;
	public static bool check=true;
	public static long cur=-2;
	public static int i=0;
	void Start () 
	{
		
	}

	void Update()
	{
		// Clearing check from outside also puts the letter position back at the start.
		if (check==false) {
			index = 0;
		}
		if (i==0 && check) {
			if (!AppController.nurseAssembleClamps) {
				TypeText (message);
			} 
		} else if(i==1 && check){
			TypeText (message2);
		}
	}

	public void setMessage(string mess)
	{
		message=mess;
	}

	void TypeText(string mess)
	{
		// cur is static, so all instances share one timer.
		if (TimeDif.totalMilis (System.DateTime.Now) - cur > 50) {
			textComp.text += mess [index]; 	
			cur = TimeDif.totalMilis (System.DateTime.Now);
			index++;
			// After the last letter, check is cleared, so Update stops calling this until another
			// script sets it again.
			if (index == mess.Length) {
				index = 0;
				check = false;
			}
		}
	}
}
