// Stand-in for the Google Play Games plug-in's platform (sign-in and leaderboards).
// One local player who always signs in; each board keeps its best score in memory, and scores
// load at once; the leaderboard UI is a printed line.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform s_Instance;

        readonly LocalPlayer m_User = new LocalPlayer();
        readonly Dictionary<string, long> m_dicBestScore = new Dictionary<string, long>();

        public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration config)
        {
            s_Instance = new PlayGamesPlatform();
        }

        // Makes the platform Social.Active.
        public static void Activate()
        {
            Social.Active = s_Instance;
        }

        public ILocalUser localUser { get { return m_User; } }

        public ILeaderboard CreateLeaderboard()
        {
            return new Leaderboard();
        }

        // Keeps the board's best score.
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            long best;
            if (!m_dicBestScore.TryGetValue(board, out best) || score > best)
                m_dicBestScore[board] = score;
            callback(true);
        }

        // Answers at once with the local player's best score, or no scores.
        public void LoadScores(string leaderboardID, Action<IScore[]> callback)
        {
            long best;
            if (m_dicBestScore.TryGetValue(leaderboardID, out best))
                callback(new IScore[] { new Score(m_User.id, best) });
            else
                callback(new IScore[0]);
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            long best;
            if (m_dicBestScore.TryGetValue(leaderboardId, out best))
                Debug.Log("[PlayGames] leaderboard " + leaderboardId + ": 1. " + m_User.id + " " + best);
            else
                Debug.Log("[PlayGames] leaderboard " + leaderboardId + ": no scores");
        }

        class LocalPlayer : ILocalUser
        {
            bool m_bAuthenticated;
            public string id { get { return "local_player"; } }
            public bool authenticated { get { return m_bAuthenticated; } }
            public void Authenticate(Action<bool> callback)
            {
                m_bAuthenticated = true;
                callback(true);
            }
        }

        class Score : IScore
        {
            readonly long m_nValue;
            public Score(string userID, long value) { this.userID = userID; m_nValue = value; }
            public string userID { get; private set; }
            public string formattedValue { get { return m_nValue.ToString(); } }
        }

        class Leaderboard : ILeaderboard
        {
            public string id { get; set; }
        }
    }
}
