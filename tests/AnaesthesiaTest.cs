/*
 * Sets up the anaesthesia scene's tools on the Scene base, then drags the mask, tubing and syringe
 * onto their targets and presses the machine button. After each step it checks the effect, and at
 * the end it checks the machine animator's triggers in order, when scene 3 is asked for and how
 * much time budget is left.
 */
using UnityEngine;
using Xunit;

public class AnaesthesiaTest : Scene
{
    [Fact]
    public void MaskTubingSyringeAndButtonLeadToScene3()
    {
        GameObject machine = Obj("setMachine", 0, 8), eyes = Obj("EyeBlink", 3, 8), face = Obj("face", 4, 0);
        GameObject mask = Obj("mask", -4, 0), pipe = Obj("pipe", -4, 3), syringe = Obj("syringe", -4, -3), button = Obj("button", 0, -6);
        DragMask dragMask = Add<DragMask>(mask);
        dragMask.dragTo = face;
        dragMask.child = mask;
        DragPipe dragPipe = Add<DragPipe>(pipe);
        dragPipe.dragTo.transform.position = new Vector3(4, 3, 0);
        dragPipe.dragTo.SetActive(false);
        dragPipe.child = pipe;
        DragInjection injection = Add<DragInjection>(syringe);
        injection.dragTo.transform.position = new Vector3(4, -3, 0);
        injection.tip = syringe;
        injection.setMachine = machine;
        Add<OnButtonClick>(button);
        Engine.Frame();

        Drag(-4, 0, 4, 0);
        Assert.False(mask.activeSelf);
        Assert.Equal(1, Count(eyes, "eyesClosed"));
        Drag(-4, 3, 4, 3);
        Assert.True(dragPipe.dragTo.activeSelf);
        Drag(-4, -3, 4, -3);
        Assert.Equal(1, Count(injection.injectStart, "injectNow"));
        Assert.Equal(new[] { "pipeBlink", "moveToIdle", "machineMove", "maskBlink" }, machine.GetComponent<Animator>().triggers);

        float before = Time.timeSinceLevelLoad;
        Engine.Press(0, -6);
        Engine.Release();
        Assert.Equal("moveToPump", machine.GetComponent<Animator>().triggers[4]);
        // Scene 3 is expected between 5.3 and 5.5 seconds after the button press.
        Engine.Run(5.3f);
        Assert.Null(Engine.scene);
        Engine.Run(0.2f);
        Assert.Equal(3, Engine.scene);
        // TOTAL_TIME plus the level time at the change (before + 5.5) should come to 360 within
        // 0.1; with before at 2, the range is 352.4 to 352.6.
        Assert.InRange(AppController.TOTAL_TIME, 354.4f - before, 354.6f - before);
    }
}
