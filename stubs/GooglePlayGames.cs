// Stand-in for the Google Play Games sign-in service (GooglePlayGames): the local player signs in
// while the device is online; achievements and scores are kept and the UIs print them.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = Application.internetReachability != NetworkReachability.NotReachable;
                Debug.Log("[Google Play] sign-in " + (authenticated ? "succeeded" : "failed"));
                callback(authenticated);
            }
        }

        static PlayGamesPlatform s_instance;

        public static bool DebugLogEnabled;

        readonly LocalUser m_user = new LocalUser();
        readonly Dictionary<string, double> m_achievements = new Dictionary<string, double>();
        readonly Dictionary<string, long> m_scores = new Dictionary<string, long>();

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            // The configuration is ignored here, unlike the plugin, which builds its client from
            // it.
            s_instance = new PlayGamesPlatform();
        }

        public static PlayGamesPlatform Activate()
        {
            // Without InitializeInstance first, this stub activates null; the plugin makes a
            // default instance instead.
            Social.Active = s_instance;
            return s_instance;
        }

        public ILocalUser localUser { get { return m_user; } }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (m_user.authenticated)
            {
                double old;
                m_achievements.TryGetValue(achievementID, out old);
                m_achievements[achievementID] = Math.Max(old, progress);
            }
            callback(m_user.authenticated);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (m_user.authenticated)
            {
                long best;
                if (!m_scores.TryGetValue(board, out best) || score > best)
                    m_scores[board] = score;
            }
            callback(m_user.authenticated);
        }

        public void ShowAchievementsUI()
        {
            foreach (KeyValuePair<string, double> a in m_achievements)
                Debug.Log("[Google Play] achievement " + a.Key + ": " + a.Value + "%");
            Debug.Log("[Google Play] achievements shown: " + m_achievements.Count);
        }

        public void ShowLeaderboardUI()
        {
            foreach (KeyValuePair<string, long> s in m_scores)
                Debug.Log("[Google Play] leaderboard " + s.Key + ": " + s.Value);
            Debug.Log("[Google Play] leaderboards shown: " + m_scores.Count);
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public Builder EnableSavedGames()
            {
                // Ignored here, so the built configuration has no saved games, unlike the plugin's
                // builder.
                return this;
            }

            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }
}
