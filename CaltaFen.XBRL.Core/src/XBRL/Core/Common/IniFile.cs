/*
 * Reads and rewrites INI-style text files made of [section] header lines and key=value lines.
 * IniFileBase holds the parsing and formatting shared by both sides. IniFileReader keeps the file
 * open from construction until Dispose and answers each lookup by rewinding and scanning from the
 * top. IniFileWriter only records requested changes in memory, per section and per key, each with
 * a status that later calls adjust. Nothing reaches disk until Dispose runs Update, which either
 * writes a new file or merges the buffer into the existing file through a temporary copy. Section
 * and key names are matched case-sensitively.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CaltaFen.XBRL.Core.Common
{
    public abstract class IniFileBase
    {
        /// <summary>
        /// A header must begin with '[' and end with ']' with no outer spaces; Trim strips every
        /// leading and trailing bracket, so "[[a]]" yields "a", while "[ a ]" keeps its inner
        /// spaces.
        /// </summary>
        protected bool IsSection(string inputStr, out string sectionName)
        {
            if (!string.IsNullOrEmpty(inputStr) && inputStr.StartsWith("[") && inputStr.EndsWith("]"))
            {
                sectionName = inputStr.Trim('[', ']');
                return true;
            }
            sectionName = null;
            return false;
        }

        /// <summary>
        /// Splits at the first '=' only, so "a=b=c" gives key "a" and value "b=c"; nothing is
        /// trimmed, so "a = b" gives key "a ". Callers skip null and empty lines before calling.
        /// </summary>
        protected bool IsIndent(string inputStr, out string key, out string value)
        {
            int spectAt = inputStr.IndexOf("=", StringComparison.Ordinal);
            if (spectAt > -1)
            {
                key = inputStr.Substring(0, spectAt);
                value = inputStr.Substring(spectAt + 1);
                return true;
            }
            key = null;
            value = null;
            return false;
        }

        /// <summary>
        /// The name is trimmed here, whereas SetIdent writes key and value exactly as given; a null
        /// value gives "key=".
        /// </summary>
        protected string SetSection(string sectionName)
        {
            return string.Format("[{0}]", sectionName.Trim());
        }

        protected string SetIdent(string identName, string value)
        {
            return string.Format("{0}={1}", identName, value);
        }
    }

    public class IniFileReader : IniFileBase, IDisposable
    {
        /// <summary>
        /// Open for the reader's whole lifetime; null when the file did not exist at construction,
        /// in which case every read returns its default or an empty list.
        /// </summary>
        private StreamReader _sr;
        private bool _preLoaded;
        /// <summary>
        /// Section name to stream position, filled by PreLoad; only its keys are read back.
        /// </summary>
        private Dictionary<string, long> _dicPosition;

        public string FileName { get; private set; }

        public IniFileReader(string fileName)
        {
            FileName = fileName;
            if (File.Exists(fileName))
            {
                _sr = new StreamReader(fileName,Encoding.Default);
            }

            _dicPosition = new Dictionary<string, long>();
        }

        public void Dispose()
        {
            if (_sr != null)
                _sr.Close();
        }

        /// <summary>
        /// 读取配置项
        /// </summary>
        public string ReadString(string sectionName, string identName, string defValue)
        {
            if (_sr == null) return defValue;
            if (string.IsNullOrEmpty(sectionName) || string.IsNullOrEmpty(identName)) return defValue;

            // Each call scans the whole file from the start. Lines before the first header belong
            // to no section and never match; the first matching key wins, and a later repeat of
            // the same header is scanned as the same section.
            SetPosition(sectionName);
            string curSection = null;
            while (!_sr.EndOfStream)
            {
                string key, value, section;

                string line = _sr.ReadLine();
                if (string.IsNullOrEmpty(line)) continue;

                if (IsSection(line, out section))
                {
                    curSection = section;
                }
                else if (sectionName.Equals(curSection) && IsIndent(line, out key, out value) && identName.Equals(key))
                {
                    return value;
                }
            }
            return defValue;
        }

        private void SetPosition(string sectionName)
        {
            // The argument is ignored and the reader always goes back to the start;
            // DiscardBufferedData drops text buffered from the old position.
            _sr.BaseStream.Position = 0;
            _sr.DiscardBufferedData();
            // After a rewind the reader no longer skips a byte order mark (the writer's
            // Encoding.Default writes one under mono), which would hide the first section.
            if (_sr.Peek() == 0xFEFF) _sr.Read();
        }

        public void PreLoad()
        {
            // Runs once per reader, so sections written to the file afterwards are not listed.
            if (_preLoaded) return;
            if (_sr == null) return;

            SetPosition(null);
            var offset = _sr.BaseStream.Position;
            var line = _sr.ReadLine();
            while (line != null)
            {
                string sectionName;
                if (IsSection(line, out sectionName))
                {
                    // Dictionary.Add throws ArgumentException when the same header occurs twice in
                    // the file.
                    _dicPosition.Add(sectionName, offset);
                }
                offset = _sr.BaseStream.Position;
                line = _sr.ReadLine();
            }

            _preLoaded = true;
        }

        /// <summary>
        /// 获得全部的配置项名
        /// </summary>
        public IEnumerable<string> ReadAllSecionNames()
        {
            PreLoad();
            return _dicPosition.Keys;
        }


        /// <summary>
        /// 读配置节，按顺序返回该段中的全部键值。
        /// </summary>
        /// <param name="sectionName"></param>
        /// <returns></returns>
        public List<KeyValuePair<string, string>> ReadSection(string sectionName)
        {
            var result = new List<KeyValuePair<string, string>>();
            if (_sr == null) return result;

            // Lines are skipped until the requested header; the first different header after it
            // ends the read, so only that block is returned, keys in file order with duplicates
            // kept. A missing section gives an empty list.
            SetPosition(sectionName);
            string curSection = null;
            while (!_sr.EndOfStream)
            {
                string key, value, section;

                string line = _sr.ReadLine();
                if (string.IsNullOrEmpty(line)) continue;

                if (IsSection(line, out section))
                {
                    if (sectionName.Equals(section))
                    {
                        curSection = section;
                        continue;
                    }
                    else if (!string.IsNullOrEmpty(curSection))
                    {
                        break;
                    }
                }

                if (sectionName.Equals(curSection) && IsIndent(line, out key, out value))
                {
                    result.Add(new KeyValuePair<string, string>(key, value));
                }
            }
            return result;
        }
    }

    public class IniFileWriter : IniFileBase, IDisposable
    {
        /// <summary>
        /// Pending changes by section name; Update removes each one it meets in the existing file,
        /// so whatever remains gets appended at the end.
        /// </summary>
        private Dictionary<string, SectionModifier> _buffer;
        public string FileName { get; private set; }
       
        class SectionModifier
        {
            internal string SectionName;
            internal Dictionary<string, IdentModifier> Items = new Dictionary<string, IdentModifier>();
            internal ModifyStatus Status;

            /// <summary>
            /// A first request for a key stores the requested status. For a known key, a delete
            /// overrides New or Modify, a New request revives a deleted key, and a Modify request
            /// leaves it deleted: DeleteKey then WriteString on one key stores the value but still
            /// drops the key. Requesting ms_Org for a known key throws.
            /// </summary>
            public IdentModifier GetIdentItem(string identName, string value, ModifyStatus status)
            {
                IdentModifier item;
                if (Items.TryGetValue(identName, out item))
                {
                    switch (item.Status)
                    {
                        case ModifyStatus.ms_New:
                            switch (status)
                            {
                                case ModifyStatus.ms_Org:
                                    throw new Exception("错误的逻辑");
                                case ModifyStatus.ms_New:
                                    break;
                                case ModifyStatus.ms_Modify:
                                    break;
                                case ModifyStatus.ms_Del:
                                    item.Status = ModifyStatus.ms_Del;
                                    break;
                            }
                            break;
                        case ModifyStatus.ms_Modify:
                            switch (status)
                            {
                                case ModifyStatus.ms_Org:
                                    throw new Exception("错误的逻辑");
                                case ModifyStatus.ms_New:
                                    break;
                                case ModifyStatus.ms_Modify:
                                    break;
                                case ModifyStatus.ms_Del:
                                    item.Status = ModifyStatus.ms_Del;
                                    break;
                            }
                            break;
                        case ModifyStatus.ms_Del:
                            switch (status)
                            {
                                case ModifyStatus.ms_Org:
                                    throw new Exception("错误的逻辑");

                                case ModifyStatus.ms_New:
                                    item.Status = ModifyStatus.ms_New;
                                    break;
                                case ModifyStatus.ms_Modify:
                                    break;
                                case ModifyStatus.ms_Del:
                                    break;
                            }
                            break;
                    }
                    return item;
                }
                item = new IdentModifier();
                Items.Add(identName, item);
                item.IdentName = identName;
                item.Status = status;
                return item;
            }
        }
        
        class IdentModifier
        {
            internal string IdentName;
            internal string Value;
            internal ModifyStatus Status;
        }

        /// <summary>
        /// The public methods shown request only ms_Modify and ms_Del; a section reaches ms_New
        /// only when a deleted section is written again.
        /// </summary>
        private enum ModifyStatus
        {
            ms_Org,                //初始状态
            ms_New,                //新状态
            ms_Modify,             //修改状态
            ms_Del                 //删除状态
        }

        public IniFileWriter(string fileName)
        {
            FileName = fileName;
            _buffer = new Dictionary<string, SectionModifier>();
        }

        /// <summary>
        /// Pending changes are written only here, so they are lost if the writer is never disposed.
        /// </summary>
        public void Dispose()
        {
            Update();
        }

        private void Update()
        {
            if (_buffer.Count == 0) return;

            // An existing file is rebuilt into FileName + ".tmp" and swapped in afterwards; a new
            // file is written in place.
            bool isNewFile = !File.Exists(FileName);

            //已存在的文件写到临时文件
            var toFile = isNewFile ? FileName : FileName + ".tmp";
            bool written = false;
            try
            {
                if (isNewFile)
                {
                    using (var sw = new StreamWriter(toFile, false, Encoding.Default))
                    {
                        // Sections come out in dictionary order; a deleted section has its keys
                        // cleared, so it writes neither header nor entries.
                        foreach (var section in _buffer.Values)
                        {
                            if (section.Status != ModifyStatus.ms_Del) sw.WriteLine(SetSection(section.SectionName));
                            foreach (var ident in section.Items.Values)
                            {
                                if (ident.Status != ModifyStatus.ms_Del) sw.WriteLine(SetIdent(ident.IdentName, ident.Value));
                            }
                        }
                    }
                    return;
                }


                //文件已存在
                using (var sr = new StreamReader(FileName, Encoding.Default))
                {
                    using (var sw = new StreamWriter(toFile, false, Encoding.Default))
                    {
                        //查找第一个段
                        string section = null;
                        var line = sr.ReadLine();
                        // Lines before the first header are read past and not copied. If no header
                        // is found, section stays null and only the buffered sections are written.
                        while (!sr.EndOfStream && (string.IsNullOrEmpty(line) || !IsSection(line, out section)))
                        {
                            line = sr.ReadLine();
                        }

                        //存在段
                        if (!string.IsNullOrEmpty(section))
                        {
                            // Each branch consumes the current section's body and returns the next
                            // header name, or null at end of file, which ends the loop.
                            string curSectionNo = section;
                            do
                            {
                                SectionModifier sm;
                                if (string.IsNullOrEmpty(curSectionNo))
                                {
                                    break;
                                }
                                else if (_buffer.TryGetValue(curSectionNo, out sm))
                                {
                                    // Removing the match keeps it from being appended again below;
                                    // a later block with the same header is then copied unchanged.
                                    _buffer.Remove(curSectionNo);
                                    switch (sm.Status)
                                    {
                                        case ModifyStatus.ms_Org:
                                            sw.WriteLine(SetSection(curSectionNo));
                                            curSectionNo = ReadToNextSection(sr, sw);
                                            break;
                                        case ModifyStatus.ms_New:
                                            sw.WriteLine(SetSection(curSectionNo));
                                            // A deleted section written again: the buffered
                                            // entries replace the old body, which is read past
                                            // without being copied.
                                            NewIdents(sm, sw);
                                            curSectionNo = ReadToNextSection(sr, null);
                                            break;
                                        case ModifyStatus.ms_Modify:
                                            sw.WriteLine(SetSection(curSectionNo));
                                            curSectionNo = ModifyIdents(sm, sr, sw);
                                            break;
                                        case ModifyStatus.ms_Del:
                                            // Deleted section: header and body are both dropped.
                                            curSectionNo = ReadToNextSection(sr, null);
                                            break;
                                    }
                                }
                                else
                                {
                                    // Sections without pending changes are copied, minus their
                                    // blank lines.
                                    sw.WriteLine(SetSection(curSectionNo));
                                    curSectionNo = ReadToNextSection(sr, sw);
                                }
                            } while (!sr.EndOfStream);

                        }

                        // Sections not found in the file are appended, e.g.
                        // WriteString("new","k","1") on a file lacking [new] adds "[new]" and
                        // "k=1" at the end.
                        foreach (var section0 in _buffer.Values)
                        {
                            if (section0.Status != ModifyStatus.ms_Del) sw.WriteLine(SetSection(section0.SectionName));
                            foreach (var ident in section0.Items.Values)
                            {
                                if (ident.Status != ModifyStatus.ms_Del) sw.WriteLine(SetIdent(ident.IdentName, ident.Value));
                            }
                        }
                    }
                }
                // Reached only after both using blocks have closed the streams; if anything threw
                // earlier, the original file stays and the temporary file remains on disk.
                written = true;

            }
            finally
            {
                //使用临时文件替换原INI文件
                if (!isNewFile && written)
                {
                    // The temp file replaces the original only when writing completed.
                    File.Delete(FileName);
                    // The original is deleted first because File.Move fails when the target
                    // exists.
                    File.Move(toFile, FileName);
                }
            }
        }

        /// <summary>
        /// Writes every buffered entry of the section without checking its status.
        /// </summary>
        private void NewIdents(SectionModifier bufferSection, StreamWriter sw)
        {
            foreach (var ident in bufferSection.Items.Values)
            {
                sw.WriteLine(SetIdent(ident.IdentName, ident.Value));
            }
        }


        /// <summary>
        /// Copies the current section's body, rewriting buffered keys: ms_New and ms_Modify lines
        /// take the buffered value, ms_Del lines are dropped, other lines pass through. Every
        /// occurrence of a repeated key is rewritten, and each key met is recorded so it is not
        /// appended again. Returns the next header name, or null at end of file.
        /// </summary>
        private string ModifyIdents(SectionModifier bufferSection, StreamReader sr, StreamWriter sw)
        {
            string section, keyName, keyValue;
            var processedKeys = new HashSet<string>();//已经处理过的Keys不重复
            while (!sr.EndOfStream)
            {
                string line = sr.ReadLine();
                if (string.IsNullOrEmpty(line)) continue;

                if (IsSection(line, out section))
                {
                    //增加系统新增的Ident
                    foreach (var ident in bufferSection.Items.Values)
                    {
                        // Keys not met in the file go in before the next header, so new keys land
                        // at the end of their own section; the switch has no ms_Del case, so
                        // deleted keys are skipped.
                        if (processedKeys.Contains(ident.IdentName)) continue;

                        switch (ident.Status)
                        {
                            case ModifyStatus.ms_Org:
                             //系统外的先可能删除过，所们这里要加回来
                            case ModifyStatus.ms_New:
                            case ModifyStatus.ms_Modify:
                                sw.WriteLine(SetIdent(ident.IdentName, ident.Value));
                                break;
                        }
                    }
                    return section;
                }

                if (IsIndent(line, out keyName, out keyValue))
                {
                    IdentModifier item;
                    if (bufferSection.Items.TryGetValue(keyName, out item))
                    {
                        processedKeys.Add(item.IdentName);//记录已经处理过Key

                        switch (item.Status)
                        {
                            case ModifyStatus.ms_Org:
                                sw.WriteLine(line);
                                break;
                            case ModifyStatus.ms_New:
                            case ModifyStatus.ms_Modify:
                                sw.WriteLine(SetIdent(item.IdentName, item.Value));
                                break;
                            case ModifyStatus.ms_Del:
                                break;
                        }
                    }
                    else
                    {
                        sw.WriteLine(line);
                    }
                }
                else
                {
                    sw.WriteLine(line);
                }
            }

            //文件末尾的段同样补上未处理的Ident
            foreach (var ident in bufferSection.Items.Values)
            {
                // Same catch-up when the modified section is the last in the file.
                if (processedKeys.Contains(ident.IdentName)) continue;
                if (ident.Status != ModifyStatus.ms_Del) sw.WriteLine(SetIdent(ident.IdentName, ident.Value));
            }
            return null;
        }

        /// <summary>
        /// With a null writer the body is consumed and discarded; blank lines are never copied.
        /// </summary>
        private string ReadToNextSection(StreamReader sr, StreamWriter sw)
        {
            while (!sr.EndOfStream)
            {
                string section;

                string line = sr.ReadLine();
                if (string.IsNullOrEmpty(line)) continue;

                if (IsSection(line, out section))
                {
                    return section;
                }
                else if (sw != null)
                {
                    sw.WriteLine(line);
                }
            }
            return null;

        }

        private void CheckUpdate()
        {
        }

     
        #region 公共方法

        /// <summary>
        /// 移除整段
        /// </summary>
        /// <param name="sectionName"></param>
        public void EraseSection(string sectionName)
        {
            GetSectionModifier(sectionName, ModifyStatus.ms_Del);
            CheckUpdate();
        }

        /// <summary>
        /// The key is created if absent. Writing to a deleted section revives it with only the new entries.
        /// </summary>
        public void WriteString(string sectionName, string identName, string value)
        {
            // E.g. WriteString("s","k","2") on a file holding [s] with k=1 marks both section and
            // key ms_Modify, so Update rewrites that line as k=2.
            var section = GetSectionModifier(sectionName, ModifyStatus.ms_Modify);
            var ident = section.GetIdentItem(identName, value, ModifyStatus.ms_Modify);
            ident.Value = value;
         }

        /// <summary>
        /// 删除指定的配置项
        /// </summary>
        public void DeleteKey(string sectionName, string identName)
        {
            // The section is only marked ms_Modify, so its other keys survive; a key absent from
            // the file is recorded as deleted and never written.
            var section = GetSectionModifier(sectionName, ModifyStatus.ms_Modify);
            section.GetIdentItem(identName, null, ModifyStatus.ms_Del);
        }

        

        #endregion

        #region 私有方法

        /// <summary>
        /// 获取段标记状态
        /// </summary>
        /// <param name="sectionName"></param>
        /// <param name="status"></param>
        private SectionModifier GetSectionModifier(string sectionName, ModifyStatus status)
        {
            // A first request stores the section with the requested status. Later, a delete clears
            // pending keys and marks it ms_Del, and a write to a deleted section makes it ms_New,
            // so Update replaces the file's body with only the keys written afterwards. Requesting
            // ms_Org for a known section throws.
            SectionModifier section;
            if (!_buffer.TryGetValue(sectionName,  out section))
            {
                section = new SectionModifier();
                _buffer.Add(sectionName, section);
                section.SectionName = sectionName;
                section.Status = status;
                return section;
            }

            if (section.Status == ModifyStatus.ms_New)
            {
                switch (status)
                {
                    case ModifyStatus.ms_Org:
                        throw new Exception("错误的逻辑");
                    case ModifyStatus.ms_New:
                        break;
                    case ModifyStatus.ms_Modify:
                        break;
                    case ModifyStatus.ms_Del:
                        section.Items.Clear();
                        section.Status = ModifyStatus.ms_Del;
                        break;
                }
            }
            else if (section.Status == ModifyStatus.ms_Modify)
            {
                switch (status)
                {
                    case ModifyStatus.ms_Org:
                        throw new Exception("错误的逻辑");
                    case ModifyStatus.ms_New:
                        break;
                    case ModifyStatus.ms_Modify:
                        break;
                    case ModifyStatus.ms_Del:
                        section.Items.Clear();
                        section.Status = ModifyStatus.ms_Del;
                        break;
                }
            }
            else if (section.Status == ModifyStatus.ms_Del)
            {
                switch (status)
                {
                    case ModifyStatus.ms_Org:
                        throw new Exception("错误的逻辑");
                    case ModifyStatus.ms_New:
                    case ModifyStatus.ms_Modify:
                        section.Status = ModifyStatus.ms_New;
                        break;
                    case ModifyStatus.ms_Del:
                        break;
                }
            }
            return section;
        }
        #endregion
    }
}
