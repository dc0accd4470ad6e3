/*
 * Writes and reads the intermediate DB text files. XbrlWriterMgr keeps one XbrlDBFileWriter per
 * entity code and records each new file in DBFileList. Each writer puts its lines under "[code]"
 * header lines. XbrlDBFileReader reads such a file back, with ParseForm recognising the header
 * lines and ParseRow splitting the data lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace DataTransForReportE
{
    /// <summary>
    /// TXT文件管理
    /// </summary>
    internal class XbrlWriterMgr : IDisposable
    {
        /// <summary>
        /// Maps an entity code to its open writer, so each code gets one file per manager.
        /// </summary>
        private Dictionary<string, XbrlDBFileWriter> _dicWriter;

        private string _tarFolder;

        /// <summary>
        /// 生成文件列表
        /// </summary>
        public List<AutoDbItem> DBFileList
        {
            get;
            set;
        }

        public XbrlWriterMgr(string tarFolder)
        {
            _tarFolder = tarFolder;
            _dicWriter = new Dictionary<string, XbrlDBFileWriter>();
            DBFileList = new List<AutoDbItem>();
        }

        /// <summary>
        /// Returns the open writer for an entity code, creating it and listing its file on first
        /// use. The code serves both as a subfolder and as the file name, so tarFolder "out" and
        /// code "A1" give the file out/A1/A1, with the platform separator.
        /// </summary>
        public XbrlDBFileWriter GetOrCreateWriter(string dwzm)
        {
            XbrlDBFileWriter sw;
            if (_dicWriter.TryGetValue(dwzm, out sw))
            {
                return sw;
            }

            sw = new XbrlDBFileWriter(Path.Combine(_tarFolder, dwzm), dwzm);
            _dicWriter.Add(dwzm, sw);
            DBFileList.Add(new AutoDbItem() { Dwzdm = dwzm, DbFile = sw.DBFileName });
            return sw;
        }

        /// <summary>
        /// Errors while closing one writer drop its file from the list, and the remaining writers still get closed.
        /// </summary>
        public void Dispose()
        {
            foreach (var writer in _dicWriter.Values)
            {
                try
                {
                    writer.Dispose();
                }
                catch
                {
                    DBFileList.RemoveAll(item => item.DbFile == writer.DBFileName);
                }
            }
        }
    }

    internal class XbrlDBFileWriter : IDisposable
    {
        private StreamWriter _sw;

        /// <summary>
        /// Form code of the last line written; a header line is written only when the code changes.
        /// </summary>
        private string _oldFmCode = string.Empty;

        public string DBFileName
        {
            get;
            private set;
        }

        internal XbrlDBFileWriter(string tarFolder, string dwzdm)
        {
            DBFileName = Path.Combine(tarFolder, dwzdm);

            if (!Directory.Exists(tarFolder))
            {
                Directory.CreateDirectory(tarFolder);
            }

            // An existing file at this path is overwritten.
            _sw = new StreamWriter(this.DBFileName, false);
        }

        public void Dispose()
        {
            _sw.Close();
        }

        /// <summary>
        /// Lines for the same code must come one after another. Codes A, A, B, A give the headers
        /// [A], [B], [A], so A gets two headers.
        /// </summary>
        public void WriteLine(string code, string lineValue)
        {
            if (!_oldFmCode.Equals(code))
            {
                _sw.Write("[");
                _sw.Write(code);
                _sw.Write("]\r\n");
                _oldFmCode = code;
            }

            _sw.WriteLine(lineValue);
        }
    }

    internal class XbrlDBFileReader : IDisposable
    {
        private FileStream _fs;

        private StreamReader _sr;

        private AutoDbItem _dbFile;

        private TransSetting _transSetting;

        /// <summary>
        /// Fields are separated by the three characters quote, comma, quote.
        /// </summary>
        private string[] split = new string[] { "\",\"" };


        public XbrlDBFileReader(TransSetting transSetting, AutoDbItem dbFile)
        {
            _transSetting = transSetting;

            _dbFile = dbFile;
            _fs = new FileStream(dbFile.DbFile, FileMode.Open, FileAccess.Read);
            _sr = new StreamReader(_fs);
        }

        public bool EndOfFile
        {
            get
            {
                return _sr.EndOfStream;
            }
        }

        public string CurFormCode
        {
            get;
            private set;
        }

        public string SubFormCode
        {
            get;
            set;
        }

        public void Dispose()
        {
            _sr.Close();
            _fs.Close();
        }

        public string ReadLine()
        {
            return _sr.ReadLine();
        }

        /// <summary>
        /// 解析报表
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool ParseForm(string str)
        {
            if (str.StartsWith("[") && str.EndsWith("]"))
            {
                string[] fmAttr = str.Trim('[', ']').Split('&');
                CurFormCode = fmAttr[0];
                if (fmAttr.Length > 1)
                {
                    SubFormCode = fmAttr[1];
                }
                else
                {
                    SubFormCode = null;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Splits a data line on quote-comma-quote and trims the enclosing symbol from each field.
        /// With a double quote as that symbol, "a","b" splits into "a and b" and then trims to a
        /// and b. The entity code comes from the first UUID column, and the period code is set only
        /// when the form maps CYC_CODE.
        /// </summary>
        public DbRow ParseRow(string str, FormMapItem formMapItem)
        {
            string[] cols = str.Split(split, StringSplitOptions.None);
            DbRow row = new DbRow();
            foreach (string col in cols)
            {
                row.Add(col.Trim(_transSetting.Enclosesym));
            }
            row.Dwzdm = row.GetValue(formMapItem.GetColIdx("UUID")[0]);
            List<int> sqIdxList = formMapItem.GetColIdx("CYC_CODE");
            if (sqIdxList != null && sqIdxList.Count > 0)
            {
                row.Sq = row.GetValue(sqIdxList[0]);
            }
            return row;
        }
    }
}
