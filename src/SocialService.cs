/*
 * Wraps Unity's Social API. The first instance to wake signs in the local user. The static methods
 * report an achievement as 100 percent done and open the leaderboard and achievement screens.
 * Share passes the title, the message and a screenshot of the current screen to ShareAPI.
 */
using UnityEngine;
using Services.API;

public class SocialService : MonoBehaviour
{
    public static SocialService Instance;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            Social.localUser.Authenticate((bool success) => { });
        }
    }

    public static void UnlockAchievement(string achievementID)
    {
        Social.ReportProgress(achievementID, 100.0, (bool success) => { });
    }

    public static void ShowLeaderBoard()
    {
        Social.ShowLeaderboardUI();
    }

    public static void ShowAchievement()
    {
        Social.ShowAchievementsUI();
    }

    public void Share(string title, string message)
    {
        ShareAPI.ShareImage(title, message, ScreenCapture.CaptureScreenshotAsTexture());
    }
}
