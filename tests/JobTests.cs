using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The game's jobs, one test each, played through the example's scene and commands.</summary>
public class JobTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets its own prefs file under a
    /// fresh Guid name and a freshly built scene; a high score saved by one test cannot show up in
    /// another.
    /// </summary>
    public JobTests()
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        Scene.Build();
    }

    /// <summary>Runs the commands as the example does and returns all that it printed.</summary>
    static string Play(params string[] commands)
    {
        // The writer is replaced on every call, so the returned text holds only what these
        // commands printed, not what earlier calls printed.
        var printed = new StringWriter();
        Console.SetOut(printed);
        foreach (string command in commands) Scene.Run(command);
        return printed.ToString();
    }

    /// <summary>A second finger taps the point (0 to 1) while the first rests elsewhere on the screen.</summary>
    static string TapWithSecondFinger(float x, float y)
    {
        var printed = new StringWriter();
        Console.SetOut(printed);
        // The resting touch sits at 30% of the width and height, away from every control these
        // tests tap, so only the second touch can press anything.
        Touch resting = new Touch { position = new Vector2(0.3f * Screen.width, 0.3f * Screen.height), phase = TouchPhase.Stationary };
        Vector2 point = new Vector2(x * Screen.width, y * Screen.height);
        // The press spans two frames, Began then Ended at the same point, with the resting touch
        // present in both.
        Engine.Frame(resting, new Touch { position = point, phase = TouchPhase.Began });
        Engine.Frame(resting, new Touch { position = point, phase = TouchPhase.Ended });
        return printed.ToString();
    }

    /// <summary>
    /// The 0.5 s wait lets the menu hand over to the start button, and the 5 s covers the 3, 2, 1
    /// countdown that the countdown test sees over five one-second waits.
    /// </summary>
    static void Countdown() => Play("tap newgame_knapp", "wait 0.5", "tap start_knapp", "wait 5");

    static void FiveShots()
    {
        // Each shot scores ring 10 and then hits the stopper, which stops the bullet and brings
        // back the fire button for the next shot; five shots make 50 points a round.
        for (int shot = 0; shot < 5; shot++) Play("tap skyteknapp", "hit poeng10", "hit stopper");
    }

    [Fact]
    public void MenuShowsHighScoreAndNewGameStartsTheGame()
    {
        // The high score is set before the first wait, so the menu has it when it first fills its
        // label.
        PlayerPrefs.SetInt("Highscore", 42);
        Play("wait 0.1");
        Assert.Contains("highscore \"42\"", Scene.Show());

        Play("tap newgame_knapp", "wait 0.5");
        string screen = Scene.Show();
        Assert.Contains("cameras: kamera1 (", screen);
        Assert.Contains("start_knapp (0.5, 0.5)", screen);
        Assert.DoesNotContain("settings (", screen);
    }

    [Fact]
    public void SettingsAndBackSwapTheCameras()
    {
        Play("tap settings", "wait 0.3");
        Assert.Contains("cameras: kamera5 (", Scene.Show());
        Assert.Contains("back (0.5, 0.2)", Scene.Show());

        Play("tap back", "wait 0.3");
        Assert.Contains("cameras: kamera3 (", Scene.Show());
        Assert.DoesNotContain("back (", Scene.Show());
    }

    [Fact]
    public void SliderShowsItsValueAndSendsItToTheControls()
    {
        // A touch at the middle of the slider's width reads 0.5, which shows with two decimals and
        // reaches the controls' speed unchanged.
        Play("tap settings", "wait 0.3", "touch 0.5 0.55");
        Assert.Contains("SliderValue \"0.50\"", Scene.Show());
        Assert.Equal(0.5f, GameObject.Find("VCTest").GetComponent<VCSuiteTest>().speed);
    }

    [Fact]
    public void CountdownThenShowsTheShootingControls()
    {
        Play("tap newgame_knapp", "wait 2");
        Assert.DoesNotContain("skyteknapp", Scene.Show());

        // Separate one-second waits let each countdown label be printed on its own; the index
        // checks then prove the order 3, 2, 1, and printed is the failure message.
        string printed = Play("tap start_knapp", "wait 1", "wait 1", "wait 1", "wait 1", "wait 1");
        int three = printed.IndexOf("labels: 3"), two = printed.IndexOf("labels: 2"), one = printed.IndexOf("labels: 1");
        Assert.True(three >= 0 && three < two && two < one, printed);
        string screen = Scene.Show();
        foreach (string control in new[] { "skyteknapp (0.88, 0.55)", "zoom (", "patron1 (", "patron5 (", "labels: 60" })
            Assert.Contains(control, screen);
        Assert.Null(GameObject.Find("az"));
    }

    [Fact]
    public void RoundTimerClosesTheRoundAndTheNextRoundBringsBackEveryCartridge()
    {
        Countdown();
        // The round timer starts at 60, so 59 seconds after the shot it reads 1 and one second
        // later it is blank.
        Play("tap skyteknapp", "wait 59");
        Assert.Contains("labels: 1" + Environment.NewLine, Scene.Show());

        Play("wait 1");
        Assert.Contains("labels: " + Environment.NewLine, Scene.Show());
        Assert.Contains("cameras: kamera1 (", Scene.Show());
        // The score view camera follows 2.5 s after the round closes, as it does after a fifth
        // shot.
        Play("wait 2.5");
        Assert.Contains("cameras: kamera2 (", Scene.Show());

        // One shot and the timer's five make six, clamped to five, so -5 gives 0 again.
        Play("wait 4.5", "tap nesteKnapp", "wait 0.5");
        Assert.Contains("cameras: kamera1 (", Scene.Show());
        Assert.Contains("patron1 (", Scene.Show());
    }

    [Fact]
    public void ZoomEasesTheFieldOfViewInAndOut()
    {
        Countdown();
        // 0.12, 0.55 is where the zoom control sits, which the countdown test shows on screen
        // after the countdown.
        TapWithSecondFinger(0.12f, 0.55f);
        Play("touch 0.3 0.3 1");
        // Zooming in narrows the field of view to between 3 and 4; tapping zoom again eases it
        // back to between 34 and 35.
        Assert.InRange(Camera.main.fieldOfView, 3f, 4f);
        Play("tap zoom 1");
        Assert.InRange(Camera.main.fieldOfView, 34f, 35f);
    }

    [Fact]
    public void ShotFiresABulletWithSoundAnimationsAndReload()
    {
        Countdown();
        // 0.88, 0.55 is the fire button's place on screen.
        string printed = TapWithSecondFinger(0.88f, 0.55f);
        foreach (string seen in new[] { "sound: skytelyd at 1", "animation: Gun", "animation: Sluttstykke", "animation: Tomhylse" })
            Assert.Contains(seen, printed);
        string screen = Scene.Show();
        // The clone flies straight along z at 55; one cartridge is gone, the second still shows,
        // and the fire button is hidden while the bullet is in flight.
        Assert.Contains("bullets: Kule(Clone) velocity (0.0, 0.0, 55.0)", screen);
        Assert.DoesNotContain("patron1 (", screen);
        Assert.Contains("patron2 (", screen);
        Assert.DoesNotContain("skyteknapp (", screen);

        // The reload sound comes after one second and the shell sound two seconds after that, each
        // at volume 0.3.
        Assert.Contains("sound: lading at 0.3", Play("wait 1"));
        Assert.Contains("sound: hylselyd at 0.3", Play("wait 2"));
    }

    [Fact]
    public void BulletIsBrakedThenStoppedAndTheFireButtonReturns()
    {
        Countdown();
        // Where the fire button was: it is off the screen until the bullet stops, so no second shot.
        Play("tap skyteknapp", "touch 0.88 0.55");
        GameObject bullet = GameObject.FindGameObjectWithTag("Kule");
        // Exactly one bullet proves the touch on the hidden fire button did not shoot again.
        Assert.Single(GameObject.FindGameObjectsWithTag("Kule"));

        Play("hit slowdown");
        Assert.True(bullet.GetComponent<Rigidbody>().velocity.z < 0f);

        // Once the stopper freezes the bullet, the fire button is back, and a later ring hit finds
        // nothing to score.
        Play("hit stopper");
        Assert.Contains("frozen", Scene.Show());
        Assert.Contains("skyteknapp (0.88, 0.55)", Scene.Show());
        Assert.Contains("no bullet in flight", Play("hit poeng5"));
    }

    [Fact]
    public void RingHitsScoreListAndSaveOnlyABeatenHighScore()
    {
        // The saved score of 5 beats 1, so the first hit leaves it alone; 1 + 7 = 8 beats it and
        // is saved.
        PlayerPrefs.SetInt("Highscore", 5);
        Countdown();
        Play("tap skyteknapp", "hit poeng1");
        Assert.Contains("guiPoeng \"Points: 1\"", Scene.Show());
        Assert.Contains("guiPoengListe \"1, \"", Scene.Show());
        Assert.Equal(5, PlayerPrefs.GetInt("Highscore"));

        Play("hit poeng7");
        Assert.Contains("guiPoeng \"Points: 8\"", Scene.Show());
        Assert.Contains("guiPoengListe \"1, 7, \"", Scene.Show());

        // Rebuilding keeps the prefs path set in the constructor, so the menu reads back the 8
        // that was saved.
        Scene.Build();
        Play("wait 0.1");
        Assert.Contains("highscore \"8\"", Scene.Show());
    }

    [Fact]
    public void RingHidesTheNextOuterRingForOneSecond()
    {
        Countdown();
        // Ring 2 hides ring 1, so ring 1 has no enabled collider for that second.
        Play("tap skyteknapp", "hit poeng2");
        Assert.Contains("no enabled collider named poeng1", Play("hit poeng1"));
        // Ring 3 hiding ring 2 within that second does not keep ring 1 hidden.
        Play("hit poeng3", "wait 1", "hit poeng1");
        // 2 + 3 + 1 = 6, so ring 1 scored once it returned after the wait.
        Assert.Contains("guiPoeng \"Points: 6\"", Scene.Show());
    }

    [Fact]
    public void TargetsDriftAroundTheirFixedPoints()
    {
        Transform target = GameObject.Find("target").transform, target2 = GameObject.Find("target2").transform;
        Vector3 first = target.position, first2 = target2.position;
        // Three seconds is enough for both targets to move, yet they stay within a few thousandths
        // of their fixed points.
        Play("wait 3");
        Assert.NotEqual(first, target.position);
        Assert.NotEqual(first2, target2.position);
        Assert.InRange(target.position.x, 0.00386f - 0.005f, 0.00386f + 0.005f);
        Assert.InRange(target.position.y, 6.1f - 0.02f, 6.1f + 0.02f);
        Assert.InRange(target2.position.x, -0.00425f - 0.005f, -0.00425f + 0.005f);
        Assert.InRange(target2.position.y, 5.5956f - 0.0005f, 5.5956f + 0.0005f);
    }

    [Fact]
    public void FifthShotShowsTheScoreViewThenTheNextButton()
    {
        Countdown();
        FiveShots();
        // 2.5 s after the fifth shot the score view camera and the ads show, but the next button
        // only comes 4.5 s later.
        Play("wait 2.5");
        string screen = Scene.Show();
        Assert.Contains("cameras: kamera2 (", screen);
        Assert.Contains("ads: AdRightCS | AdRightCS2", screen);
        Assert.NotNull(GameObject.Find("poenglys"));
        Assert.DoesNotContain("nesteKnapp (", screen);

        Play("wait 4.5");
        Assert.Contains("nesteKnapp (0.75, 0.35)", Scene.Show());
    }

    [Fact]
    public void NextRoundClearsTheRangeAndStartsTheNextTimer()
    {
        Countdown();
        FiveShots();
        // Seven seconds is the 2.5 s to the score view plus the 4.5 s to the next button.
        string printed = Play("wait 7", "tap nesteKnapp", "wait 0.3");
        Assert.Contains("ads hidden", printed);
        string screen = Scene.Show();
        Assert.Contains("cameras: kamera1 (", screen);
        Assert.Contains("ads: AdRightCS | AdRightCS3", screen);
        Assert.Contains("patron1 (", screen);
        Assert.Contains("patron5 (", screen);
        Assert.DoesNotContain("Kule(Clone)", screen);
        Assert.DoesNotContain("guiPoengListe", screen);

        // After 1.5 s the next round's timer is up, reads 60, and carries the round's number in
        // its name.
        Play("wait 1.5");
        Assert.Contains("labels: 60", Scene.Show());
        Assert.NotNull(GameObject.Find("timer2"));
    }

    [Fact]
    public void FifthRoundEndsTheGameAndDoneLoadsTheAdLevel()
    {
        Countdown();
        // Every round scores 50, so five rounds give the 250 checked at the end, and after the
        // fifth next there is no further timer, only the end camera.
        for (int round = 1; round <= 5; round++)
        {
            FiveShots();
            Play("wait 7", "tap nesteKnapp", "wait 1.5");
            if (round < 5)
            {
                Assert.Contains("cameras: kamera1 (", Scene.Show());
                Assert.NotNull(GameObject.Find("timer" + (round + 1)));
            }
        }
        string screen = Scene.Show();
        Assert.Contains("cameras: kamera4 (", screen);
        Assert.Contains("endPoeng \"250\"", screen);
        Assert.Contains("doneKnapp (0.5, 0.35)", screen);

        string printed = Play("tap doneKnapp", "wait 0.3");
        Assert.Contains("ads hidden", printed);
        Assert.Contains("level loaded: AD", printed);
    }
}
