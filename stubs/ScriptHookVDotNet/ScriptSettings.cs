// Stand-in for the game's script host API (not the real library): reading a script's INI settings file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace GTA
{
    /// <summary>
    /// The [Section] / key = value text of a settings file; lookups ignore case.
    /// </summary>
    public class ScriptSettings
    {
        private readonly Dictionary<string, Dictionary<string, string>> sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        private ScriptSettings()
        {
        }

        /// <summary>Reads the file; a missing file gives empty settings.</summary>
        public static ScriptSettings Load(string filename)
        {
            ScriptSettings settings = new ScriptSettings();
            if (!File.Exists(filename))
            {
                return settings;
            }
            Dictionary<string, string> section = settings.Section("");
            foreach (string rawLine in File.ReadAllLines(filename))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                {
                    continue;
                }
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = settings.Section(line.Substring(1, line.Length - 2).Trim());
                    continue;
                }
                int equals = line.IndexOf('=');
                if (equals > 0)
                {
                    section[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
            return settings;
        }

        /// <summary>The value of the key read as T (enums by name, Color as Color.ToString() wrote it, numbers in the current culture); defaultValue when missing or unreadable.</summary>
        public T GetValue<T>(string section, string name, T defaultValue)
        {
            Dictionary<string, string> keys;
            string text;
            if (!sections.TryGetValue(section, out keys) || !keys.TryGetValue(name, out text))
            {
                return defaultValue;
            }
            try
            {
                if (typeof(T).IsEnum)
                {
                    return (T)Enum.Parse(typeof(T), text, true);
                }
                if (typeof(T) == typeof(Color))
                {
                    return (T)(object)ParseColor(text);
                }
                return (T)Convert.ChangeType(text, typeof(T), CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        private Dictionary<string, string> Section(string name)
        {
            Dictionary<string, string> section;
            if (!sections.TryGetValue(name, out section))
            {
                section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                sections[name] = section;
            }
            return section;
        }

        /// <summary>"Color [Red]" or "Color [A=255, R=1, G=2, B=3]".</summary>
        private static Color ParseColor(string text)
        {
            if (!text.StartsWith("Color [") || !text.EndsWith("]"))
            {
                throw new FormatException(text);
            }
            string inner = text.Substring(7, text.Length - 8);
            if (!inner.Contains("="))
            {
                Color named = Color.FromName(inner);
                if (!named.IsKnownColor)
                {
                    throw new FormatException(text);
                }
                return named;
            }
            Dictionary<string, int> parts = new Dictionary<string, int>();
            foreach (string part in inner.Split(','))
            {
                string[] pair = part.Split('=');
                parts[pair[0].Trim()] = int.Parse(pair[1].Trim(), CultureInfo.InvariantCulture);
            }
            return Color.FromArgb(parts["A"], parts["R"], parts["G"], parts["B"]);
        }
    }
}
