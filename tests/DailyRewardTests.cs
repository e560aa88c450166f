/*
 * Checks the daily reward panel shown at start: paying a day only once, raising or resetting the
 * streak by how long ago the last play was, and the countdown to the next claim. Saves are written
 * before start through Play.Start, and Play.Restart reloads the same data folder to show what was
 * kept.
 */
using System;
using UnityEngine;
using Xunit;

public class DailyRewardTests
{
    static WeeklyReward Panel()
    {
        return Array.Find(Resources.FindObjectsOfTypeAll<GameObject>(), g => g.name == "DailyReward").GetComponent<WeeklyReward>();
    }

    [Fact]
    public void ClaimingPaysTheDayOnceAndSavesIt()
    {
        Play.Start();
        WeeklyReward panel = Panel();
        Play.Run("click UI/DailyReward/Claim");
        // This second claim, made straight after the click, must not pay again, so coins stay at
        // 30.
        panel.Claim();
        Play.Run("wait 3");
        Assert.Equal(30, Game.coins);
        string look = Play.Run("look");
        Assert.DoesNotContain("button UI/DailyReward/Claim", look);
        Assert.Contains("button UI/DailyReward/Close", look);

        Play.Run("click UI/DailyReward/Close", "wait 1");
        Assert.False(panel.gameObject.activeSelf);
        Play.Restart();
        Assert.Equal(30, Game.coins);
    }

    [Fact]
    public void TheNextDayPaysMoreAndAMissedDayStartsAgain()
    {
        // With a last play just over 24 hours ago and a streak of 1, the start raises the streak
        // to 2, and day two pays 50.
        Play.Start(d => { d.dayPlayedInARow = 1; d.lastTimePlayed = DateTime.Now.AddHours(-24).AddMinutes(-1).ToString(); });
        Assert.Equal(2, Game.userData.dayPlayedInARow);
        Play.Run("click UI/DailyReward/Claim", "wait 3");
        Assert.Equal(50, Game.coins);

        // Three days away resets the streak to 1, and the Claim button appears only after a short
        // wait, not right at start.
        Play.Start(d => { d.dayPlayedInARow = 3; d.lastTimePlayed = DateTime.Now.AddDays(-3).ToString(); });
        Assert.Equal(1, Game.userData.dayPlayedInARow);
        string look = Play.Run("look");
        Assert.Contains("UI/DailyReward/Day1/dayText: DAY 1", look);
        Assert.DoesNotContain("button UI/DailyReward/Claim", look);
        Assert.Contains("button UI/DailyReward/Claim", Play.Run("wait 1.1", "look"));

        // The week starts again only on the next day, not on each start of the seventh.
        Play.Start(d => { d.dayPlayedInARow = 7; d.lastTimePlayed = DateTime.Now.AddHours(-1).ToString(); });
        Play.Restart();
        Assert.DoesNotContain("button UI/DailyReward/Claim", Play.Run("look"));
    }

    [Fact]
    public void TheCountdownReachingZeroMakesTheDayClaimable()
    {
        // Ten seconds short of a day, the seconds text starts between 8 and 10, drops by about
        // three over three seconds, and the Claim button shows once the time runs out.
        Play.Start(d => { d.dayPlayedInARow = 1; d.lastTimePlayed = DateTime.Now.AddHours(-24).AddSeconds(10).ToString(); });
        WeeklyReward panel = Panel();
        int seconds = int.Parse(panel.secs.text);
        Assert.InRange(seconds, 8, 10);
        Play.Run("wait 3");
        Assert.InRange(int.Parse(panel.secs.text), seconds - 4, seconds - 2);
        Assert.False(panel.claimButton.activeSelf);
        Play.Run("wait 9");
        Assert.True(panel.claimButton.activeSelf);
    }
}
