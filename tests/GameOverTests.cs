using GetAds;
using System;
using UnityEngine;
using Xunit;

public class GameOverTests
{
    // Pays for anything: a test's own billing, which the stand-in's unpaid answer can't give.
    class PayingPurchaser : Purchaser
    {
        /// <summary>
        /// Every charge is reported as paid, so the purchase goes through.
        /// </summary>
        protected override bool Charge(Product product) { return true; }
    }

    /// <summary>
    /// The test's changes are applied after the tutorial is marked done, so a test can still
    /// override that flag.
    /// </summary>
    static void GameOver(Action<Game.UserData> save = null)
    {
        Play.Start(d => { d.completedTutorial = true; if (save != null) save(d); });
        Play.RunUntilCrash();
    }

    [Fact]
    public void TheModeButtonSwitchesTextsAndIsSaved()
    {
        GameOver();
        // In endless mode the texts read SCORE and BEST, and the Share button is not listed.
        string look = Play.Run("click UI/GameOver/Mode", "wait 1.5", "look");
        Assert.Contains("UI/GameOver/Mode/Text: ENDLESS MODE", look);
        Assert.Contains("UI/GameOver/Score: SCORE  0", look);
        Assert.Contains("UI/GameOver/EndlessScore: BEST   0", look);
        Assert.DoesNotContain("Buttons/Share", look);
        Assert.Contains("\"endlessMode\":true", Play.Saved());
        Assert.Contains("UI/GameOver/Mode/Text: LEVEL MODE", Play.Run("click UI/GameOver/Mode", "wait 1.5", "look"));
    }

    [Fact]
    public void MuteAndTheSettingsScreenAgree()
    {
        GameOver();
        // Mute set on the game over screen must show on the settings toggle and be saved, and
        // unmuting in settings must clear the game over toggle.
        Play.Run("click UI/GameOver/MuteToggle");
        Assert.True(Game.sound.layers[0].mute);
        Assert.True(Game.UI.settings.muteToggle.onGraphic.activeSelf);
        Assert.Contains("\"mute\":true", Play.Saved());

        Assert.Contains("button UI/Settings/MuteToggle", Play.Run("click UI/GameOver/Settings", "wait 1", "look"));
        Play.Run("click UI/Settings/MuteToggle");
        Assert.False(Game.sound.layers[0].mute);
        Assert.False(Game.UI.gameOverScreen.elements.muteToggle.onGraphic.activeSelf);
        Play.Run("click UI/Settings/Close", "wait 1");
        Assert.True(Game.UI.gameOverScreen.gameObject.activeSelf);
        Assert.False(Game.UI.settings.gameObject.activeSelf);
    }

    [Fact]
    public void ShareHandsOnTheScreenshotOrAsksForTheInternet()
    {
        GameOver();
        Assert.Contains("screenshot.png", Play.Log("click UI/GameOver/Buttons/Share"));
        Assert.Contains("Please check your internet connection!", Play.Log("offline", "click UI/GameOver/Buttons/Share"));
    }

    [Fact]
    public void TheGiftPaysOnceEverySixHours()
    {
        GameOver();
        Play.Run("click UI/GameOver/Gift", "wait 3");
        Assert.Equal(110, Game.coins);
        Assert.DoesNotContain("Gift", Play.Run("look"));
        // A restart and a second game over within six hours must not offer the gift again, so
        // coins stay at 110.
        Play.Restart();
        Play.RunUntilCrash();
        Assert.Equal(110, Game.coins);
        Assert.False(Game.UI.gameOverScreen.giftButton.gameObject.activeSelf);
    }

    [Fact]
    public void TheEarnVideoPaysThroughTheAdService()
    {
        GameOver();
        Play.Run("click UI/GameOver/Earn", "wait 3");
        Assert.Equal(110, Game.coins);
    }

    [Fact]
    public void RatingThanksThenRewardsAndHidesTheButtons()
    {
        GameOver();
        Assert.Contains("UI/Dialog/Message: Thank You!", Play.Run("click UI/GameOver/Buttons/RateUs", "wait 1", "look"));
        Play.Run("click UI/Dialog/Ok", "wait 3");
        Assert.Equal(110, Game.coins);
        Assert.True(Game.userData.rated);
        Assert.DoesNotContain("RateUs", Play.Run("look"));
    }

    [Fact]
    public void EveryFourthGameOverShowsAnInterstitial()
    {
        GameOver();
        // The counter is set to 0 so that counting starts with the next round, and only the fourth
        // crash may print the interstitial.
        AdsService.SharedInstance().intercount = 0;
        for (int i = 1; i <= 4; i++)
            Assert.Equal(i == 4, Play.Log("click UI/GameOver/Play", "crash").Contains("[Ads] interstitial shown"));
    }

    [Fact]
    public void AnEndlessRecordIsSavedAndPosted()
    {
        GameOver(d => { d.endlessMode = true; d.highscore = 5; });
        Play.Run("click UI/GameOver/Play");
        // The score is set directly to 7, above the saved best of 5, before the crash and the
        // declined continue offer.
        Game.score = 7;
        Play.Run("crash", "click UI/Continue/Cancel");
        Assert.Equal(7f, Game.userData.highscore);
        Assert.Contains("\"highscore\":7", Play.Saved());
        Assert.Contains(GPGSIds.leaderboard_endless_leaderboard + ": 7", Play.Log("click UI/GameOver/Buttons/Leaderboards"));
    }

    [Fact]
    public void RemovingAdsNeedsAPayment()
    {
        GameOver();
        Assert.Contains("[Ads] store busy indicator hidden", Play.Log("click UI/GameOver/Buttons/RemoveAds"));
        Assert.False(Game.userData.adsRemoved);

        // The scene is built on the same data folder without activating it, so the paying
        // purchaser, with the same products, can replace the Game component's private m_purchaser
        // first.
        Host.Load(Play.folder);
        GameObject scene = Scene.Build();
        Purchaser unpaid = Array.Find(Resources.FindObjectsOfTypeAll<GameObject>(), g => g.name == "Game").GetComponent<Purchaser>();
        PayingPurchaser paying = unpaid.gameObject.AddComponent<PayingPurchaser>();
        paying.products = unpaid.products;
        Scene.Set(unpaid.GetComponent<Game>(), "m_purchaser", paying);
        Host.Activate(scene);
        Play.RunUntilCrash();
        Play.Run("click UI/GameOver/Buttons/RemoveAds");
        Assert.True(Game.userData.adsRemoved);
        Assert.DoesNotContain("RemoveAds", Play.Run("look"));
    }
}
