/*
 * Reads one delimited text data file record by record for a single form. Each ReadLine call
 * returns the raw record text and a DbRow. Physical lines are joined until the text ends in a
 * double quote, then split on the quote-comma-quote separator. Each piece is trimmed of the
 * setting's enclosure character, and the form's UUID column and optional CYC_CODE column are read
 * into Dwzdm and Sq. DbRow holds the column values by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace DataTransForReportE
{
    /// <summary>
    /// DB文件读取对象
    /// </summary>
    internal class DbFileReader : IDisposable
    {
        /// <summary>
        /// 文件IO流
        /// </summary>
        private FileStream _fs;
        /// <summary>
        /// 文件读取对象
        /// </summary>
        private StreamReader _sr;
        /// <summary>
        /// 贯穿下来的配置对象
        /// </summary>
        private TransSetting _transSetting;
        /// <summary>
        /// 当前读取的报表定义对象
        /// </summary>
        private FormMapItem _formItem;
        /// <summary>
        /// 两个指标包含的特殊字符
        /// </summary>
        private string[] split = new string[] { "\",\"" };

        /// <summary>
        /// 读取结束
        /// </summary>
        public bool EndOfFile { get { return _sr.EndOfStream; } }


        #region Constractor

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="transSetting"></param>
        /// <param name="formItem"></param>
        /// <param name="dataFileName"></param>
        public DbFileReader(TransSetting transSetting, FormMapItem formItem, string dataFileName)
        {
            _formItem = formItem;
            _transSetting = transSetting;
            _fs = new FileStream(dataFileName, FileMode.Open, FileAccess.Read);
            // Encoding.Default is the system's current code page, so the file is decoded with
            // whatever code page the running machine uses.
            _sr = new StreamReader(_fs, Encoding.Default);
        }
        #endregion

        #region IDisposable 成员

        /// <summary>
        /// The reader is closed before the stream it wraps.
        /// </summary>
        public void Dispose()
        {
            _sr.Close();
            _fs.Close();
        }

        #endregion


        #region Method

        /// <summary>
        /// 返回DbRow
        /// 行未以双引号结束时，继续读取下一行
        /// </summary>
        /// <returns></returns>
        public DbRow ReadLine(out string str)
        {
            str = _sr.ReadLine();

            if (string.IsNullOrEmpty(str))
            {
                return null;
            }
            else
            {
                // Lines are appended without the line break until the text ends in a quote, so
                // "a","b followed by c","d" becomes "a","bc","d"; an empty line or end of file
                // ends the join early.
                while (!str.EndsWith(@""""))
                {
                    string temp = _sr.ReadLine();
                    if (string.IsNullOrEmpty(temp))
                    {
                        break;
                    }
                    str += temp;
                }
            }
            //使用分割指标值
            return ParseRow(str);
        } 
        #endregion

        #region Private Method

        private DbRow ParseRow(string str)
        {
            // Splitting on "," leaves an enclosure character only on the outer ends of the first
            // and last pieces, and the Trim below removes it.
            string[] strs = str.Split(split, StringSplitOptions.None);
            DbRow row = new DbRow();
            foreach (string s in strs)
            {
                row.Add(s.Trim(_transSetting.Enclosesym));
            }
            // The first column mapped to UUID gives the unit code that DoExport uses to choose a
            // writer; an index past the row's end yields null.
            row.Dwzdm = row.GetValue(_formItem.GetColIdx("UUID")[0]);
            // CYC_CODE is optional, so Sq stays null when the form does not map it.
            List<int> cycIdxList = _formItem.GetColIdx("CYC_CODE");
            if (cycIdxList != null && cycIdxList.Count > 0)
            {
                row.Sq = row.GetValue(cycIdxList[0]);
            }
            return row;
        }

        #endregion
    }

    class DbRow
    {
        //列集合
        private List<string> _cols;

        public string Dwzdm { get; internal set; }

        public string Sq { get; internal set; }

        public DbRow()
        {
            _cols = new List<string>();
        }

        /// <summary>
        /// 添加值
        /// </summary>
        /// <param name="colValue"></param>
        public void Add(string colValue)
        {
            _cols.Add(colValue);
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public string GetValue(int idx)
        {
            // An index outside the row gives null instead of throwing, so a short record produces
            // null values.
            if (idx >= 0 && idx < _cols.Count)
            {
                return _cols[idx];
            }
            return null;
        }
    }
}
