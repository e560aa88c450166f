/*
 * These tests check the first screen: the title, the daily reward panel and its timer, the camera
 * colour, and the endless mode label. They also check that the last-played time in a save still
 * reads correctly after the device culture changes, including a save written in the device's own
 * format. Culture is global, so it is restored afterwards.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartShowsTheIntroAndDailyRewardThenLoadsTheSave()
    {
        Play.Start();
        string look = Play.Run("look");
        Assert.Contains("UI/Title: TITLE", look);
        Assert.Contains("button UI/StartPanel/Play", look);
        Assert.Contains("button UI/MuteToggle", look);
        Assert.Contains("UI/DailyReward/Day1/dayText: DAY 1", look);
        Assert.Contains("UI/DailyReward/Day4/coinText: 80", look);
        Assert.Contains("button UI/DailyReward/Claim", look);
        Assert.Contains("UI/DailyReward/Coins: 10", look);
        Assert.Contains("camera background RGBA(0.160, 0.180, 0.300, 1.000)", look);

        // After a restart on the same day, Claim is gone and the timer shows 23 hours until the
        // next reward.
        Play.Restart();
        look = Play.Run("look");
        Assert.DoesNotContain("button UI/DailyReward/Claim", look);
        Assert.Contains("UI/DailyReward/Timer/Hours: 23", look);

        // The endless mode label appears on the start panel and is gone once play begins.
        Play.Start(d => d.endlessMode = true);
        Assert.Contains("UI/StartPanel/Mode: ENDLESS MODE", Play.Run("look"));
        Assert.DoesNotContain("MODE", Play.Run("click UI/StartPanel/Play", "look"));
    }

    [Fact]
    public void ASaveOutlivesAChangeOfTheDevicesLanguage()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        try
        {
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            Play.Start();
            // The save is written under en-US and read back under de-DE, and the timer must still
            // show 23.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            Play.Restart();
            Assert.Contains("UI/DailyReward/Timer/Hours: 23", Play.Run("look"));

            // A save from before the times were kept in one format holds the device's own.
            Play.Start(d => { d.dayPlayedInARow = 1; d.lastTimePlayed = DateTime.Now.AddHours(-1).ToString(); });
            // A last play one hour ago leaves 22 whole hours on the timer.
            Assert.Contains("UI/DailyReward/Timer/Hours: 22", Play.Run("look"));
        }
        finally
        {
            // CurrentCulture is process-wide, so it is reset even if an assertion fails.
            CultureInfo.CurrentCulture = culture;
        }
    }
}
