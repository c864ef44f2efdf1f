/*
 * Plays the needle step through the shared test harness. Picking up the needle hides the tool box,
 * and moving it to the thread swaps in the threaded needle. Each of nine points, reached in turn,
 * moves the visible stitch picture one step. After a 1.6 second delay the step loads scene 10.
 */
using UnityEngine;
using Xunit;

public class StitchTest : Scene
{
    [Fact]
    public void NeedlePickedUpThreadedAndNinePointsStitchedLoadScene10()
    {
        GameObject box = Obj("tool-box", 8, 8);
        Add<CalculateTime>(new GameObject("timer"));
        Needle needle = Add<Needle>(Obj("needle", -8, -4));
        needle.tip = Obj("tip");
        needle.tip.transform.parent = needle.transform;
        needle.tip.transform.localPosition = new Vector3(0, 0, 0);
        needle.needle.transform.position = new Vector3(-8, 0, 0);
        Hide(needle.needleAtTip);
        // Nine points and ten stitch pictures, so each point leads from picture `i` to `i + 1`.
        needle.childs = new GameObject[9];
        needle.stitches = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            needle.stitches[i] = Hide(Obj("stitch" + i, 20, 2 * i));
            if (i < 9)
                needle.childs[i] = Obj("point" + i, 1.5f * i - 6, 3);
        }
        Engine.Frame();

        Engine.Press(-8, -4);
        Assert.False(box.activeSelf);
        Engine.MoveTo(-8, 0);
        Assert.True(needle.needleAtTip.activeSelf);
        Assert.False(needle.needle.activeSelf);
        for (int i = 0; i < 9; i++)
        {
            Engine.MoveTo(1.5f * i - 6, 3);
            // Each point is held for 0.15 seconds before the next stitch appears.
            Engine.Run(0.15f, true);
            Assert.True(needle.stitches[i + 1].activeSelf);
            Assert.False(needle.stitches[i].activeSelf);
        }
        // No scene is requested straight after the last stitch, only after the delay.
        Assert.Null(Engine.scene);
        Engine.Run(1.6f, true);
        Assert.Equal(10, Engine.scene);
        Assert.True(AppController.medalLoad);
        // The display matches the stored budget exactly, and the budget has dropped into the 350
        // to 359 range.
        Assert.Equal(float.Parse(text.text), AppController.TOTAL_TIME);
        Assert.InRange(AppController.TOTAL_TIME, 350, 359);
    }
}
