/*
 * Drives the game through Program.Play command lines and asserts on the input field, labels, timer
 * text, game state and the colours of the number buttons. xunit builds a new JobTests for each
 * test, so the constructor runs Launch every time; that clears every GameObject, builds scene 0
 * again and runs one frame. The tests must not run in parallel because they share Program's static
 * fields.
 */
using System.Linq;
using SCRİPTS;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scene is shared static state, so every test stays in this one class: xunit runs them one
// at a time.
public class JobTests
{
    public JobTests()
    {
        Program.Launch();
    }

    static void Play(params string[] lines)
    {
        lines.ToList().ForEach(Program.Play);
    }

    static Color Colour(int value)
    {
        // Value n is stored at index n - 1.
        return Program.numbers[value - 1].GetComponent<Image>().color;
    }

    [Fact]
    public void TypedNumberDropsNonDigitIsShownAndChosen()
    {
        Play("type 12a");
        Assert.Equal("12", Program.field.text);
        Assert.Equal("12", Program.girilen.text);
        Assert.Equal(12, Hesapla.instance.secilenSayi);
    }

    [Fact]
    public void StartCountsDownTheRound()
    {
        // The start line runs one frame itself, so 51 frames (1.02 s) have passed by the time of
        // the check.
        Play("start", "wait 1");
        Assert.Equal(GameType.Game, Hesapla.instance.GetGameType());
        Assert.Equal("Bitir", Program.label.text);
        Assert.Equal("8", Program.timer.text);
    }

    [Fact]
    public void TapColoursDivisorsGreenOthersRed()
    {
        Play("type 12", "start", "tap 4", "tap 5");
        Assert.Equal(Color.green, Colour(4));
        Assert.Equal(Color.red, Colour(5));
    }

    [Fact]
    public void TimeRunningOutShowsPanelThenEndsRound()
    {
        // Start's frame plus 460 frames is 9.22 s, still under the 10 s timer. The next wait of 50
        // frames goes past it.
        Play("start", "wait 9.2");
        Assert.True(Program.panel.activeSelf);
        Assert.Equal(GameType.Game, Hesapla.instance.GetGameType());
        Play("wait 1");
        Assert.Equal(GameType.Outro, Hesapla.instance.GetGameType());
        Assert.Equal("0", Program.timer.text);
    }

    [Fact]
    public void FinishEarlyReloadsAFreshIntro()
    {
        // The second start is pressed during the round, and the checks come after the 50 frames of
        // wait 1.
        Play("type 12", "start", "start", "wait 1");
        Assert.Equal(GameType.Intro, Hesapla.instance.GetGameType());
        Assert.Equal("Basla", Program.label.text);
        Assert.Equal("", Program.field.text);
        Assert.Equal("", Program.girilen.text);
        Assert.Equal("", Program.timer.text);
    }

    [Fact]
    public void EndPanelButtonRestarts()
    {
        // Eleven seconds is longer than the 10 s timer, so the panel is showing when restart is
        // sent, and the click really happens.
        Play("start", "wait 11", "restart");
        Assert.False(Program.panel.activeSelf);
        Assert.Equal(GameType.Intro, Hesapla.instance.GetGameType());
        Assert.Equal("", Program.timer.text);
    }

    [Fact]
    public void StartInOutroGoesBackToIntroWithFullTimer()
    {
        Play("start", "wait 11", "start");
        Assert.Equal(GameType.Intro, Hesapla.instance.GetGameType());
        Assert.Equal("Basla", Program.label.text);
        Play("start");
        Assert.Equal("9", Program.timer.text);
    }

    [Fact]
    public void EmptyFieldMakesEveryTapGreen()
    {
        // A bare "type" sets the field to the empty string.
        Play("type", "start", "tap 5", "tap 7");
        Assert.Equal(0, Hesapla.instance.secilenSayi);
        Assert.Equal(Color.green, Colour(5));
        Assert.Equal(Color.green, Colour(7));
    }

    [Fact]
    public void TapOutsideGameChangesNoColour()
    {
        // The first tap 4 comes before start and the last one after time has run out, so 4 stays
        // white; only the tap of 5 during the round colours a button.
        Play("type 12", "tap 4", "start", "tap 5", "wait 11", "tap 4");
        Assert.Equal(Color.white, Colour(4));
        Assert.Equal(Color.red, Colour(5));
    }
}
