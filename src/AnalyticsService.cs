/*
 * Sends Unity Analytics custom events: either a bare named event, or a score or fortune-wheel
 * prize sent under a single key.
 */
using System.Collections.Generic;
using UnityEngine.Analytics;

public static class AnalyticsService
{
    public static void ReportEvent(string eventName)
    {
        Analytics.CustomEvent(eventName);
    }

    public static void ReportScore(int score)
    {
        Analytics.CustomEvent("score", new Dictionary<string, object> { { "score", score } });
    }

    public static void ReportFortuneWheelPrize(int prize)
    {
        Analytics.CustomEvent("fortune_wheel_prize", new Dictionary<string, object> { { "prize", prize } });
    }
}
