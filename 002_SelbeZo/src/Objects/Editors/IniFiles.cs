namespace SelbeZo.Objects.Editors
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Reads and writes Windows-style INI files: "[Section]" headers, "key=value" lines, and ";"
    /// comments that are kept as they are. Sections and keys compare without case. Every call
    /// reads the file again and every change is written at once, so an instance and the static
    /// helpers can work on the same file one after the other. A missing file reads as empty.
    /// </summary>
    public class IniFiles
    {
        private readonly string fileName;

        public IniFiles(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// A missing key, or a key with an empty value, gives Default.
        /// </summary>
        public string ReadString(string Section, string Ident, string Default)
        {
            string value = FindValue(ReadLines(this.fileName), Section, Ident);
            if (string.IsNullOrEmpty(value))
            {
                return Default;
            }
            return value;
        }

        /// <summary>
        /// Clears Idents and fills it with the section's keys in file order.
        /// </summary>
        public void ReadSection(string Section, StringCollection Idents)
        {
            Idents.Clear();
            List<string> lines = ReadLines(this.fileName);
            int start = FindSection(lines, Section);
            if (start < 0)
            {
                return;
            }
            int end = SectionEnd(lines, start);
            for (int i = start + 1; i < end; i++)
            {
                string key = KeyOf(lines[i]);
                if (key != null)
                {
                    Idents.Add(key);
                }
            }
        }

        /// <summary>
        /// Removes the section header and every line up to the next section.
        /// </summary>
        public void EraseSection(string Section)
        {
            List<string> lines = ReadLines(this.fileName);
            int start = FindSection(lines, Section);
            if (start < 0)
            {
                return;
            }
            lines.RemoveRange(start, SectionEnd(lines, start) - start);
            WriteLines(this.fileName, lines);
        }

        /// <summary>
        /// Sets key=value in the section, as kernel32's function of that name does: an existing
        /// key is replaced in place, a new key goes after the section's last key, and a new section
        /// goes at the end of the file. The file is created, but not its folder. Returns false when
        /// the file cannot be written.
        /// </summary>
        public static bool WritePrivateProfileString(string section, string key, string value, string file)
        {
            try
            {
                List<string> lines = ReadLines(file);
                string line = key + "=" + value;
                int start = FindSection(lines, section);
                if (start < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(line);
                }
                else
                {
                    int end = SectionEnd(lines, start);
                    int found = -1;
                    int last = start;
                    for (int i = start + 1; i < end; i++)
                    {
                        string k = KeyOf(lines[i]);
                        if (k != null)
                        {
                            last = i;
                            if (found < 0 && string.Equals(k, key, StringComparison.OrdinalIgnoreCase))
                            {
                                found = i;
                            }
                        }
                    }
                    if (found >= 0)
                    {
                        lines[found] = line;
                    }
                    else
                    {
                        lines.Insert(last + 1, line);
                    }
                }
                WriteLines(file, lines);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// Like kernel32's function of that name: a missing or empty value gives def; otherwise an
        /// optional sign and the leading decimal digits are read, and a value with no digits is 0.
        /// </summary>
        public static int GetPrivateProfileInt(string section, string key, int def, string file)
        {
            string value = FindValue(ReadLines(file), section, key);
            if (string.IsNullOrEmpty(value))
            {
                return def;
            }
            int i = 0;
            bool negative = false;
            if (value[0] == '-' || value[0] == '+')
            {
                negative = value[0] == '-';
                i = 1;
            }
            long result = 0;
            while (i < value.Length && value[i] >= '0' && value[i] <= '9')
            {
                result = unchecked(result * 10 + (value[i] - '0'));
                i++;
            }
            return unchecked((int)(negative ? -result : result));
        }

        private static List<string> ReadLines(string file)
        {
            if (!File.Exists(file))
            {
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(file, Encoding.UTF8));
        }

        private static void WriteLines(string file, List<string> lines)
        {
            StringBuilder text = new StringBuilder();
            foreach (string line in lines)
            {
                text.Append(line).Append("\r\n");
            }
            File.WriteAllText(file, text.ToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// The name inside "[...]", or null when the line is no section header.
        /// </summary>
        private static string SectionOf(string line)
        {
            string t = line.Trim();
            int close = t.IndexOf(']');
            if (t.StartsWith("[") && close > 0)
            {
                return t.Substring(1, close - 1).Trim();
            }
            return null;
        }

        /// <summary>
        /// The text before "=", or null for headers, comments, blank lines and lines without "=".
        /// </summary>
        private static string KeyOf(string line)
        {
            string t = line.Trim();
            int eq = t.IndexOf('=');
            if (eq < 0 || t.StartsWith(";") || SectionOf(t) != null)
            {
                return null;
            }
            return t.Substring(0, eq).Trim();
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (string.Equals(SectionOf(lines[i]), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The index of the next section header after start, or the line count.
        /// </summary>
        private static int SectionEnd(List<string> lines, int start)
        {
            int i = start + 1;
            while (i < lines.Count && SectionOf(lines[i]) == null)
            {
                i++;
            }
            return i;
        }

        private static string FindValue(List<string> lines, string section, string key)
        {
            int start = FindSection(lines, section);
            if (start < 0)
            {
                return null;
            }
            int end = SectionEnd(lines, start);
            for (int i = start + 1; i < end; i++)
            {
                if (string.Equals(KeyOf(lines[i]), key, StringComparison.OrdinalIgnoreCase))
                {
                    string t = lines[i].Trim();
                    return t.Substring(t.IndexOf('=') + 1).Trim();
                }
            }
            return null;
        }
    }
}
