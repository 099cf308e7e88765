// Stands in for Unity's engine: saved settings. Each key keeps an int or a float; Save writes them
// to a plain file in the working folder, which the next run reads.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, object> saved;

        static Dictionary<string, object> Values => saved ??= Load();

        static Dictionary<string, object> Load()
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            if (File.Exists(FileName))
                foreach (string[] line in File.ReadAllLines(FileName).Select(l => l.Split('\t')))
                    values[line[1]] = line[0] == "int"
                        ? int.Parse(line[2], CultureInfo.InvariantCulture)
                        : (object)float.Parse(line[2], CultureInfo.InvariantCulture);
            return values;
        }

        /// <summary>The int saved under key, or defaultValue where none is (a float does not count).</summary>
        public static int GetInt(string key, int defaultValue = 0) =>
            Values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0) =>
            Values.TryGetValue(key, out object value) && value is float f ? f : defaultValue;

        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;

        public static void Save() => File.WriteAllLines(FileName, Values.Select(v =>
            (v.Value is int ? "int" : "float") + "\t" + v.Key + "\t" + ((System.IFormattable)v.Value).ToString(null, CultureInfo.InvariantCulture)));

        public static void DeleteAll()
        {
            Values.Clear();
            File.Delete(FileName);
        }
    }
}
