// Each test builds the scene that the example builds and feeds it the same typed commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The game keeps static instances.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

    /// <summary>
    /// The preferences are written before the scene is built because GameData reads the best score
    /// in Awake; the frame afterwards runs Start, which puts the game at home.
    /// </summary>
    private static void NewScene(int _bestScore = 0) {
        PlayerPrefs.SetInt("BestScore", _bestScore);
        PlayerPrefs.SetInt("SoundOn", 1);
        Example.BuildScene();
        Example.Frame();
    }

    /// <summary>
    /// Redirects the console into a string for the action; the finally restores the real console
    /// even when an assertion inside throws.
    /// </summary>
    private static string Printed(Action _action) {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try {
            _action();
        } finally {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>
    /// Each command also runs a frame and prints a status line, and all of it is returned together
    /// with any sound lines.
    /// </summary>
    private static string Run(params string[] _commands) {
        return Printed(() => Array.ForEach(_commands, c => Example.Command(c)));
    }

    // Plays a run and taps toward the next stair, found by its height alone, letting each hop land.
    private static string Climb(int _steps) {
        string output = Run("play");
        Vector3 last = Player.instance.transform.position;
        bool left = true;
        for (int i = 0; i < _steps; i++) {
            // Single fails the test if no stair, or more than one, sits one stair height above the
            // last one.
            Vector3 next = Object.FindObjectsOfType<Stair>().Select(s => s.transform.position).Single(p => Math.Abs(p.y - last.y - Constants.stair_height) < 0.01f);
            // Up when the next stair lies on the side the player faces, else turn, starting facing
            // left: from x 0 to a stair at x -1 that is up. A hop of 1 across and 0.55 up is about
            // 1.14 long and at speed 7 lands in about 0.16 s, inside the 0.2 s wait.
            output += Run(next.x < last.x == left ? "up" : "turn", "wait 0.2");
            left = next.x < last.x;
            last = next;
        }
        return output;
    }

    private static string Score() {
        return GameData.instance.scoreText.text;
    }

    private static string BestScore() {
        return BestScoreText.instance.GetComponent<Text>().text;
    }

    private static bool PlayShown() {
        return ButtonPlay.instance.gameObject.activeSelf;
    }

    private static int Stairs() {
        return Object.FindObjectsOfType<Stair>().Length;
    }

    private static RectTransform Rect<T>() where T : Component {
        return (RectTransform)Object.FindObjectsOfType<T>()[0].transform;
    }

    [Fact]
    public void OpensAtHome() {
        NewScene(5);
        Assert.True(Title.instance.gameObject.activeSelf);
        Assert.True(PlayShown());
        Assert.Equal("Best : 5", BestScore());
        Assert.DoesNotContain("sound", Run("up", "turn"));
        Assert.Equal("(0.00, -2.75, 0.00)", Player.instance.transform.position.ToString());
        Assert.Equal(0, Stairs());
    }

    [Fact]
    public void PlayStartsAFreshRun() {
        NewScene();
        Color home = Camera.main.backgroundColor;
        Run("play");
        Color first = Camera.main.backgroundColor;
        // The turn is a wrong step; play then starts again.
        Run("up", "wait 0.2", "turn", "wait 0.2", "play");
        // Fifteen stairs at the start of a run, with the first target one stair up and to the left
        // of the player's start.
        Assert.Equal(15, Stairs());
        Assert.Equal("(-1.00, -2.20, 0.00)", StairsManager.instance.GetTargetStair().transform.position.ToString());
        Assert.Equal("0", Score());
        Assert.False(Title.instance.gameObject.activeSelf);
        Assert.False(PlayShown());
        // Each play draws a new background colour, so each compares unequal to the one before.
        Assert.NotEqual(home, first);
        Assert.NotEqual(first, Camera.main.backgroundColor);
        Assert.Equal(520f, ((RectTransform)TimeBar.instance.transform).sizeDelta.x);
        Assert.Equal("(0.00, -2.75, 0.00)", Player.instance.transform.position.ToString());
        Assert.Equal("(0.00, 0.00, -10.00)", Camera.main.transform.position.ToString());
    }

    [Fact]
    public void ClimbingScoresAndMovesUp() {
        NewScene();
        Run("play", "wait 1");
        RectTransform bar = Rect<TimeBar>();
        // A second after play, before any step, the bar is still at its starting 520.
        Assert.Equal(520f, bar.sizeDelta.x);
        Assert.Contains("sound: jump", Run("up"));
        Assert.Equal("1", Score());
        Assert.Equal(16, Stairs());
        Assert.Equal(6.05, Object.FindObjectsOfType<Stair>().Max(s => s.transform.position.y), 2);
        Assert.InRange(bar.sizeDelta.x, 620f, 624f);
        Run("wait 1");
        Assert.InRange(bar.sizeDelta.x, 500f, 540f);
        Assert.Equal("(-1.00, -2.20, 0.00)", Player.instance.transform.position.ToString());
        // The camera keeps the player's x and sits 2.75 above it: -2.20 + 2.75 = 0.55.
        Assert.Equal("(-1.00, 0.55, -10.00)", Camera.main.transform.position.ToString());
        Run("up", "wait 0.2", "up", "wait 0.2", "turn");
        Assert.Equal("4", Score());
    }

    [Fact]
    public void WrongStepEndsTheRun() {
        NewScene();
        Run("play");
        string output = Run("turn");
        // On the first stair a turn is a wrong step: game over sounds, the score stays 0 and play
        // reappears.
        Assert.Contains("sound: gameover", output);
        Assert.Equal("0", Score());
        Assert.True(PlayShown());
        Assert.DoesNotContain("sound", Run("up", "turn"));
        Assert.Equal(16, Stairs());
    }

    [Fact]
    public void EmptyTimeBarEndsTheRun() {
        NewScene();
        // After one step the play button stays hidden until the bar runs out within the 420 frames
        // of wait 7.
        Run("play", "up");
        Assert.False(PlayShown());
        // Once, though the empty bar asks for game over every frame.
        Assert.Single(Run("wait 7").Split('\n'), line => line == "sound: gameover");
        Assert.True(PlayShown());
    }

    [Fact]
    public void BeatenBestScoreIsShownAndSaved() {
        NewScene(2);
        // With best 2, the second step only equals it and nothing changes, since AddScore saves
        // only a score above the best; the third step makes 3 and saves it.
        Run("play", "up", "wait 0.2", "up");
        Assert.Equal("Best : 2", BestScore());
        Run("wait 0.2", "up");
        Assert.Equal("Best : 3", BestScore());
        Assert.Equal(3, PlayerPrefs.GetInt("BestScore"));
        // Rebuilding reads the saved 3 back in GameData.Awake.
        Example.BuildScene();
        Example.Frame();
        Assert.Equal("Best : 3", BestScore());
    }

    [Fact]
    public void LayoutFollowsTheScreen() {
        NewScene();
        // Expected layout at the default 1080 by 1920 screen; the landscape values below come
        // after size swaps the two.
        Assert.Equal("(128.00, 236.00, 0.00)", Rect<UISizeLB>().position.ToString());
        Assert.Equal("(216.00, 432.00)", Rect<UISizeLB>().sizeDelta.ToString());
        Assert.Equal(952f, Rect<UISizeRB>().position.x);
        Assert.Equal(128f, Rect<UISizeBC>().position.y);
        Assert.Equal(1648.8f, Rect<UISizeTitle>().position.y, 2);
        Assert.Equal(162, Object.FindObjectsOfType<UISizeScore>()[0].GetComponent<Text>().fontSize);
        Assert.Equal(54, Object.FindObjectsOfType<UISizeBestScore>()[0].GetComponent<Text>().fontSize);
        // Screen is static, so the finally puts the portrait size back for the tests that follow,
        // even when an assertion fails.
        try {
            Run("size 1920 1080");
            Assert.Equal(1792f, Rect<UISizeRB>().position.x);
            Assert.Equal(808.8f, Rect<UISizeTitle>().position.y, 2);
            Assert.Equal("(490.00, 956.00, 0.00)", Rect<TimeBar>().position.ToString());
            Assert.Equal(940f, Rect<TimeBar>().sizeDelta.x);
            Assert.Equal(3.2f, Camera.main.orthographicSize);
        } finally {
            Screen.SetResolution(1080, 1920, false);
        }
    }

    [Fact]
    public void StairRingKeepsTwentyTwoAndTheTarget() {
        NewScene();
        // Thirty steps; the stair count then settles at 22 while the score tracks each step.
        Climb(30);
        Assert.Equal("30", Score());
        Assert.Equal(22, Stairs());
    }

    [Fact]
    public void TimeBarFillsToFullAndHoldsDuringAds() {
        NewScene();
        Climb(8);
        RectTransform bar = Rect<TimeBar>();
        // Full at the last tap, then drained for a hop.
        Assert.InRange(bar.sizeDelta.x, 1000f, 1040f);
        // Ads is set directly, as no command reaches it; the width must then stay put through 120
        // frames.
        GameState.instance.SetState(EGameState.Ads);
        float width = bar.sizeDelta.x;
        Run("wait 2");
        Assert.Equal(width, bar.sizeDelta.x);
    }

    [Fact]
    public void SoundFollowsTheSettingAndTheJump2Order() {
        NewScene();
        // GameData.GetSoundOn reads the preference anew on each call, so the change needs no
        // rebuild.
        PlayerPrefs.SetInt("SoundOn", 0);
        Assert.DoesNotContain("sound", Run("play", "up", "turn"));
        PlayerPrefs.SetInt("SoundOn", 1);
        string output = Printed(() => {
            // Twenty-three calls play jump2 1 to 21 and then wrap to 1 and 2; after Reset the next
            // call is 1 again, giving the order built below.
            for (int i = 0; i < 23; i++) {
                SoundManager.instance.PlayJump2();
            }
            SoundManager.instance.Reset();
            SoundManager.instance.PlayJump2();
        });
        int[] order = Enumerable.Range(1, 21).Concat(new[] { 1, 2, 1 }).ToArray();
        Assert.Equal(order.Select(i => "sound: jump2 " + i), output.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
    }

    [Fact]
    public void NextBlockColorKeepsRangeAndDistance() {
        // Range 0 to 4 gives channels 0 to 3 of 255, and diff 5 makes each colour differ from the
        // one before by at least 5 in summed channel steps; the largest possible sum is 9.
        Color last = FenriTro.NextBlockColor(0, 4, 5);
        for (int i = 0; i < 100; i++) {
            Color next = FenriTro.NextBlockColor(0, 4, 5);
            foreach (float channel in new[] { next.r, next.g, next.b }) {
                Assert.InRange(Math.Round(channel * 255), 0, 3);
            }
            Assert.Equal(1f, next.a);
            // Rounding undoes the float error from dividing by 255 before the sum is compared.
            Assert.True(Math.Round((Math.Abs(next.r - last.r) + Math.Abs(next.g - last.g) + Math.Abs(next.b - last.b)) * 255) >= 5);
            last = next;
        }
    }
}
