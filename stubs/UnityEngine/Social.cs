// Stand-in for Unity's Social API (UnityEngine.Social and UnityEngine.SocialPlatforms): only the
// members LBManager calls. Calls go to the active platform; before one is set, localUser is a
// user who is not signed in.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        static readonly ILocalUser s_NoUser = new NotSignedInUser();

        // Set by the platform's Activate; setting null goes back to no platform.
        public static ISocialPlatform Active { get; set; }

        public static ILocalUser localUser
        {
            get { return Active != null ? Active.localUser : s_NoUser; }
        }

        public static ILeaderboard CreateLeaderboard()
        {
            return Active.CreateLeaderboard();
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }

        public static void LoadScores(string leaderboardID, Action<IScore[]> callback)
        {
            Active.LoadScores(leaderboardID, callback);
        }

        // The user before any platform is active: never signed in.
        class NotSignedInUser : ILocalUser
        {
            public string id { get { return ""; } }
            public bool authenticated { get { return false; } }
            public void Authenticate(Action<bool> callback) { callback(false); }
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        ILeaderboard CreateLeaderboard();
        void ReportScore(long score, string board, Action<bool> callback);
        void LoadScores(string leaderboardID, Action<IScore[]> callback);
    }

    public interface ILocalUser
    {
        string id { get; }
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IScore
    {
        string userID { get; }
        string formattedValue { get; }
    }

    public interface ILeaderboard
    {
        string id { get; set; }
    }
}
