// One test for each thing the player does, played through the scene that the example builds,
// with the example's own command lines; the console lines and the scripts' fields say what came back.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so the constructor rebuilds the scene every time.
/// Parallel runs are turned off because Program and Host hold static state.
/// </summary>
public class GameTests
{
    public GameTests() => Program.Build();

    /// <summary>
    /// Swaps the console writer and puts it back in finally, so a run that throws still restores
    /// the console. Returns everything written in the meantime.
    /// </summary>
    static string Output(Action run)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { run(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    /// <summary>
    /// Each argument is one command line, and each line runs at least one frame, so Play("left",
    /// "wait 0.98") is 1 + 49 frames.
    /// </summary>
    static string Play(params string[] lines) => Output(() => Array.ForEach(lines, line => Console.WriteLine(Program.Command(line))));

    // Jotaro walks into the vampire's sight and stops; it comes to him and stays touching him.
    static string MeetTheVampire() => Play("right", "wait 0.5", "stop", "wait 2");

    /// <summary>
    /// Read afresh on each use, because each Build replaces Program.Vampire.
    /// </summary>
    static Enemy Vampire => Program.Vampire.GetComponent<Enemy>();
    /// <summary>
    /// The cast holds only while sağlık is a float.
    /// </summary>
    static float Health => (float)Program.Get(Program.Jotaro.GetComponent<JotaroHealth>(), "sağlık");

    [Fact]
    public void MainMenuLoadsTheNextSceneOrSceneTwoAndQuitStopsTheExample()
    {
        Play("play");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Play("can");
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);

        // Main checks Host.quit before each read, so the E after quit is never read and sound1
        // never plays.
        Console.SetIn(new StringReader("quit\nE\n"));
        var quit = Output(Program.Main);
        Assert.Contains("the game quits", quit);
        Assert.DoesNotContain("sound1", quit);
    }

    [Fact]
    public void DialogueTypesALetterAtATimeAndContinueShowsOnlyOnAWholeSentence()
    {
        // The empty line has no words but still runs one frame, and the wait adds two more before
        // the first letter is checked.
        Play("", "wait 0.04");
        Assert.Equal("Y", Program.Text.text);
        Play("wait 0.04");
        Assert.Equal("Ya", Program.Text.text);
        Assert.False(Program.Button.activeSelf);

        Play("wait 1");
        Assert.Equal("Yare yare.", Program.Text.text);
        Assert.True(Program.Button.activeSelf);
        Play("next");
        Assert.Equal("O", Program.Text.text);
        Assert.False(Program.Button.activeSelf);

        // After the last sentence the button stays hidden, so the next line only prints the hidden
        // message and the text stays empty.
        Play("wait 1", "next");
        Assert.Equal("", Program.Text.text);
        Assert.False(Program.Button.activeSelf);
        Assert.Contains("hidden", Play("next", "wait 1"));
        Assert.Equal("", Program.Text.text);
    }

    [Fact]
    public void JotaroWalksAtHisSpeedTurnsAndSaysWhetherHeWalks()
    {
        // One frame for left and 49 for wait 0.98 make 50 frames of 0.02 s, which at hız 5 is the
        // 5 units asserted.
        var walk = Play("left", "wait 0.98");
        Assert.Equal(-5, Program.Jotaro.transform.position.x, 3);
        Assert.Equal(180, Program.Jotaro.transform.rotation.eulerAngles.y);
        Assert.Contains("IsWalk = True", walk);

        // Right and stop are separate lines of one frame each, so only the right frame moves him:
        // 0.1 units, back to -4.9.
        var stop = Play("right", "stop", "wait 1");
        Assert.Equal(-4.9f, Program.Jotaro.transform.position.x, 3);
        Assert.Equal(0, Program.Jotaro.transform.rotation.eulerAngles.y);
        Assert.Contains("IsWalk = False", stop);
    }

    [Fact]
    public void CameraStaysAtJotaroPlusItsOffset()
    {
        // That is 26 frames right (1 + 25) and 16 frames left (1 + 15), leaving 10 frames × 0.1 =
        // 1 unit; the stop frame adds nothing.
        Play("right", "wait 0.5", "left", "wait 0.3", "stop");
        var jotaro = Program.Jotaro.transform.position;
        var camera = Program.Camera.transform.position;
        Assert.Equal(1, jotaro.x, 3);
        Assert.Equal((jotaro.x, jotaro.y + 1, jotaro.z - 10), (camera.x, camera.y, camera.z));
    }

    [Fact]
    public void PoseWaitsItsTimeAndItsSoundWaitsLonger()
    {
        var pose = Play("J");
        Assert.Contains("JotaroTehditkar mı", pose);
        Assert.Contains("Poz verildı bekleme süresine girdi", pose);
        Assert.Contains("plays sound6", pose);
        // The first J starts a wait of beklemeSüresipoz = 3 s. A J about 2 s later is refused, and
        // one about 3.5 s later is accepted.
        Assert.DoesNotContain("JotaroTehditkar", Play("wait 2", "J"));

        var again = Play("wait 1.5", "J");
        Assert.Contains("JotaroTehditkar mı", again);
        Assert.DoesNotContain("sound6", again);
    }

    [Fact]
    public void PGoesBackToTheMenu()
    {
        Play("play");
        Assert.Contains("load scene 0", Play("P"));
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void EShowsTheStandAndQHidesItOnlyWhenShown()
    {
        Assert.Contains("plays sound1", Play("E"));
        Assert.True(Program.Stand.activeSelf);
        Assert.Contains("plays sound2", Play("Q"));
        Assert.False(Program.Stand.activeSelf);

        var hidden = Play("Q");
        Assert.Contains("StarPlatinum aktif değil", hidden);
        Assert.DoesNotContain("plays", hidden);
    }

    [Fact]
    public void OraTakesFortyOncePerWaitAndNothingWithTheStandHidden()
    {
        MeetTheVampire();
        var hit = Play("E", "L");
        Assert.Contains("SingleOra", hit);
        Assert.Contains("VurdukVampir", hit);
        Assert.Contains("VampirHasarAlma", hit);
        Assert.Contains("plays sound3", hit);
        // Each Ora takes 40: 60 after the first, and 20 after the next one that is allowed.
        Assert.Equal(60, Vampire.currenthealth);

        Assert.DoesNotContain("SingleOra", Play("wait 1", "L"));
        Play("wait 4", "L");
        Assert.Equal(20, Vampire.currenthealth);

        var hidden = Play("Q", "wait 5", "L");
        Assert.Contains("StarPlatinum aktif değil", hidden);
        Assert.DoesNotContain("SingleOra", hidden);
        Assert.Equal(20, Vampire.currenthealth);
    }

    [Fact]
    public void OraRushKillsTheVampireOncePerWait()
    {
        MeetTheVampire();
        var rush = Play("E", "K");
        Assert.Contains("OraOraOraOra_Skill", rush);
        Assert.Contains("plays sound4", rush);
        Assert.Equal(0, Vampire.currenthealth);
        Assert.DoesNotContain("OraOraOraOra_Skill", Play("wait 2", "K"));
    }

    [Fact]
    public void ShiftDefendsWithOneSharedWaitAndThePeriDefendsEveryFrame()
    {
        MeetTheVampire();
        var left = Play("E", "LeftShift");
        Assert.Contains("isStarPlatinumDefenf", left);
        Assert.Contains("plays sound5", left);
        Assert.DoesNotContain("isStarPlatinumDefenf", Play("RightShift"));

        var right = Play("wait 4", "RightShift");
        Assert.Contains("isStarPlatinumDefenf", right);
        Assert.Contains("plays sound5", right);
        Assert.Contains("VurdukVampir", right);
        Assert.Equal(100, Vampire.currenthealth);

        Play("left", "wait 1.6", "stop");
        // Wait 0.1 is five frames, and splitting on the word yields one piece more than it occurs,
        // so five means one defence a frame.
        Assert.Equal(5, Play("wait 0.1").Split("isStarPlatinumDefenf").Length - 1);
    }

    [Fact]
    public void ADeadVampireTakesNoHitsBitesNoMoreAndStopsChasing()
    {
        MeetTheVampire();
        Assert.Contains("VampirÖldümü = True", Play("E", "K"));
        Assert.False(Program.Vampire.GetComponent<Collider2D>().enabled);

        float health = Health, x = Program.Vampire.transform.position.x;
        var after = Play("L", "wait 3", "left", "wait 0.5", "stop", "wait 3");
        Assert.DoesNotContain("Vurduk", after);
        Assert.DoesNotContain("Vampir_Saldırma = True", after);
        Assert.Equal(health, Health);
        Assert.Equal(x, Program.Vampire.transform.position.x);
    }

    [Fact]
    public void VampireChasesAtItsSpeedOnlyWhileJotaroIsInSight()
    {
        Assert.Contains("olucak olucak", Play("right", "wait 0.5", "stop"));
        float x = Program.Vampire.transform.position.x;
        Play("wait 0.5");
        // Wait 0.5 is 25 frames, and at hız 2 that is 2 × 0.5 = 1 unit.
        Assert.Equal(x - 1, Program.Vampire.transform.position.x, 3);

        Assert.Contains("alandan çıktık", Play("left", "wait 1", "stop"));
        x = Program.Vampire.transform.position.x;
        Play("wait 1");
        Assert.Equal(x, Program.Vampire.transform.position.x);
    }

    [Fact]
    public void VampireBitesAfterItsWaitAndJotarosHealthStaysBetweenZeroAndMax()
    {
        MeetTheVampire();
        var move = Program.Vampire.GetComponent<EnemyMove>();
        Assert.Equal(100, Health);
        Assert.InRange((float)Program.Get(move, "canAttack"), 0.1f, 2);

        Assert.Contains("Vampir_Saldırma = True", Play("wait 2"));
        Assert.Equal(90, Health);

        var jotaro = Program.Jotaro.GetComponent<JotaroHealth>();
        // A loss of 500 and a gain of 500 check both ends: health stops at 0 and at 100.
        Assert.Contains("Öldük", Output(() => jotaro.sağlıkGüncelleme(-500)));
        Assert.Equal(0, Health);
        jotaro.sağlıkGüncelleme(500);
        Assert.Equal(100, Health);
    }
}
