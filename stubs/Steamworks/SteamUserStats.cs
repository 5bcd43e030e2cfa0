// Stand-in for the Steam client API: achievements are marked and stored here, and each one is
// printed the first time it is stored. No Steam client is reached.
using System;
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamUserStats
    {
        static HashSet<string> marked = new HashSet<string>();
        static HashSet<string> stored = new HashSet<string>();

        public static bool SetAchievement(string pchName)
        {
            marked.Add(pchName);
            return true;
        }

        public static bool StoreStats()
        {
            foreach (string name in marked)
            {
                if (stored.Add(name))
                {
                    Console.WriteLine("Steam achievement stored: " + name);
                }
            }
            return true;
        }

        internal static void Reset()
        {
            marked.Clear();
            stored.Clear();
        }
    }
}
