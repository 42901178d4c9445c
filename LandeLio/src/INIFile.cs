using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace LandeLio
{
    /// <summary>
    /// An INI file held in memory: [section] lines, key=value lines and // comment lines. Section
    /// and key names match regardless of case. A missing file, section or key, or a value that does
    /// not parse, gives the caller's default. Quotes around a whole value are taken off. SetValue
    /// changes only memory; Flush writes the whole file, creating it where missing.
    /// </summary>
    public class INIFile
    {
        /// <summary>
        /// Entries keep file order, and Flush writes them back in that order.
        /// </summary>
        private class Section
        {
            public string Name;
            public List<KeyValuePair<string, string>> Entries = new List<KeyValuePair<string, string>>();
        }

        private string fileName;
        private List<Section> sections = new List<Section>();

        public INIFile(string fileName)
        {
            this.fileName = fileName;
            // Without a file the object starts empty and every read gives its default until
            // SetValue.
            if (!File.Exists(fileName))
            {
                return;
            }

            Section current = null;
            foreach (string rawLine in File.ReadAllLines(fileName))
            {
                string line = rawLine.Trim();
                // Only // marks a comment. Blank and comment lines are not kept, so Flush leaves
                // them out.
                if (line.Length == 0 || line.StartsWith("//"))
                {
                    continue;
                }
                // A section name seen twice adds to the first section of that name, compared
                // regardless of case.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = FindSection(line.Substring(1, line.Length - 2).Trim(), true);
                    continue;
                }
                // Split at the first '=', so a value may hold further '=' signs.
                int equals = line.IndexOf('=');
                // Key lines before the first section header and lines without '=' are dropped and
                // not written back.
                if (current == null || equals < 0)
                {
                    continue;
                }
                string value = line.Substring(equals + 1).Trim();
                // Both ends must be quotes and the value at least two characters long. Flush
                // writes the value without quotes.
                if (value.Length >= 2 && value[0] == '\"' && value[value.Length - 1] == '\"')
                {
                    value = value.Substring(1, value.Length - 2);
                }
                // A repeated key is kept as a second entry; lookups and SetValue use only the
                // first.
                current.Entries.Add(new KeyValuePair<string, string>(line.Substring(0, equals).Trim(), value));
            }
        }

        public string GetValue(string section, string key, string defaultValue)
        {
            Section s = FindSection(section, false);
            if (s != null)
            {
                int i = FindEntry(s, key);
                if (i >= 0)
                {
                    return s.Entries[i].Value;
                }
            }
            return defaultValue;
        }

        public int GetValue(string section, string key, int defaultValue)
        {
            int value;
            // A missing key passes null, which TryParse rejects, so the default is returned.
            if (int.TryParse(GetValue(section, key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return defaultValue;
        }

        public bool GetValue(string section, string key, bool defaultValue)
        {
            string text = GetValue(section, key, null);
            bool value;
            // Accepts True and False in any case, as well as 1 and 0.
            if (bool.TryParse(text, out value))
            {
                return value;
            }
            if (text == "1")
            {
                return true;
            }
            if (text == "0")
            {
                return false;
            }
            return defaultValue;
        }

        public char GetValue(string section, string key, char defaultValue)
        {
            char value;
            // Only a value of exactly one character parses.
            if (char.TryParse(GetValue(section, key, null), out value))
            {
                return value;
            }
            return defaultValue;
        }

        public void SetValue(string section, string key, string value)
        {
            Section s = FindSection(section, true);
            int i = FindEntry(s, key);
            // A null value is stored as empty, so a later read returns an empty string rather than
            // the default.
            KeyValuePair<string, string> entry = new KeyValuePair<string, string>(key, value ?? "");
            if (i >= 0)
            {
                s.Entries[i] = entry;
            }
            else
            {
                s.Entries.Add(entry);
            }
        }

        public void SetValue(string section, string key, int value)
        {
            SetValue(section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void SetValue(string section, string key, bool value)
        {
            // Written as True or False, which the bool GetValue reads back.
            SetValue(section, key, value.ToString());
        }

        public void Flush()
        {
            StringBuilder text = new StringBuilder();
            foreach (Section s in sections)
            {
                // Sections go out in first-seen order with CRLF line endings and a blank line
                // after each, including sections with no entries.
                text.AppendFormat("[{0}]\r\n", s.Name);
                foreach (KeyValuePair<string, string> entry in s.Entries)
                {
                    text.AppendFormat("{0}={1}\r\n", entry.Key, entry.Value);
                }
                text.Append("\r\n");
            }
            File.WriteAllText(fileName, text.ToString());
        }

        private Section FindSection(string name, bool create)
        {
            foreach (Section s in sections)
            {
                // The stored name keeps the spelling of its first appearance.
                if (string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return s;
                }
            }
            if (!create)
            {
                return null;
            }
            Section added = new Section();
            added.Name = name;
            sections.Add(added);
            return added;
        }

        private static int FindEntry(Section s, string key)
        {
            for (int i = 0; i < s.Entries.Count; i++)
            {
                if (string.Equals(s.Entries[i].Key, key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
