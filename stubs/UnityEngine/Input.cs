// Stand-in for the Unity engine: input and time. The player sets the input before each frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        /// <summary>
        /// This stub defines only Escape; Unity's KeyCode has many more keys.
        /// </summary>
        Escape = 27
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static HashSet<string> down = new HashSet<string>();
        public static HashSet<string> up = new HashSet<string>();
        public static HashSet<string> buttons = new HashSet<string>();

        public static bool GetMouseButtonDown(int button)
        {
            return down.Contains("mouse" + button);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return up.Contains("mouse" + button);
        }

        public static bool GetKeyDown(string name)
        {
            return down.Contains(name);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key.ToString().ToLowerInvariant());
        }

        public static bool GetButton(string buttonName)
        {
            return buttons.Contains(buttonName);
        }

        public static void Clear()
        {
            down.Clear();
            up.Clear();
            buttons.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
