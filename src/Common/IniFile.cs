/*
 * Reads and writes single keys in a [Section] key=value text file, with no caching. Each call
 * loads all lines through ReadLines, and FindKey locates the key inside the named section.
 * GetString returns the key's value, while SetString edits the line list and rewrites the whole
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ObriRa.Common
{
    /// <summary>
    /// A Windows-style ini file ([Section], key=value), read afresh at each call.
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Gives the value of the key, or defaultValue when the file, the section or the key is missing.
        /// </summary>
        public string GetString(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            if (index < 0)
            {
                return defaultValue;
            }
            string line = lines[index];
            // The value is all the text after the first '=', trimmed, so "a = b=c" gives "b=c".
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Writes the value, adding the section, the key or the file when it is missing.
        /// </summary>
        public void SetString(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            string entry = key + "=" + value;
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                lines[index] = entry;
            }
            else
            {
                // This branch runs only when the key is absent; the header match ignores case and
                // surrounding spaces.
                int sectionIndex = lines.FindIndex(l => IsSection(l, section));
                if (sectionIndex < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(entry);
                }
                else
                {
                    // A new key goes right after the header, so it comes before the keys already
                    // in the section.
                    lines.Insert(sectionIndex + 1, entry);
                }
            }
            File.WriteAllLines(path, lines);
        }

        private List<string> ReadLines()
        {
            // A missing file reads as no lines, so GetString returns the default and SetString
            // creates the file.
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        private static bool IsSection(string line, string section)
        {
            return string.Equals(line.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase);
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                // Any line starting with '[' ends the current section, so only keys below the
                // matching header and before the next header count.
                if (line.StartsWith("["))
                {
                    inSection = IsSection(line, section);
                }
                else if (inSection && line.Contains("=")
                    && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // The first match wins, so a duplicate key further down is never read or
                    // changed.
                    return i;
                }
            }
            return -1;
        }
    }
}
