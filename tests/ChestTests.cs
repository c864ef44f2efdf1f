/*
 * Checks the chest steps one script at a time, each test building only the objects its script
 * needs on the Scene base. Each test drives the engine with presses, moves, drags, keys and timed
 * runs. Most steps end by hiding tools, setting AppController flags or asking for the next scene,
 * and the tests read those results along with animator trigger counts and the prompt text.
 */
using AssemblyCSharp;
using UnityEngine;
using Xunit;

/// <summary>Clamps, bones out, vessels, pacemaker, arteries, new heart, bones back, paste.</summary>
public class ChestTests : Scene
{
    /// <summary>
    /// Two clamps are fitted, the handle is dragged after each, then the tap target is pressed;
    /// scene 6 is expected between 1.5 and 2.2 s after the tap.
    /// </summary>
    [Fact]
    public void ClampsThenHandleFittedAndTappedLoadScene6()
    {
        // ShowNurse keeps these in static fields, which outlive a single test, so they are set
        // before the script is added.
        ShowNurse.index = ShowNurse.i = 0;
        ShowNurse.check = true;
        Add<ShowNurse>(new GameObject("nurse"));
        Add<CalculateTime>(new GameObject("timer")).time = new GameObject("clock").AddComponent<UnityEngine.UI.Text>();
        Clamp[] clamps = { Add<Clamp>(Obj("clamp1", -2, -2)), Add<Clamp>(Obj("clamp2", 2, -2)) };
        Handle handle = Add<Handle>(Obj("handle", 0, -5));
        handle.child = handle.gameObject;
        handle.clamp.transform.position = new Vector3(0, -1, 0);
        handle.GetComponent<Collider2D>().enabled = false;
        HandleClick tap = Add<HandleClick>(handle.anim);
        // The tap target sits at (0, 6), where the press later in this test lands.
        Hide(handle.anim).transform.position = new Vector3(0, 6, 0);
        for (int i = 0; i < 2; i++)
        {
            clamps[i].child = clamps[i].gameObject;
            clamps[i].clamp.transform.position = new Vector3(4 * i - 2, 2, 0);
            clamps[i].handle = handle.gameObject;
            clamps[i].p = i + 1;
        }
        Engine.Run(2.5f, true);
        Assert.Equal("Drag the clamps and fit them as shown.", text.text);

        Drag(-2, -2, -2, 1);
        // A fitted clamp does not stay where it was dropped at (-2, 1) but moves to a fixed spot:
        // (-0.82, -1.02) for the first and (0.22, -1.02) for the second.
        Assert.Equal(new Vector3(-0.82f, -1.02f, 0), clamps[0].transform.position);
        Assert.False(clamps[0].nurse.activeSelf);
        Assert.Equal("", text.text);
        // With one clamp fitted, the handle drag is expected to leave the tap target hidden; only
        // after the second clamp does it hide handle and tool and show the target.
        Drag(0, -5, 0, -1);
        Assert.False(handle.anim.activeSelf);
        Drag(2, -2, 2, 1);
        Assert.Equal(new Vector3(0.22f, -1.02f, 0), clamps[1].transform.position);
        Drag(0, -5, 0, -1);
        Assert.False(handle.gameObject.activeSelf || handle.tool.activeSelf);
        Assert.True(handle.anim.activeSelf);
        Engine.Run(1, true);
        Assert.Equal("Tap on handle.", text.text);

        Engine.Press(0, 6);
        Engine.Release();
        Assert.Equal(1, Count(tap.g, "move"));
        Engine.Run(1.5f, true);
        Assert.Null(Engine.scene);
        // spent is read 1.5 s after the tap, and the budget counts whole seconds, so with spent at
        // 7.9 the range is 352 to 353.
        float spent = Time.timeSinceLevelLoad;
        Engine.Run(0.7f, true);
        Assert.Equal(6, Engine.scene);
        Assert.InRange(AppController.TOTAL_TIME, 360 - (int)(spent + 0.7f), 360 - (int)spent);
    }

    /// <summary>
    /// One press is held for the whole test: the tongs carry one bone at a time to the tray at (0,
    /// -1), and each tray visit drops that bone so the next can be picked up.
    /// </summary>
    [Fact]
    public void FourBonesToTheTrayOneAtATimeLoadScene7()
    {
        PickBones pick = Add<PickBones>(Obj("tongs", 0, -4));
        pick.child = pick.gameObject;
        pick.boneInTray.transform.position = new Vector3(0, -1, 0);
        pick.dragTo = new GameObject[4];
        for (int i = 0; i < 4; i++)
            pick.dragTo[i] = Obj("bone" + i, 4 * i - 6, 3);
        Animator tray = pick.tray.GetComponent<Animator>();
        Engine.Frame();
        Engine.Press(0, -4);
        Engine.MoveTo(-6, 3);
        // Passing over bone1 while bone0 is still carried is expected to leave bone1 in place.
        Engine.MoveTo(-2, 3);
        Assert.False(pick.dragTo[0].activeSelf);
        Assert.True(pick.dragTo[1].activeSelf && pick.boneActivate.activeSelf);
        // Starts at 1 because bone0 was taken before the loop; each pass drops the carried bone,
        // adding one moveout, then takes bone i.
        for (int i = 1; i < 4; i++)
        {
            Engine.MoveTo(0, -1);
            Assert.Equal(i, Count(pick.tray, "moveout"));
            Assert.False(pick.boneActivate.activeSelf);
            Engine.MoveTo(4 * i - 6, 3);
            Assert.False(pick.dragTo[i].activeSelf);
        }
        Assert.Null(Engine.scene);
        Engine.MoveTo(0, -1);
        Assert.Equal(7, Engine.scene);
        Assert.Equal(4, tray.triggers.FindAll(t => t == "movein").Count);
    }

    /// <summary>
    /// Vessel ends start with their colliders off and their arteries hidden, and all six share the
    /// first end's chip, which is expected to show only once the last end is joined.
    /// </summary>
    [Fact]
    public void ArteriesDownThenSixVesselsJoinedShowThePacemaker()
    {
        RemoveArteries remove = Add<RemoveArteries>(new GameObject("arteries"));
        remove.Arteries = new[] { Obj("artery0", 10, 0), Obj("artery1", 12, 0), Obj("artery2", 14, 0) };
        remove.Vessels = new GameObject[6];
        Vessels[] ends = new Vessels[6];
        for (int i = 0; i < 6; i++)
        {
            ends[i] = Add<Vessels>(remove.Vessels[i] = Obj("vessel" + i, 2 * i - 5, -3));
            ends[i].child = ends[i].gameObject;
            ends[i].dragTo.transform.position = new Vector3(2 * i - 5, 3, 0);
            ends[i].chip = ends[0].chip;
            ends[i].GetComponent<Collider2D>().enabled = false;
            Hide(ends[i].artery);
        }
        Hide(ends[0].chip);
        Engine.Frame();
        // Made while the arteries are still up, this drag is expected to join nothing.
        Drag(-5, -3, -5, 3);
        Assert.False(ends[0].artery.activeSelf);

        // A downward swipe over (0, 0) moves arteries down. A motionless tap and the Down Arrow
        // key are each expected to leave the next artery up. After one more swipe, all three are
        // down and the script is disabled.
        Drag(0, 0, 0, -3);
        Engine.Run(1.2f);
        Engine.Press(0, 0);
        Engine.Release();
        Assert.False(remove.Arteries[1].GetComponent<Animator>().bools.ContainsKey("MoveDown"));
        Engine.Key(KeyCode.DownArrow);
        Assert.False(remove.Arteries[2].GetComponent<Animator>().bools.ContainsKey("MoveDown"));
        Engine.Run(1.2f);
        Drag(0, 0, 0, -3);
        Assert.All(remove.Arteries, a => Assert.True(a.GetComponent<Animator>().bools["MoveDown"]));
        Assert.False(remove.enabled);

        // Dropped on the second end's target at (-3, 3), the first end is expected back at its
        // start by the next frame.
        Drag(-5, -3, -3, 3);
        Engine.Frame();
        Assert.Equal(new Vector3(-5, -3, 0), ends[0].transform.position);
        for (int i = 0; i < 5; i++)
        {
            Drag(2 * i - 5, -3, 2 * i - 5, 3);
            Assert.True(ends[i].artery.activeSelf);
        }
        Assert.False(ends[0].chip.activeSelf);
        Drag(5, -3, 5, 3);
        Assert.True(ends[0].chip.activeSelf && AppController.chipDrag);
    }

    [Fact]
    public void PacemakerOnTheHeartThenNormalThenWarningAndScissors()
    {
        DragPeaceMaker chip = Add<DragPeaceMaker>(Obj("pacemaker", 0, -4));
        Hide(chip.dragTo).transform.position = new Vector3(0, 2, 0);
        Back back = Add<Back>(new GameObject("monitor"));
        Hide(back.normal);
        Hide(back.Warning);
        Hide(back.scissors);
        Engine.Frame();
        Engine.Press(0, -4);
        Engine.Run(0.5f);
        Assert.Equal("", text.text);
        Engine.MoveTo(0, 2);
        Engine.Release();
        Assert.True(chip.dragTo.activeSelf);
        Assert.False(chip.gameObject.activeSelf || AppController.typing);
        // Counted from the drop: the normal trace is still hidden at 2.5 s and shown at 3.2 s; the
        // warning is still hidden at 6.7 s; at 8.4 s the warning and scissors replace the trace.
        Engine.Run(2.5f, true);
        Assert.False(back.normal.activeSelf);
        Engine.Run(0.7f, true);
        Assert.True(back.normal.activeSelf);
        Engine.Run(3.5f, true);
        Assert.False(back.Warning.activeSelf);
        Engine.Run(1.7f, true);
        Assert.False(back.normal.activeSelf);
        Assert.True(back.Warning.activeSelf && back.scissors.activeSelf && AppController.scissors);
        Assert.Equal(1, Count(back.Lightening, "light"));
        Assert.Equal(5, BackText.i);
    }

    /// <summary>
    /// One press is held across all six joints. A joint's line is still hidden right after the
    /// scissors reach it and shows only once they have stayed there for 0.55 s.
    /// </summary>
    [Fact]
    public void SixJointsCutThenTheMachineButtonLoadsScene8()
    {
        Scissors scissors = Add<Scissors>(Obj("scissors", 0, -4));
        scissors.child = scissors.gameObject;
        scissors.dragTo = new GameObject[6];
        scissors.lines = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            scissors.dragTo[i] = Obj("joint" + i, 2 * i - 5, 3);
            scissors.lines[i] = Hide(Obj("line" + i, 20, 2 * i));
        }
        Add<ButtonClick>(Obj("machine", 6, -6));
        Engine.Frame();
        Engine.Press(0, -4);
        for (int i = 0; i < 6; i++)
        {
            Engine.MoveTo(2 * i - 5, 3);
            Assert.False(scissors.lines[i].activeSelf);
            Engine.Run(0.55f, true);
            Assert.True(scissors.lines[i].activeSelf);
        }
        Engine.Release();
        Assert.Equal(6, Count(scissors.scissors, "cut"));
        Assert.False(scissors.heart.activeSelf);
        // Fifteen seconds after the last cut, the machine prompt is expected; pressing the machine
        // then asks for scene 8 within 2.2 s.
        Engine.Run(15);
        Assert.Equal("Turn on the machine while we wait for new heart.", text.text);

        Engine.Press(6, -6);
        Engine.Release();
        Engine.Run(2.2f, true);
        Assert.Equal(8, Engine.scene);
    }

    /// <summary>
    /// The heart is pressed at its start, moved over its target at (0, 0) and on to (3, 3). It is
    /// expected to stay pinned at local (0.15, 0.35) rather than follow the pointer.
    /// </summary>
    [Fact]
    public void HeartPlacedIsPinnedAndThreeSwipesRaiseTheArteries()
    {
        DragHeart heart = Add<DragHeart>(Obj("heart", 0, -4));
        heart.child = heart.gameObject;
        heart.dragTo.transform.position = new Vector3(0, 0, 0);
        ArteriesMoveUp up = Add<ArteriesMoveUp>(heart.Arteries);
        up.enabled = false;
        up.Arteries = new[] { Obj("artery0", 10, 0), Obj("artery1", 12, 0), Obj("artery2", 14, 0) };
        Hide(up.tongs).GetComponent<Collider2D>().enabled = false;
        Engine.Run(6);
        Engine.Press(0, -4);
        Engine.MoveTo(0, 0);
        Engine.MoveTo(3, 3);
        Engine.Release();
        Assert.Equal(new Vector3(0.15f, 0.35f, 0), heart.transform.localPosition);
        Assert.Equal(1, Count(heart.hand, "up"));
        Engine.Run(3);
        Assert.Equal("Now Move Arteries Up.", text.text);

        // Each upward swipe from (5, -3) to (5, 0) raises the next artery in order, and the tongs
        // show only after the third.
        for (int i = 0; i < 3; i++)
        {
            Engine.Press(5, -3);
            Assert.False(up.Arteries[i].GetComponent<Animator>().bools.ContainsKey("MoveUp"));
            Engine.MoveTo(5, 0);
            Engine.Release();
            Assert.True(up.Arteries[i].GetComponent<Animator>().bools["MoveUp"]);
            Assert.Equal(i == 2, up.tongs.activeSelf);
        }
        Assert.True(up.tongs.GetComponent<Collider2D>().enabled && AppController.replaceBones);
        Assert.Equal(1, Count(up.tray, "movein"));
        Assert.False(up.hand.activeSelf);
    }

    [Fact]
    public void FourBonesFromTheTrayToTheirPlacesShowPasteAndCream()
    {
        ReplaceBones replace = Add<ReplaceBones>(Obj("tongs", 0, -4));
        replace.child = replace.gameObject;
        replace.boneInTray.transform.position = new Vector3(0, -1, 0);
        replace.dragTo = new GameObject[4];
        for (int i = 0; i < 4; i++)
            replace.dragTo[i] = Hide(Obj("place" + i, 4 * i - 6, 3));
        Hide(replace.bonePaste);
        Hide(replace.cream);
        Engine.Frame();
        Engine.Press(0, -4);
        // No bone is carried yet, so passing over place0 is expected to leave it hidden.
        Engine.MoveTo(-6, 3);
        Assert.False(replace.dragTo[0].activeSelf);
        // Each pass picks a bone at the tray, which shows boneActivate, then drops it on the next
        // place, which then shows; place0 is filled on the first pass.
        for (int i = 0; i < 4; i++)
        {
            Engine.MoveTo(0, -1);
            Assert.True(replace.boneActivate.activeSelf);
            Engine.MoveTo(4 * i - 6, 3);
            Assert.True(replace.dragTo[i].activeSelf);
        }
        Engine.Release();
        Assert.True(replace.bonePaste.activeSelf && replace.cream.activeSelf);
        Assert.False(replace.gameObject.activeSelf || AppController.typing);
        // The tray is expected to get movein three times for four bones.
        Assert.Equal(3, Count(replace.tray, "movein"));
    }

    [Fact]
    public void EightJointsPastedLoadScene9()
    {
        DragPaste paste = Add<DragPaste>(Obj("paste", 0, -4));
        PasteBone[] joints = new PasteBone[8];
        for (int i = 0; i < 8; i++)
        {
            joints[i] = Add<PasteBone>(Obj("joint" + i, 2 * i - 7, 3));
            joints[i].pasteChild = paste.gameObject;
            joints[i].i = i + 1;
            joints[i].b = i % 2 == 0;
            // Scale x starts at 0. Each pasted joint is expected to get x 1 or 1.02, alternating
            // by index, and z 0, though z is set to 1 here.
            joints[i].bone.transform.localScale = new Vector3(0, 2, 1);
        }
        Engine.Frame();
        Assert.Equal("Paste the bones starting from right upper end.", text.text);
        // Pressing the paste clears the prompt, each joint passed raises AppController.pastedBones
        // by one, and the eighth asks for scene 9.
        Engine.Press(0, -4);
        Assert.Equal("", text.text);
        for (int i = 0; i < 7; i++)
        {
            Engine.MoveTo(2 * i - 7, 3);
            Assert.Equal(i + 1, AppController.pastedBones);
            Assert.Equal(new Vector3(i % 2 == 0 ? 1 : 1.02f, 2, 0), joints[i].bone.transform.localScale);
        }
        Assert.Null(Engine.scene);
        Engine.MoveTo(7, 3);
        Assert.Equal(9, Engine.scene);
    }
}
