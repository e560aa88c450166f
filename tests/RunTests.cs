/*
 * These tests drive the game through text commands passed to Play.Run, such as click, wait, crash,
 * background and look, and check the look dump, Time.timeScale, the sound layers and UI
 * visibility. Each test begins with Play.Start, sometimes with a lambda that changes the starting
 * save. Between them they cover the intro and tutorial path to game over, music on a quick replay,
 * the timed continue offer, and pausing by button or by going to the background.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class RunTests
{
    [Fact]
    public void ARunGoesFromTheIntroThroughTheTutorialToTheGameOverScreen()
    {
        Play.Start();
        Assert.Contains("button UI/Tutorial/Play", Play.Run("click UI/StartPanel/Play", "look"));
        string look = Play.Run("click UI/Tutorial/Play", "wait 1", "look");
        Assert.Contains("UI/Tries: TRIES 1", look);
        Assert.Contains("button UI/PlayScreen/Pause", look);
        Assert.DoesNotContain("UI/Title", look);
        Assert.DoesNotContain("UI/MuteToggle", look);

        // At level 1 a crash leads straight to the game over screen, with no continue offer in
        // between.
        look = Play.Run("crash", "wait 1", "look");
        Assert.Contains("UI/GameOver/Score: LEVEL   1", look);
        Assert.Contains("UI/GameOver/Tries: TRIES 1", look);
        Assert.Contains("UI/GameOver/Coins: 10", look);
        // Reaching game over is expected to write screenshot.png into the run's folder.
        Assert.True(File.Exists(Path.Combine(Play.folder, "screenshot.png")));
        // A second crash while the game over screen is showing must not count another game, so
        // gamesPlayed is still expected to be 1.
        Play.Run("crash");
        Assert.Equal(1, Game.userData.gamesPlayed);

        // Replaying from game over raises tries to 2 and turns the controller back on.
        Assert.Contains("UI/Tries: TRIES 2", Play.Run("click UI/GameOver/Play", "look"));
        Assert.True(Game.controller.active);
    }

    [Fact]
    public void AQuickReplayKeepsTheMusicAndSlideSound()
    {
        Play.Start(d => d.completedTutorial = true);
        Play.Run("click UI/StartPanel/Play", "crash", "wait 2", "click UI/GameOver/Play", "wait 6");
        // Only layers 1 and 2 are checked here. Layer 0 is the one that the pause test expects to
        // be muted.
        for (int i = 1; i <= 2; i++)
        {
            Assert.True(Game.sound.layers[i].isPlaying);
            Assert.Equal(1f, Game.sound.layers[i].volume);
        }
    }

    [Fact]
    public void TheContinueOfferComesFromLevelFourOnAndGivesUpByItself()
    {
        // Level 5 lies inside the range the test name gives, which starts at level four.
        Play.Start(d => { d.completedTutorial = true; d.currentLevel = 5; });
        Play.Run("click UI/StartPanel/Play", "crash");
        Assert.True(Game.UI.continueMenu.isVisible);
        Assert.False(Game.UI.gameOverScreen.isVisible);
        // After four seconds with no input the offer closes itself and game over takes its place.
        Play.Run("wait 4");
        Assert.True(Game.UI.gameOverScreen.isVisible);
        Assert.False(Game.UI.continueMenu.gameObject.activeSelf);
    }

    [Fact]
    public void PauseStopsTheRunAndResumeGoesOn()
    {
        Play.Start(d => d.completedTutorial = true);
        Play.Run("click UI/StartPanel/Play", "click UI/PlayScreen/Pause");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Game.sound.layers[0].mute);
        Play.Run("click UI/PlayScreen/Pause");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Game.sound.layers[0].mute);

        // Going to the background pauses the run just as the button does.
        Play.Run("background");
        Assert.Equal(0f, Time.timeScale);
        // Once the run has crashed, going to the background leaves the time scale at 1 and the
        // game over screen stays visible.
        Play.Run("foreground", "click UI/PlayScreen/Pause", "crash", "background");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Game.UI.gameOverScreen.isVisible);
    }
}
