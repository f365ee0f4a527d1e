/*
 * Builds a UI scene, runs one frame and drives the UI controller's Show calls and HideAllUI,
 * reading which windows are shown and the texts they set. Timer, popup and scale checks count
 * frames at 0.02 s each to reach their times.
 */
using UnityEngine;
using Xunit;
using static Scenes;

// The engine's state is static: the tests run one at a time, each on its own scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class WindowTests
{
    [Fact]
    public void StartShowsMainMenuThenGamePlayAndWinShowTheirValues()
    {
        var scene = Ui();
        Engine.Frame();
        Assert.Equal("mainMenu, coinPopup", Shown(scene.Canvas));
        Assert.Equal("LEVEL " + LevelController.Instance.CurrentLevel, scene.Level.text);

        scene.Ui.ShowGamePlay();
        Assert.Equal(("3", "10", "0:07"), (scene.Caught.text, scene.Must.text, scene.Timer.text));

        LevelController.Instance.CurrentLevel = 5;
        // The win text shows one below CurrentLevel: 5 gives LEVEL 4 PASSED!.
        scene.Ui.ShowWinWindow();
        Assert.Equal("win, coinPopup", Shown(scene.Canvas));
        Assert.Equal("LEVEL 4 PASSED!", scene.Passed.text);
    }

    [Fact]
    public void EachShowLeavesOnlyItsWindowAndHideAllHidesTheCoinPopup()
    {
        var scene = Ui();
        Engine.Frame();
        scene.Ui.ShowShop();
        Assert.Equal("shop", Shown(scene.Canvas));
        scene.Ui.ShowGameOver();
        Assert.Equal("gameOver", Shown(scene.Canvas));
        scene.Ui.ShowSecondChanceWindow();
        Assert.Equal("secondChance", Shown(scene.Canvas));
        scene.Ui.ShowMainMenu();
        Assert.Equal("mainMenu, coinPopup", Shown(scene.Canvas));
        scene.Ui.ShowGamePlay();
        Assert.Equal("gamePlay", Shown(scene.Canvas));
        scene.Ui.ShowWinWindow();
        scene.Ui.HideAllUI();
        Assert.Equal("", Shown(scene.Canvas));
    }

    [Fact]
    public void TimerPadsOnlySingleDigits()
    {
        var scene = Ui();
        Engine.Frame();
        // Two digits already, so 42 reads 0:42 with no padding, while a single digit reads like
        // 0:07.
        scene.Game.TimerCurrentValue = 42;
        scene.Ui.UpdateGamePlayTimer();
        Assert.Equal("0:42", scene.Timer.text);
    }

    [Fact]
    public void PopupsHideThemselvesAfterTheirDelay()
    {
        var scene = Ui();
        Engine.Frame();
        scene.Ui.HideAllUI();
        scene.Ui.ShowCoinPopup();
        scene.Ui.ShowAnimalPopup(2);
        Assert.Equal("coinPopup, animalPopup", Shown(scene.Canvas));
        // Animal index 2 shows the Sheep sprite.
        Assert.Equal("Sheep", scene.Animal.sprite.name);
        // Still shown after 99 frames and gone on the 100th: a 2 s delay.
        Frames(99);
        Assert.Equal("coinPopup, animalPopup", Shown(scene.Canvas));
        Engine.Frame();
        Assert.Equal("", Shown(scene.Canvas));
    }

    [Fact]
    public void ScaleTimerGrowsTheTimerThenBringsItBackToOne()
    {
        var scene = Ui();
        Engine.Frame();
        scene.Ui.ScaleTimer();
        Frames(35);
        // After 35 frames, or 0.7 s, the timer has grown past 1.4.
        Assert.True(scene.Timer.transform.localScale.x > 1.4f);
        Frames(30);
        // Struct equality compares each float, so the scale must be back to exactly one.
        Assert.Equal(Vector3.one, scene.Timer.transform.localScale);
    }
}
