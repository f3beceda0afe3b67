/*
 * Forwards an achievement ID and progress value to a native function linked into the app binary,
 * named by DllImport("__Internal").
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace Services.API
{
    public class AchievementAPI : MonoBehaviour
    {
        [DllImport("__Internal")]
        static extern void _UnlockAchievement(string achievementID, float progress);

        public static void UnlockAchievement(string achievementID, float progress)
        {
            _UnlockAchievement(achievementID, progress);
        }
    }
}
