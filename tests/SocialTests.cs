/*
 * These tests cover the social features reached from the game over screen. The Facebook and
 * Twitter buttons open their pages and pay a one-time coin reward. Achievements and the
 * leaderboard are reported by thresholds and shown through logged output. Google Play sign-in
 * raises success or failure events depending on network reachability.
 */
using GetAds;
using UnityEngine;
using Xunit;

public class SocialTests
{
    [Fact]
    public void TheFacebookRewardIsPaidOnceAndSaved()
    {
        Play.Start(d => d.completedTutorial = true);
        Play.RunUntilCrash();
        // Play.Log returns the log written while the given commands run, and clicking Facebook
        // logs the opened page URL.
        Assert.Contains("Opening URL: " + Game.instance.faceBookPage, Play.Log("click UI/GameOver/Social/Facebook"));
        Assert.Contains("UI/Dialog/Message: Thank you", Play.Run("wait 1", "look"));
        Assert.Equal(110, Game.coins);
        // The liked flag is written into the saved JSON, so the button stays hidden after a
        // restart.
        Assert.Contains("\"likedOnFacebook\":true", Play.Saved());
        Assert.DoesNotContain("Facebook", Play.Run("look"));
        Play.Restart();
        Play.RunUntilCrash();
        Assert.DoesNotContain("Facebook", Play.Run("look"));
    }

    [Fact]
    public void TwitterIsFollowedOnceWithOneGiftWhereTheAdServerAllowsIt()
    {
        // autoPopup is set on the shared ad service instance, so the finally block turns it back
        // off to keep it from leaking into other tests.
        AdHTTPService.SharedInstance().autoPopup = true;
        try
        {
            Play.Start(d => d.completedTutorial = true);
            Play.RunUntilCrash();
            Play.Run("click UI/GameOver/Social/Twitter", "wait 3");
            // A second click still opens the page, but coins remain 110, so the gift is paid only
            // once.
            Assert.Contains("Opening URL: " + Game.instance.twitterPage, Play.Log("click UI/GameOver/Social/Twitter", "wait 3"));
            Assert.True(Game.userData.followedOnTwitter);
            Assert.Equal(110, Game.coins);
        }
        finally
        {
            AdHTTPService.SharedInstance().autoPopup = false;
        }
    }

    [Fact]
    public void AchievementsFollowTheThresholds()
    {
        Play.Start();
        // 49 attempts is below the first threshold and shows no achievement, while 50 reaches it.
        Game.achievementManager.ReportAttempts(49);
        Assert.Contains("achievements shown: 0", Play.Log("click UI/StartPanel/Play", "click UI/Tutorial/Play", "crash", "click UI/GameOver/Achievements"));
        Game.achievementManager.ReportAttempts(50);
        Assert.Contains("achievements shown: 1", Play.Log("click UI/GameOver/Achievements"));
        // Setting level 25 and then calling IncrementLevel completes both the level 10 and level
        // 25 achievements, for 3 shown in all, and the leaderboard receives 25.
        Game.userData.currentLevel = 25;
        Game.IncrementLevel();
        string log = Play.Log("click UI/GameOver/Achievements", "click UI/GameOver/Buttons/Leaderboards");
        Assert.Contains(GPGSIds.achievement_level_10 + ": 100%", log);
        Assert.Contains(GPGSIds.achievement_level_25 + ": 100%", log);
        Assert.Contains("achievements shown: 3", log);
        Assert.Contains(GPGSIds.leaderboard_level_leaderboard + ": 25", log);
    }

    [Fact]
    public void SignInRaisesItsEventAndTheButtonsSignInFirst()
    {
        int succeeded = 0, failed = 0;
        string folder = Play.NewFolder();
        Host.Load(folder);
        GooglePlayServices.onSuccessfullyLoggedIn += () => succeeded++;
        GooglePlayServices.onLoginFailed += () => failed++;
        // With no network, activation fails to sign in and raises onLoginFailed once.
        Application.internetReachability = NetworkReachability.NotReachable;
        Host.Activate(Scene.Build());
        Assert.Equal(0, succeeded);
        Assert.Equal(1, failed);
        Assert.False(GooglePlayServices.isLoggedIn);

        Play.Run("online");
        // Once online, opening the achievement UI signs in first.
        GooglePlayServices.ShowAchievementUI();
        Assert.True(GooglePlayServices.isLoggedIn);

        // Reloading the same folder and activating again, now online, signs in at start and raises
        // the success event once.
        Host.Load(folder);
        GooglePlayServices.onSuccessfullyLoggedIn += () => succeeded++;
        Host.Activate(Scene.Build());
        Assert.Equal(1, succeeded);
    }
}
