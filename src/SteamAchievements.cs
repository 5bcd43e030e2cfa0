/*
 * Every frame, this reads eight float keys from PlayerPrefs and unlocks the matching Steam
 * achievement for each key that is nonzero, then calls StoreStats to send the changes.
 */
using UnityEngine;

public class SteamAchievements : MonoBehaviour
{
    private void Update ()
    {
        // GetFloat returns 0 for a key that was never saved, so a missing key leaves its
        // achievement untouched. Any nonzero value, negative included, unlocks it.
        if (PlayerPrefs.GetFloat("achievement_1000") != 0)
        {
            Steamworks.SteamUserStats.SetAchievement("ACHIEVEMENT_1000");
        }

        if (PlayerPrefs.GetFloat("achievement_5000") != 0)
        {
            Steamworks.SteamUserStats.SetAchievement("ACHIEVEMENT_5000");
        }

        if (PlayerPrefs.GetFloat("achievement_10000") != 0)
        {
            Steamworks.SteamUserStats.SetAchievement("ACHIEVEMENT_10000");
        }

        if (PlayerPrefs.GetFloat("achievement_25000") != 0)
        {
            Steamworks.SteamUserStats.SetAchievement("ACHIEVEMENT_25000");
        }

        if (PlayerPrefs.GetFloat("achievement_50000") != 0)
        {
            Steamworks.SteamUserStats.SetAchievement("ACHIEVEMENT_50000");
        }

        if (PlayerPrefs.GetFloat("achievement_100000") != 0)
        {
            Steamworks.SteamUserStats.SetAchievement("ACHIEVEMENT_100000");
        }

        if (PlayerPrefs.GetFloat("achievement_200000") != 0)
        {
            Steamworks.SteamUserStats.SetAchievement("ACHIEVEMENT_200000");
        }

        if (PlayerPrefs.GetFloat("achievement_0") != 0)
        {
            Steamworks.SteamUserStats.SetAchievement("ACHIEVEMENT_0");
        }

        // This runs every frame, even when no key is set.
        Steamworks.SteamUserStats.StoreStats();
    }
}
