/*
 * Holds the game's shared state as public static fields, which belong to the class rather than to
 * any instance, so other scripts such as CalculateTime and Needle read and write them directly and
 * the values outlive scene loads. Start zeroes the counters and the times array, while the static
 * reset() restores the other fields too, except sec, and also clears CalculateTime.end, so it must
 * run before a level begins. TypeText is a coroutine that reveals a message one character at a
 * time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class AppController : MonoBehaviour
{
    // variables

  
    public static int bonesCount = 0;
    /// <summary>
    /// Zeroed by both Start and reset.
    /// </summary>
    public static int count,rightCount,arteryCount;
    public static bool boneReplace;
    public static long sec;
    public static bool second ;// to measure the time for each team




    public static bool typing = false;

   

    public static int k = 0;
    public static int cutCount = 0;
    public static int handle = 0;
    public static int pasteTrack = 6;
    public static bool pasteDrag = true;
    public static bool arteriesmoveDown = false;
    public static bool arteriesMoveUp = false;
    public static bool vesselsCombine = false;
    public static bool newHeartDrag = false;
    public static bool chipDrag = false;
    public static bool scissors = false;
    public static bool turnOn = false;
    public static bool replaceBones = false;
    public static bool pasteBones = false;
    public static bool steril = false;
    public static bool medalLoad = false;
    public static bool sterilNow = false;
    public static bool normal = false;
    public static bool warning = false;
    public static bool setTongfalse = false;
    public static bool nurseAssembleClamps = false;
    public static bool nurseCutter = false;
    public static bool dragUp = false;
    public static bool dragDown = false;
    public static bool pasting = false;
    public static bool nurseafterCutting = false;
    public static bool capmoved = false;
    public static bool letmove = false;
    /// <summary>
    /// Both start at 360 seconds; CalculateTime subtracts the level's elapsed whole seconds from
    /// TOTAL_TIME to get remaning, and Needle copies remaning back into TOTAL_TIME so the next
    /// level continues the same countdown.
    /// </summary>
    public static float TOTAL_TIME = 360;
    public static float remaning = 360;
    public static float time_passed = 0;
    public static int pastedBones =0;
    public static int index = 0;
    /// <summary>
    /// Two slots, both zeroed in Start and reset.
    /// </summary>
    public static int[] times = new int[2];
  



    // Use this for initialization
    void Start()
    {
        times[0] = 0;
        times[1] = 0;
        boneReplace = false;
        count = 0;
        second = false;
        bonesCount = 0;
        rightCount = 0;
        arteryCount = 0;
    }


    /// <summary>
    /// Must be run with StartCoroutine; it appends to whatever the Text already holds, so the
    /// caller clears it first if needed. Each letter costs one frame plus 0.1 seconds, so a
    /// 10-letter message takes a little over one second.
    /// </summary>
    public IEnumerator TypeText(Text textComp, string message)
    {
        foreach (char letter in message.ToCharArray())
        {
            textComp.text += letter;
            // Waits one frame before the 0.1 second pause.
            yield return 0;
            yield return new WaitForSeconds(0.1f);
        }
    }


    // make all public static variables to  back to original values before starting a level
    public static void reset()
    {

        times[0] = 0;
        times[1] = 0;
        boneReplace = false;
        count = 0;
        second = false;
        bonesCount = 0;
        rightCount = 0;
        arteryCount = 0;
        medalLoad = false;
        sterilNow = false;
        normal = false;
        warning = false;
        setTongfalse = false;
        nurseAssembleClamps = false;
        nurseCutter = false;
        dragUp = false;
        dragDown = false;
        pasting = false;
        nurseafterCutting = false;
        capmoved = false;
        letmove = false;
        typing = false;
        k = 0;
        cutCount = 0;
        handle = 0;
        pasteTrack = 6;
        pasteDrag = true;
        arteriesmoveDown = false;
        arteriesMoveUp = false;
        vesselsCombine = false;
        newHeartDrag = false;
        chipDrag = false;
        scissors = false;
        turnOn = false;
        replaceBones = false;
        pasteBones = false;
        steril = false;
        TOTAL_TIME = 360;
        remaning = 360;
        time_passed = 0;
        pastedBones = 0;
        index = 0;
        // Clearing this lets CalculateTime.Update resume counting down in the new level.
        CalculateTime.end = false;
        typing = false;
       
    }



}
