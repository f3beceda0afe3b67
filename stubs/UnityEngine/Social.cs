// Stand-in for Unity's Social API (the platform's game services: sign-in, leaderboards,
// achievements) and for Unity Analytics' custom events. Scores and progress are kept for the
// process and printed; the leaderboard and achievements screens print what was reported.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public class LocalUser
    {
        public string userName { get; internal set; }

        /// <summary>The local user signs in at once.</summary>
        public void Authenticate(Action<bool> callback)
        {
            // Sign-in always succeeds here, with the fixed name "Player", and the callback runs at
            // once. In Unity the result and its timing depend on the platform's service.
            userName = "Player";
            Printer.Print("Social: signed in as " + userName);
            callback?.Invoke(true);
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        private static LocalUser user = new LocalUser();
        private static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        private static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

        public static LocalUser localUser { get { return user; } }

        /// <summary>The board keeps the best score reported to it.</summary>
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            long best;
            if (!scores.TryGetValue(board, out best) || score > best) scores[board] = score;
            Printer.Print("Social: score " + score + " reported to " + board + " (best " + scores[board] + ")");
            callback?.Invoke(true);
        }

        public static void ReportProgress(string achievementId, double progress, Action<bool> callback)
        {
            achievements[achievementId] = progress;
            Printer.Print("Social: achievement " + achievementId + " at " + Percent(progress));
            callback?.Invoke(true);
        }

        public static void ShowLeaderboardUI()
        {
            Printer.Print("Social: leaderboards: " + (scores.Count == 0 ? "no scores"
                : string.Join(", ", scores.Select(s => s.Key + " " + s.Value))));
        }

        public static void ShowAchievementsUI()
        {
            Printer.Print("Social: achievements: " + (achievements.Count == 0 ? "none"
                : string.Join(", ", achievements.Select(a => a.Key + " " + Percent(a.Value)))));
        }

        private static string Percent(double progress) { return progress.ToString(CultureInfo.InvariantCulture) + "%"; }

        internal static void Reset()
        {
            user = new LocalUser();
            scores.Clear();
            achievements.Clear();
        }
    }
}

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok }

    public static class Analytics
    {
        /// <summary>
        /// This always answers Ok and only prints the event. Unity's Analytics.CustomEvent can also
        /// return other AnalyticsResult values, such as NotInitialized.
        /// </summary>
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData = null)
        {
            string data = eventData == null || eventData.Count == 0 ? ""
                : " {" + string.Join(", ", eventData.Select(d => d.Key + "=" + Convert.ToString(d.Value, CultureInfo.InvariantCulture))) + "}";
            Printer.Print("Analytics: " + customEventName + data);
            return AnalyticsResult.Ok;
        }
    }
}
