/*
 * Types nurse messages letter by letter into a Text. The static i chooses the message, and m is
 * the position of the next letter. Other scripts set i, m and reset to start a message. For
 * example, the cutter sets i = 1, m = 0 and reset = false once its last bone is cut. When reset is
 * true and once is set, Update keeps the typing state at its starting values.
 */
using UnityEngine;
using UnityEngine.UI;
using AssemblyCSharp;

namespace AssemblyCSharp
{
	public class BackText:MonoBehaviour
	{
		bool b;
		bool now=true;
		long cur = -3;
		public Text t;
		public static int m=0;
		public static int i=0;
		public static bool reset=true;
		public static bool once=false;
		bool start=true;
		string nurseAfterCut="Now Gently remove the bones.";
		string moveDown = "Now Move Arteries Down.";
		string vesselsMessage = "Attach the same colored vessels.";
		string chipMessage = "Drag the pacemaker up till it fits.";
		string scissorsText="Drag the Scissors at the joint of arteries to cut them.";
		string turnOnText="Turn on the machine while we wait for new heart.";
		string DragHeartmessage="Drag the heart to correct position.";
		string boneReplace = "Place the bones one by one.";
		string paste="Paste the bones starting from right upper end.";
		void Update()
		{
			if (!reset) {
				// Only i values 1, 2 and 9 have a message here; any other value types nothing.
				if (i == 1) {
					MatchVessels (ref AppController.nurseafterCutting, nurseAfterCut);
				} else if (i == 2) {
					MatchVessels (ref AppController.arteriesmoveDown, moveDown);
				} else if (i==9) {
					MatchVessels (ref AppController.pasteBones, paste);
				}
			} else if(once)
			{
				i = 0;
				m = 0;
				now = true;
			}
		}

		/// <summary>
		/// Adds one letter each time at least 50 ms have passed since the timestamp taken on the
		/// previous call. The trigger flag is passed by ref and cleared at the end, which sets the
		/// AppController flag to false so the message is typed only once.
		/// </summary>
		void MatchVessels(ref bool trigger,string text)
		{
			if (start) {
				if (trigger && !b) {
					if (now) {
						cur = TimeDif.totalMilis (System.DateTime.Now);
						now = false;
					}
					if (TimeDif.totalMilis (System.DateTime.Now) - cur >= 50 && !now) {
						t.text += text [m];
						now = true;
						cur = TimeDif.totalMilis (System.DateTime.Now);
						m++;
						// Setting m back to 0 lets the next message start from its first letter.
						if (m == text.Length) {
							m = 0;
							cur = -2;	
							trigger = false;
						}
					}
				}
			}
		}
	}
}
