// Stand-in for the Unity engine: PlayerPrefs, kept in PlayerPrefs.txt in the working folder.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, object> values;

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
                    {
                        string[] parts = line.Split('\t');
                        values[parts[1]] = parts[0] == "int" ? int.Parse(parts[2]) : (object)float.Parse(parts[2], CultureInfo.InvariantCulture);
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static float GetFloat(string key)
        {
            return Values.TryGetValue(key, out object value) && value is float number ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Set(string key, object value)
        {
            Values[key] = value;
            // Each change goes to the file at once, where Unity writes on quit or on Save.
            Save();
        }

        static void Save()
        {
            File.WriteAllLines(file, values.Select(pair => (pair.Value is int ? "int\t" : "float\t") + pair.Key + "\t" + string.Format(CultureInfo.InvariantCulture, "{0:R}", pair.Value)));
        }
    }
}
