using System;
using System.Collections.Generic;
using System.IO;

namespace UPnPPW_UI
{
    /// <summary>
    /// Reads and writes a plain INI file ("[Section]" lines followed by "Key=Value" lines).
    /// Section and key names match without regard to case.
    /// </summary>
    internal class IniFileIO
    {
        public string[] GetSectionsList(string file)
        {
            List<string> sections = new List<string>();
            foreach (string line in ReadLines(file))
                if (IsSection(line))
                    sections.Add(SectionName(line));
            return sections.ToArray();
        }

        /// <summary>
        /// Returns the value of the key in the section, or "" when either is absent.
        /// </summary>
        public string GetKeyValue(string section, string key, string file)
        {
            List<string> lines = ReadLines(file);
            int index = FindKey(lines, section, key);
            return (index < 0) ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Sets the key in the section, adding the key, the section or the file as needed.
        /// </summary>
        public void WriteValue(string section, string key, string value, string file)
        {
            List<string> lines = ReadLines(file);
            int index = FindKey(lines, section, key);
            if (index >= 0)
                lines[index] = key + "=" + value;
            else
            {
                int sectionIndex = lines.FindIndex(line => IsSection(line) && SameName(SectionName(line), section));
                if (sectionIndex < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                else
                {
                    // The key goes at the end of its section.
                    int end = sectionIndex + 1;
                    while (end < lines.Count && !IsSection(lines[end]))
                        end++;
                    lines.Insert(end, key + "=" + value);
                }
            }
            File.WriteAllLines(file, lines.ToArray());
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                if (IsSection(lines[i]))
                    inSection = SameName(SectionName(lines[i]), section);
                else if (inSection && lines[i].IndexOf('=') > 0 && SameName(lines[i].Substring(0, lines[i].IndexOf('=')).Trim(), key))
                    return i;
            }
            return -1;
        }

        private static List<string> ReadLines(string file)
        {
            return File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : new List<string>();
        }

        private static bool IsSection(string line)
        {
            string trimmed = line.Trim();
            return trimmed.StartsWith("[") && trimmed.EndsWith("]");
        }

        private static string SectionName(string line)
        {
            string trimmed = line.Trim();
            return trimmed.Substring(1, trimmed.Length - 2).Trim();
        }

        private static bool SameName(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
