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
            int index = findKey(lines, section, key);

            if (index < 0)
            {
                return "";
            }
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Replaces the key's line, or adds it at the end of the section, or adds the section at the
        /// end of the file.
        /// </summary>
        public void Write(string section, string key, string value)
        {
            List<string> lines = readLines();
            int index = findKey(lines, section, key);

            if (index >= 0)
            {
                lines[index] = key + "=" + value;
            }
            else
            {
                int sectionEnd = findSectionEnd(lines, section);
                if (sectionEnd < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                else
                {
                    lines.Insert(sectionEnd, key + "=" + value);
                }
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

        private static string sectionName(string line)
        {
            string text = line.Trim();
            if (text.StartsWith("[") && text.EndsWith("]"))
            {
                return text.Substring(1, text.Length - 2).Trim();
            }
            return null;
        }

        private static int findKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string name = sectionName(lines[i]);
                int equals = lines[i].IndexOf('=');
                if (name != null)
                {
                    inSection = String.Equals(name, section, StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection && equals > 0 && String.Equals(lines[i].Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the index after the section's last non-blank line, or -1 without the section.
        /// </summary>
        private static int findSectionEnd(List<string> lines, string section)
        {
            int end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string name = sectionName(lines[i]);
                if (name != null)
                {
                    if (end >= 0)
                    {
                        break;
                    }
                    if (String.Equals(name, section, StringComparison.OrdinalIgnoreCase))
                    {
                        end = i + 1;
                    }
                }
                else if (end >= 0 && lines[i].Trim() != "")
                {
                    end = i + 1;
                }
            }
            return end;
        }
    }
}
