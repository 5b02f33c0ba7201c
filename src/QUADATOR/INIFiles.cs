using System;
using System.Collections.Generic;
using System.IO;

namespace QUADATOR
{
    /// <summary>
    /// Reads and writes "key=value" lines under "[section]" headers in the settings file beside the
    /// exe. Section and key names are matched without regard to case.
    /// </summary>
    public class INIFiles
    {
        private string path;

        public INIFiles()
        {
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QUADATOR.ini");
        }

        /// <summary>
        /// Returns the value of the key in the section, or "" when the file, the section or the key
        /// is missing.
        /// </summary>
        public string Read(string section, string key)
        {
            List<string> lines = readLines();
            int sectionLine;
            int index = findKey(lines, section, key, out sectionLine);

            if (index < 0)
            {
                return "";
            }
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Replaces the key's line, or adds it under the section's header, or adds the section at
        /// the end of the file.
        /// </summary>
        public void Write(string section, string key, string value)
        {
            List<string> lines = readLines();
            int sectionLine;
            int index = findKey(lines, section, key, out sectionLine);

            if (index >= 0)
            {
                lines[index] = key + "=" + value;
            }
            else if (sectionLine >= 0)
            {
                lines.Insert(sectionLine + 1, key + "=" + value);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        private List<string> readLines()
        {
            if (!File.Exists(path))
            {
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(path));
        }

        /// <summary>
        /// Returns the index of the key's line in the section, or -1; sectionLine is the index of
        /// the section's header, or -1 without the section.
        /// </summary>
        private static int findKey(List<string> lines, string section, string key, out int sectionLine)
        {
            bool inSection = false;
            sectionLine = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                int equals = text.IndexOf('=');
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    inSection = String.Equals(text.Substring(1, text.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection && sectionLine < 0)
                    {
                        sectionLine = i;
                    }
                }
                else if (inSection && equals > 0 && String.Equals(text.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
