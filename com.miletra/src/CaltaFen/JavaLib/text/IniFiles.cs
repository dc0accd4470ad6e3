using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;

namespace CaltaFen.JavaLib.text
{
    /// <summary>
    /// 文本 Ini 文件（[节] 与 键=值 行）的读写，用法同 Delphi 的 TIniFile：
    /// 写入立即存盘，节名和键名不区分大小写，缺少的节、键返回缺省值。
    /// </summary>
    /// <remarks>
    /// StreamIni keeps its ini in 006's binary record format, while these files are the plain
    /// text ini files Windows programs share (unit.ini, lang.ini, Sys_InstanceInfo...), so this
    /// class reads and writes the text form itself. Files without a byte order mark are in the
    /// Chinese ANSI code page (GBK), as Windows writes them; a file with a mark keeps its encoding.
    /// </remarks>
    public class IniFiles
    {
        private class Section
        {
            public string Name;
            public readonly List<KeyValuePair<string, string>> Entries = new List<KeyValuePair<string, string>>();

            public int IndexOf(string ident)
            {
                for (int i = 0; i < Entries.Count; i++)
                {
                    if (string.Equals(Entries[i].Key, ident, StringComparison.OrdinalIgnoreCase))
                        return i;
                }
                return -1;
            }
        }

        private readonly string fileName;
        private readonly List<Section> sections = new List<Section>();
        private Encoding encoding = Encoding.GetEncoding("GBK");

        /// <summary>
        /// 打开 Ini 文件；文件不存在时为空，写入时创建
        /// </summary>
        public IniFiles(string fileName)
        {
            this.fileName = fileName;
            load();
        }

        /// <summary>
        /// Ini 文件名
        /// </summary>
        public string FileName
        {
            get { return fileName; }
        }

        private void load()
        {
            sections.Clear();
            if (!File.Exists(fileName))
                return;
            using (StreamReader reader = new StreamReader(fileName, encoding, true))
            {
                Section current = null;
                string line;
                bool first = true;
                while ((line = reader.ReadLine()) != null)
                {
                    if (first)
                    {
                        encoding = reader.CurrentEncoding;
                        first = false;
                    }
                    string text = line.Trim();
                    if (text.Length == 0 || text[0] == ';')
                        continue;
                    if (text[0] == '[' && text.EndsWith("]"))
                    {
                        string name = text.Substring(1, text.Length - 2).Trim();
                        current = findSection(name);
                        if (current == null)
                        {
                            current = new Section { Name = name };
                            sections.Add(current);
                        }
                        continue;
                    }
                    // Lines before the first section, and lines without '=', belong to no key.
                    int p = text.IndexOf('=');
                    if (current == null || p <= 0)
                        continue;
                    string ident = text.Substring(0, p).Trim();
                    if (current.IndexOf(ident) < 0)
                        current.Entries.Add(new KeyValuePair<string, string>(ident, text.Substring(p + 1).Trim()));
                }
            }
        }

        private Section findSection(string section)
        {
            foreach (Section s in sections)
            {
                if (string.Equals(s.Name, section, StringComparison.OrdinalIgnoreCase))
                    return s;
            }
            return null;
        }

        /// <summary>
        /// 读取字符串；节或键不存在时返回 defaultValue
        /// </summary>
        public string ReadString(string section, string ident, string defaultValue)
        {
            Section s = findSection(section);
            int i = s == null ? -1 : s.IndexOf(ident);
            return i < 0 ? defaultValue : s.Entries[i].Value;
        }

        /// <summary>
        /// 写入字符串并存盘；节或键不存在时添加在末尾
        /// </summary>
        public void WriteString(string section, string ident, string value)
        {
            Section s = findSection(section);
            if (s == null)
            {
                s = new Section { Name = section };
                sections.Add(s);
            }
            KeyValuePair<string, string> entry = new KeyValuePair<string, string>(ident, value ?? "");
            int i = s.IndexOf(ident);
            if (i < 0)
                s.Entries.Add(entry);
            else
                s.Entries[i] = entry;
            UpdateFile();
        }

        /// <summary>
        /// 把节中的键名读入 strings（先清空）
        /// </summary>
        public void ReadSection(string section, StringCollection strings)
        {
            strings.Clear();
            Section s = findSection(section);
            if (s == null)
                return;
            foreach (KeyValuePair<string, string> entry in s.Entries)
                strings.Add(entry.Key);
        }

        /// <summary>
        /// 把全部节名读入 strings（先清空）
        /// </summary>
        public void ReadSections(StringCollection strings)
        {
            strings.Clear();
            foreach (Section s in sections)
                strings.Add(s.Name);
        }

        /// <summary>
        /// 把节中的键和值读入 values（先清空）
        /// </summary>
        public void ReadSectionValues(string section, NameValueCollection values)
        {
            values.Clear();
            Section s = findSection(section);
            if (s == null)
                return;
            foreach (KeyValuePair<string, string> entry in s.Entries)
                values.Add(entry.Key, entry.Value);
        }

        /// <summary>
        /// 把内容写入文件
        /// </summary>
        public void UpdateFile()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Section s in sections)
            {
                sb.Append('[').Append(s.Name).Append("]\r\n");
                foreach (KeyValuePair<string, string> entry in s.Entries)
                    sb.Append(entry.Key).Append('=').Append(entry.Value).Append("\r\n");
            }
            File.WriteAllText(fileName, sb.ToString(), encoding);
        }
    }
}
