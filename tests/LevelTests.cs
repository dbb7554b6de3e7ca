/*
 * Drives the level through Host as a player would and checks the board by its effects: scene
 * contents, the found-counter sprite, panels, music, PlayerPrefs and the log lines the stubs
 * write. The constructor runs before every test: it redirects Console into output, wipes
 * PlayerPrefs, selects level 1, clears quitAsked and lays a new scene. This reset is needed
 * because Host and the stubs keep their state in static fields.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LevelTests {
    readonly StringWriter output = new StringWriter();
    Scoreboard board => Host.board;
    /// <summary>
    /// Tests compare this sprite by reference with founds[n], where n is the number of pairs found
    /// so far.
    /// </summary>
    Sprite counter => board.found_pos.GetComponent<SpriteRenderer>().sprite;

    public LevelTests() {
        System.Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("Level_Selected", 1);
        Application.quitAsked = false;
        Host.Lay();
    }

    /// <summary>
    /// Gives pair's a object in pixels, at 80 per world unit from the centre (640, 400), so pair 2
    /// at (-4, 0) gives tap 320 400.
    /// </summary>
    static string TapPair(int pair) => $"tap {80 + 120 * pair} {240 + 80 * pair}";

    [Fact]
    public void StartPlaysMusicPutsTheFirstHintAndLoadsTheBanner() {
        Assert.True(board.audio.isPlaying);
        Assert.Contains(GameObject.scene, g => g.name == "hint1" && g.transform.position.Equals(board.hint_pos.transform.position));
        Assert.Same(board.founds[0], counter);
        // The stub logs the ad unit id, so this expects the banner to be created with the id
        // unexpected_platform.
        Assert.Contains("banner unexpected_platform created", output.ToString());
        Assert.Contains("HandleAdLoaded event received.", output.ToString());
        Assert.False(Application.quitAsked);
    }

    [Fact]
    public void EachStepShrinksTheBarAndTheFirstShowsTheBanner() {
        Host.Run("wait 1");
        // Fifty steps should each take 1/1500 off the bar, so the bar empties after 1500 steps,
        // the 30 seconds that ThirtySecondsEndTheLevel waits.
        Assert.Equal(1 - 50 / 1500f, board.bar.transform.localScale.y, 4);
        // The banner is shown once, not on every step.
        Assert.Single(output.ToString().Split('\n'), l => l.Contains("banner unexpected_platform shown"));
    }

    [Theory]
    [InlineData("tap 80 240", 0)]
    [InlineData("tap 840 320", 1)]
    public void TouchOnEitherObjectRingsThePair(string tap, int pair) {
        Vector2 a = board.obj_founds[2 * pair].transform.position, b = board.obj_founds[2 * pair + 1].transform.position;
        Host.Run(tap);
        Assert.True(board.obj_founds[2 * pair] == null && board.obj_founds[2 * pair + 1] == null);
        Assert.Contains(GameObject.scene, g => g.name == "circle" && a.Equals((Vector2)g.transform.position));
        Assert.Contains(GameObject.scene, g => g.name == "circle" && b.Equals((Vector2)g.transform.position));
        Assert.Same(board.founds[1], counter);
    }

    [Fact]
    public void HintRingsTheFirstPairLeftTwiceALevel() {
        Host.Run(TapPair(0));
        Host.Run("tap 80 720");
        Assert.True(board.obj_founds[2] == null && board.obj_founds[3] == null);
        Assert.Contains(GameObject.scene, g => g.name == "hint2");
        Assert.DoesNotContain(GameObject.scene, g => g.name == "hint1");
        Assert.Same(board.founds[2], counter);
        Host.Run("tap 80 720");
        Host.Run("tap 80 720");
        Host.Run("tap 640 700");
        Assert.True(board.obj_founds[4] == null && board.obj_founds[6] != null);
        Assert.Same(board.founds[3], counter);
    }

    [Theory]
    [InlineData(1, 0, 2)]
    [InlineData(3, 5, 5)]
    [InlineData(10, 0, 0)]
    public void FifthPairCompletesTheLevelAndUnlocksTheNext(int selected, int active, int expected) {
        PlayerPrefs.SetInt("Level_Selected", selected);
        PlayerPrefs.SetInt("Level_Active", active);
        for (int pair = 0; pair < 5; pair++) Host.Run(TapPair(pair));
        Assert.True(board.panelCompleted.activeSelf);
        Assert.False(board.audio.isPlaying);
        Assert.Equal(expected, PlayerPrefs.GetInt("Level_Active"));
    }

    [Fact]
    public void ThirtySecondsEndTheLevel() {
        Host.Run("wait 30");
        Assert.True(board.panelTimeout.activeSelf);
        Assert.False(board.audio.isPlaying);
        Host.Run(TapPair(0));
        Assert.True(board.obj_founds[0] != null);
    }

    [Theory]
    [InlineData(1, "next", "level2")]
    [InlineData(10, "next", "level1")]
    [InlineData(1, "reload", 1)]
    [InlineData(1, "menu", "levels")]
    [InlineData(1, "exit", null)]
    [InlineData(1, "pause", null)]
    public void ButtonsHideTheBannerAndLeave(int selected, string button, object scene) {
        PlayerPrefs.SetInt("Level_Selected", selected);
        Host.Run(button);
        Assert.Equal(button != "pause", output.ToString().Contains("banner unexpected_platform hidden"));
        Assert.Equal(scene != null, output.ToString().Contains("banner unexpected_platform destroyed"));
        Assert.Equal(scene is "levels" or 1, output.ToString().Contains("interstitial unexpected_platform destroyed"));
        Assert.Equal(scene, Application.levelAsked);
        Assert.Equal(scene == null, Application.quitAsked);
    }

    [Theory]
    [InlineData(320, "Banner")]
    [InlineData(160, "SmartBanner")]
    public void BannerSizeFollowsTheScreenInches(float dpi, string size) {
        // At 1280×800 pixels, 320 dpi makes a screen of 4 by 2.5 inches and 160 dpi one of 8 by 5
        // inches.
        Screen.dpi = dpi;
        output.GetStringBuilder().Clear();
        Host.Lay();
        Assert.Contains("created: " + size + " at", output.ToString());
    }

    [Fact]
    public void InterstitialLoadsAtStartAndShowsOnNext() {
        var first = board;
        Assert.Contains("HandleInterstitialLoaded event received.", output.ToString());
        Host.Run("next");
        Assert.Contains("HandleInterstitialOpened event received", output.ToString());
        // first is the old level's board, whose interstitial was shown on next. The stub clears
        // loaded on show, so a second next should find it not ready.
        first.setNextLevel();
        Assert.Contains("Interstitial is not ready yet.", output.ToString());
    }
}
