/*
 * Each test builds only the objects its script needs on the Scene base and drives the engine with
 * presses, moves, drags and timed runs. It then checks which objects are shown or hidden, the
 * animator triggers, AppController flags, the prompts and the scene asked for.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The intro, electrodes, monitor, sterilising, marking, cutting and suction.</summary>
public class OpeningTests : Scene
{
    [Fact]
    public void IntroTypesBothLinesThenAsksForScene2()
    {
        Obj("bgmusic");
        GameObject intro = Obj("intro");
        Text line = intro.AddComponent<Text>();
        AudioSource voice = intro.GetComponent<AudioSource>();
        intro.AddComponent<TypeWriterThread>();
        List<string> seen = new List<string>();
        // Runs up to 1500 frames, or until a scene is asked for, recording the line's text after
        // each frame.
        for (int f = 0; f < 1500 && Engine.scene == null; f++)
        {
            Engine.Frame();
            seen.Add(line.text);
        }
        int question = seen.IndexOf("Am i gonna be Okay?"), answer = seen.IndexOf("Relax You will be fine.");
        // IndexOf gives -1 for a line never shown, which makes the range empty or puts question
        // below 0, so both lines must appear with the question first.
        Assert.InRange(question, 0, answer - 1);
        Assert.Equal(2, voice.plays);
        Assert.Equal(2, Engine.scene);
    }

    [Fact]
    public void ElectrodesThenLeadsInOrderUnlockTheMonitorButton()
    {
        // LeadText keeps these in static fields that outlive a test, so they are reset first.
        LeadText.i = LeadText.m = 0;
        LeadText.stopType = false;
        Add<LeadText>(new GameObject("lead text"));
        Animator strips = Obj("Strips", 8, 8).GetComponent<Animator>();
        StripsAnim[] electrodes = { Add<StripsAnim>(Obj("electrode0", -4, 0)), Add<StripsAnim>(Obj("electrode1", -4, 3)) };
        MoveWires[] leads = { Add<MoveWires>(Obj("lead0", -4, -3)), Add<MoveWires>(Obj("lead1", -4, -6)) };
        for (int i = 0; i < 2; i++)
        {
            electrodes[i].dragTo.transform.position = new Vector3(4, 3 * i, 0);
            leads[i].dragTo.transform.position = new Vector3(4, -3 - 3 * i, 0);
            leads[i].button = leads[0].button;
        }
        // Only electrode0 starts with a live collider, and its setCol points at electrode1.
        // Dragging electrode1 first is expected to change nothing, while electrode0 then
        // electrode1 gives blink and then blink2.
        electrodes[1].nextstate = 2;
        electrodes[0].setCol = electrodes[1].gameObject;
        electrodes[1].setCol = null;
        electrodes[1].GetComponent<Collider2D>().enabled = false;
        leads[0].setCol = leads[1].gameObject;
        leads[1].setCol = new GameObject("null");
        leads[1].GetComponent<Collider2D>().enabled = false;
        leads[0].button.GetComponent<Collider2D>().enabled = false;
        Engine.Run(2.6f, true);
        Assert.Equal("Place the Electrodes.", text.text);

        Drag(-4, 3, 4, 3);
        Assert.Empty(strips.triggers);
        Drag(-4, 0, 4, 0);
        Drag(-4, 3, 4, 3);
        Assert.Equal(new[] { "blink", "blink2" }, strips.triggers);
        Assert.All(electrodes, e => Assert.Same(e.sprite, e.dragTo.GetComponent<SpriteRenderer>().sprite));
        Engine.Run(6, true);
        Assert.Equal("Now Place the strips to match the electrodes.", text.text);

        // Leads follow the same order: lead1 dragged first stays, and only lead0 then lead1 turns
        // on the shared button's collider, adds buttonBlink and clears the prompt.
        Drag(-4, -6, 4, -6);
        Assert.True(leads[1].gameObject.activeSelf);
        Drag(-4, -3, 4, -3);
        Assert.False(leads[0].button.GetComponent<Collider2D>().enabled);
        Drag(-4, -6, 4, -6);
        Assert.True(leads[0].button.GetComponent<Collider2D>().enabled);
        Assert.Equal("buttonBlink", strips.triggers[2]);
        Assert.Equal("", text.text);
    }

    [Fact]
    public void MonitorTraceLoopsUntilPrintedThenScene4()
    {
        // yep is static, so it is cleared before the test.
        OnButtonGraph.yep = false;
        OnButtonGraph graph = Add<OnButtonGraph>(Obj("graphButton", -4, 0));
        Print print = Add<Print>(Obj("print", 4, 0));
        graph.obj = print.obj;
        graph.xprint = print.gameObject;
        print.GetComponent<Collider2D>().enabled = false;
        AudioSource trace = graph.obj.GetComponent<AudioSource>();
        Engine.Frame();
        // The print button is pressed before the graph button and is expected to add no trigger.
        Engine.Press(4, 0);
        Engine.Release();
        Assert.Empty(graph.obj.GetComponent<Animator>().triggers);

        Engine.Press(-4, 0);
        Engine.Release();
        // Over one second the trace sound is expected to play more than ten times; after Print it
        // stops, and scene 4 comes between 5.7 and 5.9 s later.
        Engine.Run(1);
        Assert.True(trace.plays > 10);
        Engine.Press(4, 0);
        Engine.Release();
        int plays = trace.plays;
        Assert.Equal(new[] { "buttonClick", "printClick" }, graph.obj.GetComponent<Animator>().triggers);
        Engine.Run(5.7f);
        Assert.Equal(plays, trace.plays);
        Assert.Null(Engine.scene);
        Engine.Run(0.2f);
        Assert.Equal(4, Engine.scene);
    }

    [Fact]
    public void TongsDippedThenOverTheChestFadeTheLiquidIn()
    {
        // Tongs and Tongs2 sit on one object and share its child as the tip: Tongs targets the dip
        // at (4, 0) and Tongs2 targets the chest at (4, -4).
        GameObject tongs = Obj("tongs", -4, 0), tip = Obj("liquidspread"), chest = Obj("chest", 4, -4);
        tip.transform.parent = tongs.transform;
        Tongs dip = Add<Tongs>(tongs);
        Tongs2 spread = Add<Tongs2>(tongs);
        dip.toRend = spread.toRend = tip;
        dip.dragTo.transform.position = new Vector3(4, 0, 0);
        spread.dragTo = chest;
        Steril steril = Add<Steril>(chest);
        steril.activate = tongs;
        Hide(steril.cut);
        SpriteRenderer liquid = steril.obj.GetComponent<SpriteRenderer>();
        Engine.Frame();

        // Going to the chest before dipping is expected to leave sterilNow off and the liquid
        // fully transparent.
        Engine.Press(-4, 0);
        Engine.MoveTo(4, -4);
        Engine.Run(0.5f);
        Assert.False(AppController.sterilNow);
        Assert.Equal(0, liquid.color.a);
        Engine.MoveTo(4, 0);
        Assert.True(AppController.second);
        Assert.False(dip.dragTo.activeSelf);
        // After the dip, the liquid fades in over the chest: its alpha is between 0.3 and 0.7
        // after 1 s and full by 2.2 s, when the cut shows and the tongs hide.
        Engine.MoveTo(4, -4);
        Engine.Run(1);
        Assert.InRange(liquid.color.a, 0.3f, 0.7f);
        Assert.False(steril.cut.activeSelf);
        Engine.Run(1.2f);
        Assert.True(liquid.color.a >= 1);
        Assert.True(steril.cut.activeSelf);
        Assert.False(tongs.activeSelf);
    }

    [Fact]
    public void CapOffThenFiveMarksMoveTheNextTool()
    {
        GameObject pen = Obj("marker-base", -4, -4), penTip = Obj("penTip");
        penTip.transform.parent = pen.transform;
        // Pen and tip start with their colliders off, and the drag to spot0 before the cap comes
        // off is expected to mark nothing.
        pen.GetComponent<Collider2D>().enabled = penTip.GetComponent<Collider2D>().enabled = false;
        DragMarker marker = Add<DragMarker>(pen);
        marker.penTip = penTip;
        GameObject cap = Obj("cap", -6, 4);
        cap.AddComponent<CapMove>();
        marker.cap = cap;
        marker.dragTo = new GameObject[5];
        for (int i = 0; i < 5; i++)
            marker.dragTo[i] = Hide(Obj("spot" + i, 2 * i - 4, 3));
        Engine.Frame();
        Drag(-4, -4, -4, 3);
        Assert.False(marker.dragTo[0].activeSelf);

        Engine.Press(-6, 4);
        Engine.Release();
        Assert.Equal(1, Count(cap, "unCap"));
        Engine.Press(-4, -4);
        // The spots start hidden and each mark shows one; the fifth mark is expected to hide all
        // five again and send move to the next tool once.
        for (int i = 0; i < 4; i++)
        {
            Engine.MoveTo(2 * i - 4, 3);
            Assert.True(marker.dragTo[i].activeSelf);
            Assert.Equal(0, Count(marker.activate, "move"));
        }
        Engine.MoveTo(4, 3);
        Engine.Release();
        Assert.Equal(1, Count(marker.activate, "move"));
        Assert.All(marker.dragTo, s => Assert.False(s.activeSelf));
        Assert.False(pen.activeSelf || marker.hand.activeSelf);
    }

    [Fact]
    public void FourCutsShowTheBloodAndTheSuctionTool()
    {
        Animator blood = Obj("b1", 8, 8).GetComponent<Animator>();
        Cut cut = Add<Cut>(Obj("scalpel", -4, -4));
        cut.penTip = cut.gameObject;
        cut.dragTo = new GameObject[4];
        cut.cuts = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            cut.dragTo[i] = Obj("spot" + i, 2 * i - 3, 3);
            cut.cuts[i] = Hide(Obj("cut" + i, 20, 2 * i));
        }
        Hide(cut.bloodSucker);
        Engine.Frame();
        Engine.Press(-4, -4);
        // Cuts show one by one, but only the fourth triggers the blood animation on b1.
        for (int i = 0; i < 3; i++)
        {
            Engine.MoveTo(2 * i - 3, 3);
            Assert.True(cut.cuts[i].activeSelf);
        }
        Assert.Empty(blood.triggers);
        Engine.MoveTo(3, 3);
        Engine.Release();
        Assert.True(cut.cuts[3].activeSelf);
        Assert.Equal(new[] { "bloodShow" }, blood.triggers);
        Assert.True(cut.bloodSucker.activeSelf && cut.newBlood.activeSelf);
        Assert.False(cut.bloodDrops.activeSelf || cut.gameObject.activeSelf);
    }

    [Fact]
    public void SuctionWaitsForTheBovieButtonThenSixSpotsLoadScene5()
    {
        Add<boviebutton>(Obj("bovie", 6, -6));
        BloodSuck suck = Add<BloodSuck>(Obj("suction", -4, -4));
        suck.penTip = suck.gameObject;
        suck.dragTo = new GameObject[6];
        for (int i = 0; i < 6; i++)
            suck.dragTo[i] = Obj("blood" + i, 2 * i - 5, 3);
        Animator blood = suck.blood.GetComponent<Animator>();
        Engine.Frame();
        // Before the bovie button, the suction is expected to return to x -4 after a drag and
        // trigger no blood.
        Drag(-4, -4, -5, 3);
        Assert.Equal(-4, suck.transform.position.x);
        Assert.Empty(blood.triggers);

        Engine.Press(6, -6);
        Engine.Release();
        Assert.Equal(1, Count(suck.gameObject, "toidle"));
        Assert.False(suck.onButonClick.activeSelf);
        // The press is never released: passing the six spots in order triggers 1 to 6 on the blood
        // animator and asks for scene 5.
        Engine.Press(-4, -4);
        for (int i = 0; i < 6; i++)
            Engine.MoveTo(2 * i - 5, 3);
        Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, blood.triggers);
        Assert.Equal(5, Engine.scene);
    }
}
