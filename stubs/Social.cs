// Stand-in for Unity's Social API: it forwards to the active platform, which is a local one,
// signed out, until PlayGamesPlatform.Activate() sets another. No server: the best score of each
// leaderboard is kept for the whole run.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        public static Local Active = new Local();
        public static Local localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
    }
}

namespace UnityEngine.SocialPlatforms
{
    public class Local
    {
        internal static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        public bool authenticated;
        public Local localUser => this;

        /// <summary>Signs in a local player at once.</summary>
        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Engine.Show("signed in");
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (authenticated && (!scores.TryGetValue(board, out var best) || score > best)) scores[board] = score;
            callback(authenticated);
        }

        public void ShowLeaderboardUI() => Engine.Show("leaderboard" + string.Concat(scores.Select(s => " " + s.Key + ": " + s.Value)));
    }
}
