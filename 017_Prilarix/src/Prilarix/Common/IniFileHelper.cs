// Written from its callers (the login settings of Login.V3/V4, EllanixConfig, the SEM editor's settings): reads and
// writes "key=value" entries under "[section]" headers of one INI file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Prilarix.Common
{
    /// <summary>
    /// INI 文件读写
    /// </summary>
    public class IniFileHelper
    {
        private static readonly object _lock = new object();
        private readonly string _filePath;

        public IniFileHelper(string aFilePath)
        {
            _filePath = aFilePath;
        }

        /// <summary>
        /// 读取 [section] 下 key 的值；文件、节或键不存在时返回 defaultValue
        /// </summary>
        public string ReadString(string section, string key, string defaultValue)
        {
            lock (_lock)
            {
                if (!File.Exists(_filePath))
                {
                    return defaultValue;
                }
                string current = null;
                foreach (var raw in File.ReadAllLines(_filePath, Encoding.UTF8))
                {
                    var line = raw.Trim();
                    if (IsSection(line))
                    {
                        current = line.Substring(1, line.Length - 2).Trim();
                        continue;
                    }
                    if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && TrySplit(line, out var k, out var v)
                        && string.Equals(k, key, StringComparison.OrdinalIgnoreCase))
                    {
                        return v;
                    }
                }
                return defaultValue;
            }
        }

        /// <summary>
        /// 写入 [section] 下 key 的值：已有则替换，否则加在该节末尾（节不存在时新建）
        /// </summary>
        public void WriteString(string section, string key, string value)
        {
            lock (_lock)
            {
                var lines = File.Exists(_filePath) ? new List<string>(File.ReadAllLines(_filePath, Encoding.UTF8)) : new List<string>();
                string current = null;
                int sectionEnd = -1;
                for (int i = 0; i < lines.Count; i++)
                {
                    var line = lines[i].Trim();
                    if (IsSection(line))
                    {
                        current = line.Substring(1, line.Length - 2).Trim();
                        continue;
                    }
                    if (!string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    sectionEnd = i;
                    if (TrySplit(line, out var k, out _) && string.Equals(k, key, StringComparison.OrdinalIgnoreCase))
                    {
                        lines[i] = key + "=" + value;
                        Save(lines);
                        return;
                    }
                }
                if (sectionEnd < 0)
                {
                    // No entry in the section yet: find its header, or add one at the end.
                    sectionEnd = lines.FindIndex(l => IsSection(l.Trim()) && string.Equals(l.Trim().Substring(1, l.Trim().Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase));
                    if (sectionEnd < 0)
                    {
                        lines.Add("[" + section + "]");
                        sectionEnd = lines.Count - 1;
                    }
                }
                lines.Insert(sectionEnd + 1, key + "=" + value);
                Save(lines);
            }
        }

        private void Save(List<string> lines)
        {
            var dir = Path.GetDirectoryName(_filePath);
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllLines(_filePath, lines, new UTF8Encoding(false));
        }

        private static bool IsSection(string line)
        {
            return line.Length >= 2 && line[0] == '[' && line[line.Length - 1] == ']';
        }

        private static bool TrySplit(string line, out string key, out string value)
        {
            key = value = null;
            if (line.Length == 0 || line[0] == ';' || line[0] == '#')
            {
                return false;
            }
            int eq = line.IndexOf('=');
            if (eq <= 0)
            {
                return false;
            }
            key = line.Substring(0, eq).Trim();
            value = line.Substring(eq + 1).Trim();
            return true;
        }
    }
}
