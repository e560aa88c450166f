/*
 * Matches attempt counts and level numbers against fixed thresholds and reports each one reached
 * as 100% complete through Social. It also posts level and endless scores to two leaderboards, and
 * every report ends in OnReported, which logs a failure.
 */
using UnityEngine;

/// <summary>
/// Reports the attempt and level achievements and the two leaderboards through Social.
/// </summary>
public class AchievementManager : MonoBehaviour
{
    /// <summary>
    /// Each threshold pairs by index with the ID at the same position, so the two arrays must stay
    /// the same length.
    /// </summary>
    static readonly int[] m_attempts = { 50, 100, 250, 500, 1000, 5000 };
    static readonly string[] m_attemptIds =
    {
        GPGSIds.achievement_attempt_50, GPGSIds.achievement_attempt_100, GPGSIds.achievement_attempt_250,
        GPGSIds.achievement_attempt_500, GPGSIds.achievement_attempt_1000, GPGSIds.achievement_attempt_5000
    };
    static readonly int[] m_levels = { 10, 25, 50, 75, 100, 150 };
    static readonly string[] m_levelIds =
    {
        GPGSIds.achievement_level_10, GPGSIds.achievement_level_25, GPGSIds.achievement_level_50,
        GPGSIds.achievement_level_75, GPGSIds.achievement_level_100, GPGSIds.achievement_level_150
    };

    public void ReportAttempts(int count)
    {
        Unlock(count, m_attempts, m_attemptIds);
    }

    public void ReportLevel(int level)
    {
        Unlock(level, m_levels, m_levelIds);
        Social.ReportScore(level, GPGSIds.leaderboard_level_leaderboard, OnReported);
    }

    public void ReportEndlessScore(int score)
    {
        Social.ReportScore(score, GPGSIds.leaderboard_endless_leaderboard, OnReported);
    }

    static void Unlock(int value, int[] steps, string[] ids)
    {
        // Every threshold reached is reported again on every call, not only newly crossed ones.
        // Level 60, for example, reports 10, 25 and 50.
        for (int i = 0; i < steps.Length; i++)
            if (value >= steps[i])
                Social.ReportProgress(ids[i], 100.0, OnReported);
    }

    static void OnReported(bool success)
    {
        if (!success)
            Debug.Log("Report failed: not signed in");
    }
}
