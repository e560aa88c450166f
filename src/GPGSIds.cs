/*
 * Static holder of compile-time string constants, keyed by achievement and leaderboard names.
 * Because they are const, each value is copied into the code that reads it when that code
 * compiles. A changed value therefore takes effect only after every user is recompiled. The class
 * cannot be instantiated and keeps no state.
 */
using UnityEngine;

public static class GPGSIds
{
	public const string  achievement_attempt_50 = "YOUR_ACHIEVEMENT_ATTEMPT_50_ID";
	public const string  achievement_level_150 = "YOUR_ACHIEVEMENT_LEVEL_150_ID";
	public const string  leaderboard_level_leaderboard = "YOUR_LEVEL_LEADERBOARD_ID";
	public const string  achievement_attempt_500 = "YOUR_ACHIEVEMENT_ATTEMPT_500_ID";
	public const string  achievement_attempt_5000 = "YOUR_ACHIEVEMENT_ATTEMPT_5000_ID";
	public const string  achievement_level_25 = "YOUR_ACHIEVEMENT_LEVEL_25_ID";
	public const string  achievement_level_10 = "YOUR_ACHIEVEMENT_LEVEL_10_ID";
	public const string  achievement_attempt_100 = "YOUR_ACHIEVEMENT_ATTEMPT_100_ID";
	public const string  leaderboard_endless_leaderboard = "YOUR_ENDLESS_LEADERBOARD_ID";
	public const string  achievement_level_75 = "YOUR_ACHIEVEMENT_LEVEL_75_ID";
	public const string  achievement_attempt_250 = "YOUR_ACHIEVEMENT_ATTEMPT_250_ID";
	public const string  achievement_attempt_1000 = "YOUR_ACHIEVEMENT_ATTEMPT_1000_ID";
	public const string  achievement_level_50 = "YOUR_ACHIEVEMENT_LEVEL_50_ID";
	public const string  achievement_level_100 = "YOUR_ACHIEVEMENT_LEVEL_100_ID";
}
