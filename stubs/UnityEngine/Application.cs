// Stand-in for the Unity engine: the application, the log, random numbers, layers and saved
// preferences (kept in PlayerPrefs.txt in the working directory).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>
        /// In this stub Quit prints "Quit" and sets the flag that ends the player's command loop;
        /// Unity closes the application instead.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("Quit");
            Engine.quit = true;
        }

        /// <summary>
        /// This stub only prints the URL, whereas Unity opens it with the system's handler.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("Open URL: " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return generator.Next(minInclusive, maxExclusive);
        }

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }
    }

    public struct LayerMask
    {
        public static Dictionary<string, int> names = new Dictionary<string, int>();

        public static int NameToLayer(string layerName)
        {
            return names.TryGetValue(layerName, out int layer) ? layer : -1;
        }
    }

    public static class PlayerPrefs
    {
        const string File = "PlayerPrefs.txt";
        static Dictionary<string, object> values;

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    if (System.IO.File.Exists(File))
                    {
                        foreach (string[] parts in System.IO.File.ReadAllLines(File).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                        {
                            values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture) : (object)float.Parse(parts[2], CultureInfo.InvariantCulture);
                        }
                    }
                }
                return values;
            }
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            return Values.TryGetValue(key, out object value) && value is float f ? f : defaultValue;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Values[key] = value;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void DeleteAll()
        {
            Values.Clear();
        }

        public static void Save()
        {
            IEnumerable<string> lines = Values.Select(v => v.Key + "\t" + (v.Value is int ? "int" : "float") + "\t" + Convert.ToString(v.Value, CultureInfo.InvariantCulture));
            System.IO.File.WriteAllLines(File, lines);
        }

        internal static void Unload()
        {
            values = null;
        }
    }
}
