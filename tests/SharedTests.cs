/*
 * Tests the level timer, the back-key exit dialog, ad and analytics logging, and the looping sound
 * with its delayed blink. Each test builds components on plain game objects, then drives them with
 * simulated frames, presses and keys. The tests check state through the values that the `Engine`,
 * `AppController` and `text` expose. The countdown test reads and writes the static time budget on
 * `AppController`, so its steps depend on each other.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

/// <summary>The countdown, the exit dialog, ads and analytics, the looping sound.</summary>
public class SharedTests : Scene
{
    [Fact]
    public void CountdownCarriesTheBudgetAndAsksForScene12AtZero()
    {
        // With 10 seconds and 1.5 seconds run, the display reads 9.
        AppController.TOTAL_TIME = 10;
        Add<CalculateTime>(new GameObject("timer"));
        Add<Print>(Obj("print"));
        Engine.Run(1.5f);
        Assert.Equal("9", text.text);
        // After the press and 6 more seconds, the timer has asked for scene 4 and kept the unspent
        // budget of about 2.5 seconds in `TOTAL_TIME`.
        Engine.Press(0, 0);
        Engine.Release();
        Engine.Run(6);
        Assert.Equal(4, Engine.scene);
        Assert.InRange(AppController.TOTAL_TIME, 2.5f, 2.7f);

        // A fresh timer in the next scene carries on from the budget instead of restarting, and it
        // asks for scene 12 once the display reaches 0.
        Add<CalculateTime>(new GameObject("timer"));
        Engine.Frame();
        Assert.Equal("2", text.text);
        Engine.Run(3);
        Assert.Equal("0", text.text);
        Assert.Equal(12, Engine.scene);

        AppController.medalLoad = AppController.typing = CalculateTime.end = true;
        AppController.pasteDrag = false;
        AppController.pastedBones = AppController.arteryCount = 8;
        // `reset` restores the 360 second budget and its `remaning` copy, clears the flags, sets
        // `pasteDrag` and zeroes both counts.
        AppController.reset();
        Assert.Equal(360, AppController.TOTAL_TIME);
        Assert.Equal(360, AppController.remaning);
        Assert.False(AppController.medalLoad || AppController.typing || CalculateTime.end);
        Assert.True(AppController.pasteDrag);
        Assert.Equal(0, AppController.pastedBones + AppController.arteryCount);
    }

    [Fact]
    public void BackKeyOpensTheExitDialogNoClosesItYesQuits()
    {
        GameObject exit = Hide(new GameObject("exit"));
        Add<KeyBackClick>(new GameObject("background")).exit = exit;
        foreach (string answer in new[] { "yes", "no" })
        {
            GameObject button = Obj(answer, answer == "yes" ? -2 : 2, 0);
            button.transform.parent = exit.transform;
            Add<KeyBackClick>(button).exit = exit;
        }
        Engine.Frame();
        // The dialog is still hidden, so pressing where the yes button sits must not quit.
        Engine.Press(-2, 0);
        Assert.False(Engine.quit);
        Engine.Key(KeyCode.Escape);
        Assert.True(exit.activeSelf);
        // No closes the dialog, and Escape reopens it so that yes can quit.
        Engine.Press(2, 0);
        Assert.False(exit.activeSelf);
        Engine.Key(KeyCode.Escape);
        Engine.Press(-2, 0);
        Assert.True(Engine.quit);
    }

    [Fact]
    public void AdsOnTheFirstSceneThenChartboostOrAdMobForEachPlace()
    {
        // With a count of 1, the banner and interstitial load and the analytics session starts.
        ShowAdmob.count = 1;
        ShowAdmob first = Add<ShowAdmob>(new GameObject("ads"));
        first.googleAnalytics = first.gameObject.AddComponent<GoogleAnalyticsV3>();
        first.scenename = "Electrodes";
        first.currentScene = "mid";
        // Chartboost has no ad cached for GameScreen, so the AdMob interstitial is shown instead.
        Engine.Frame();
        Assert.Equal(new[] { "AdMob banner ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX at Bottom", "AdMob banner ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX loaded",
            "AdMob interstitial ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY loaded", "Analytics session started", "Analytics screen Electrodes", "Analytics screen Electrodes",
            "Chartboost has no ad for GameScreen", "in showadmob", "AdMob interstitial ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY shown", "HandleInterstitialOpened event received" }, Engine.log);

        Engine.NewScene();
        // Once GameOver is cached, the scene named last shows Chartboost and then caches GameOver
        // again.
        Chartboost.cacheInterstitial(CBLocation.GameOver);
        ShowAdmob last = Add<ShowAdmob>(new GameObject("ads"));
        last.googleAnalytics = last.gameObject.AddComponent<GoogleAnalyticsV3>();
        last.scenename = "Stitch";
        last.currentScene = "last";
        Engine.Frame();
        Assert.Equal(new[] { "Analytics screen Stitch", "Analytics screen Stitch", "Chartboost shown and closed GameOver" }, Engine.log.GetRange(1, 3));
        Assert.Contains("Chartboost cached GameOver", Engine.log);

        // Escape asks Chartboost for a Quit ad, and an AdMob interstitial loads after it has none.
        Engine.Key(KeyCode.Escape);
        int quit = Engine.log.IndexOf("Chartboost has no ad for Quit");
        Assert.Contains("AdMob interstitial ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY loaded", Engine.log.GetRange(quit, Engine.log.Count - quit));
    }

    [Fact]
    public void SetTriggerLoopsItsSoundAndBlinksAfter1point6Seconds()
    {
        SetTrigger blink = Add<SetTrigger>(Obj("text"));
        AudioSource sound = blink.pb.GetComponent<AudioSource>();
        // A 0.5 second looping clip plays three times in 1.5 seconds.
        sound.clip = new AudioClip { length = 0.5f };
        Engine.Run(1.5f);
        Assert.Equal(3, sound.plays);
        // The blink trigger stays unset until 1.6 seconds have passed.
        Assert.Equal(0, Count(blink.gameObject, "textBlink"));
        Engine.Run(0.2f);
        Assert.Equal(1, Count(blink.gameObject, "textBlink"));
    }
}
