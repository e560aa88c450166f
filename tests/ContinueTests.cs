/*
 * Checks the continue offer after a crash at level five, covering paying with coins, watching a
 * rewarded video, and the offline and too-few-coins cases. Each test drives the game with Play's
 * text commands and reads the results from Game's static state, Time.timeScale and the printed
 * log.
 */
using GetAds;
using UnityEngine;
using Xunit;

public class ContinueTests
{
    static void CrashAtLevelFive(int coins)
    {
        Play.Start(d => { d.completedTutorial = true; d.currentLevel = 5; d.coins = coins; });
        Play.Run("click UI/StartPanel/Play", "crash");
    }

    [Fact]
    public void PayingCoinsResumesTheRunAfterTheCountdownOnce()
    {
        // Paying leaves 30 of the 50 coins, and the game stays frozen at timeScale 0 through a
        // three-second countdown. A second crash after resuming goes straight to game over, so the
        // offer comes only once per run.
        CrashAtLevelFive(50);
        Play.Run("click UI/Continue/Pay");
        Assert.Equal(30, Game.coins);
        Assert.Equal(0f, Time.timeScale);
        Play.Run("wait 3");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Game.controller.active);
        Assert.False(Game.controller.player.dead);
        Play.Run("wait 5");
        Assert.True(Game.controller.active);
        Play.Run("crash");
        Assert.True(Game.UI.gameOverScreen.isVisible);
    }

    [Fact]
    public void TheVideoRewardReachesTheMenuThroughTheAdService()
    {
        CrashAtLevelFive(50);
        Assert.Contains("[Ads] rewarded video played: " + AdsService.CONTINUE_REWARD, Play.Log("click UI/Continue/Video"));
        Play.Run("wait 3");
        Assert.Equal(50, Game.coins);
        Assert.True(Game.controller.active);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void OfflineTheVideoAsksForTheInternetAndTooFewCoinsHidePaying()
    {
        // With only 10 coins the Pay button is not listed, and the video button moves to x 0.
        CrashAtLevelFive(10);
        Assert.DoesNotContain("button UI/Continue/Pay", Play.Run("look"));
        Assert.Equal(0f, Game.UI.continueMenu.watchVideoButton.image.rectTransform.anchoredPosition.x);
        string log = Play.Log("offline", "click UI/Continue/Video");
        Assert.Contains("Please check your internet connection!", log);
        Assert.DoesNotContain("[Ads]", log);
        Assert.True(Game.UI.continueMenu.isVisible);
        Play.Run("click UI/Continue/Cancel");
        Assert.True(Game.UI.gameOverScreen.isVisible);
    }
}
