using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UtilCommon;

namespace UtilFile.INI
{
    /// <summary>
    /// Reads and writes a Windows-style ini file ("[section]" lines, "key=value" lines, ";" or "#"
    /// comments). Section and key names match without regard to case. The file is read on every
    /// call, so several IniFile objects on one file see each other's writes. A relative path is
    /// taken under the program folder.
    /// </summary>
    public class IniFile
    {
        // Guards read-modify-write of every ini file in the process.
        private static readonly object fileLock = new object();

        private string path;

        public IniFile(string path)
        {
            this.path = EnvironmentUtil.GetFullPath(path);
        }

        /// <summary>
        /// The value of the key, or "" when the file, section or key is missing.
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            lock (fileLock)
            {
                List<string> lines = ReadLines();
                int start, end;
                if (!FindSection(lines, section, out start, out end))
                {
                    return string.Empty;
                }
                for (int i = start + 1; i < end; i++)
                {
                    string name, value;
                    if (SplitKey(lines[i], out name, out value) && string.Equals(name, key, StringComparison.OrdinalIgnoreCase))
                    {
                        return value;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Replaces the key's line, or adds it at the end of the section (the section is added at
        /// the end of the file when missing). The folder and file are created when missing.
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            lock (fileLock)
            {
                List<string> lines = ReadLines();
                string newLine = key + "=" + value;
                int start, end;
                if (!FindSection(lines, section, out start, out end))
                {
                    lines.Add("[" + section + "]");
                    lines.Add(newLine);
                    WriteLines(lines);
                    return;
                }
                int insertAt = start + 1;
                for (int i = start + 1; i < end; i++)
                {
                    string name, oldValue;
                    if (SplitKey(lines[i], out name, out oldValue))
                    {
                        if (string.Equals(name, key, StringComparison.OrdinalIgnoreCase))
                        {
                            lines[i] = newLine;
                            WriteLines(lines);
                            return;
                        }
                        insertAt = i + 1;
                    }
                }
                lines.Insert(insertAt, newLine);
                WriteLines(lines);
            }
        }

        /// <summary>
        /// Deletes the key's line; an empty key deletes the whole section.
        /// </summary>
        public void IniDeleteValue(string section, string key)
        {
            lock (fileLock)
            {
                List<string> lines = ReadLines();
                int start, end;
                if (!FindSection(lines, section, out start, out end))
                {
                    return;
                }
                if (string.IsNullOrEmpty(key))
                {
                    lines.RemoveRange(start, end - start);
                    WriteLines(lines);
                    return;
                }
                for (int i = end - 1; i > start; i--)
                {
                    string name, value;
                    if (SplitKey(lines[i], out name, out value) && string.Equals(name, key, StringComparison.OrdinalIgnoreCase))
                    {
                        lines.RemoveAt(i);
                    }
                }
                WriteLines(lines);
            }
        }

        /// <summary>
        /// Every key of the section with its value, in file order; empty when the section is
        /// missing. A repeated key keeps its first place and its last value.
        /// </summary>
        public Dictionary<string, string> GetAllKeyValue(string section)
        {
            lock (fileLock)
            {
                Dictionary<string, string> result = new Dictionary<string, string>();
                List<string> lines = ReadLines();
                int start, end;
                if (FindSection(lines, section, out start, out end))
                {
                    for (int i = start + 1; i < end; i++)
                    {
                        string name, value;
                        if (SplitKey(lines[i], out name, out value))
                        {
                            result[name] = value;
                        }
                    }
                }
                return result;
            }
        }

        private List<string> ReadLines()
        {
            List<string> lines = new List<string>();
            if (!File.Exists(path))
            {
                return lines;
            }
            lines.AddRange(File.ReadAllLines(path, Encoding.UTF8));
            return lines;
        }

        private void WriteLines(List<string> lines)
        {
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
        }

        /// <summary>
        /// start = index of the "[section]" line; end = index of the next section line or the
        /// line count.
        /// </summary>
        private static bool FindSection(List<string> lines, string section, out int start, out int end)
        {
            start = -1;
            end = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                string name = SectionName(lines[i]);
                if (name == null)
                {
                    continue;
                }
                if (start >= 0)
                {
                    end = i;
                    break;
                }
                if (string.Equals(name, section, StringComparison.OrdinalIgnoreCase))
                {
                    start = i;
                }
            }
            return start >= 0;
        }

        private static string SectionName(string line)
        {
            string text = line.Trim();
            if (text.Length >= 2 && text[0] == '[' && text.EndsWith("]"))
            {
                return text.Substring(1, text.Length - 2).Trim();
            }
            return null;
        }

        private static bool SplitKey(string line, out string name, out string value)
        {
            name = null;
            value = null;
            string text = line.Trim();
            if (text.Length == 0 || text[0] == ';' || text[0] == '#')
            {
                return false;
            }
            int equals = text.IndexOf('=');
            if (equals <= 0)
            {
                return false;
            }
            name = text.Substring(0, equals).Trim();
            value = text.Substring(equals + 1).Trim();
            return true;
        }
    }
}
