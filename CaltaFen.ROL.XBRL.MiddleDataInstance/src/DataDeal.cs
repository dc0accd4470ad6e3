/*
 * Reads a configuration file through MapHelper when constructed, keeping a field separator, a
 * quote string, two column numbers and two role dictionaries taken from its "Value" and "Key"
 * entries. Two DealMiddle overloads then read tab-separated UTF-8 data files into lists of string
 * arrays. The one-argument form makes one row per line and drops every double quote. The
 * two-argument form joins quoted values that span lines and emits a row once enough fields have
 * gathered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CaltaFen.ROL.XBRL.MiddleDataInstance
{
    /// <summary>
    /// 数据文件服务类
    /// </summary>
    internal class DataDeal
    {
        /// <summary>
        /// 指标文件分割符
        /// </summary>
        public string TxtSplit { get; set; }

        /// <summary>
        /// 指标文件数值里的分隔符
        /// </summary>
        public string QuoteChr { get; set; }

        /// <summary>
        /// 报表代码所在列数
        /// </summary>
        public int DWZDMColumn { get; set; }

        /// <summary>
        /// 说明类column
        /// </summary>
        public int SQColumn { get; set; }

        /// <summary>
        /// 映射到that里的valuees值
        /// </summary>
        public Dictionary<string, List<string>> DicRoleValues { get; set; }

        /// <summary>
        /// 映射到astuils里的 that元素
        /// </summary>
        public Dictionary<string, List<string>> DicRoleElement { get; set; }

        /// <summary>
        /// 构造函数 初始化数据文件
        /// </summary>
        /// <param name="path">文件目录</param>
        public DataDeal(string path)
        {
            // Any failure, including a missing file, is rethrown as a new Exception that carries
            // over only the original message, prefixed.
            try
            {
                if (!File.Exists(path))
                {
                    throw new Exception("不存在该路径！");
                }
                MapHelper ap = new MapHelper(path);
                this.TxtSplit = ap.GetTxtSplit();
                this.QuoteChr = ap.GetQuoteChr();
                this.DWZDMColumn = ap.GetDWZDMColumn();
                this.SQColumn = ap.GetSQColumn();
                // The map must hold both "Value" and "Key" entries, or the indexers below throw
                // KeyNotFoundException, which the catch rewraps.
                Dictionary<string, Dictionary<string, List<string>>> map = ap.ReadRoleNameValuesFormIniFile();
                this.DicRoleValues = map["Value"];
                this.DicRoleElement = map["Key"];
            }
            catch (Exception ex)
            {
                throw new Exception("初始化ini配置文件出错:" + ex.Message);
            }

        }
        /// <summary>
        /// 处理主表中间数据科目信息
        /// </summary>
        /// <param name="path">目录</param>
        /// <returns>集合</returns>
        public List<string[]> DealMiddle(string path)
        {
            List<string[]> middleData = new List<string[]>();
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(string.Format("指定的中间数据文件：[{0}] 不存在。", path));
            }
            StreamReader sr = new StreamReader(path, System.Text.Encoding.UTF8);
            string line = null;
            while ((line = sr.ReadLine()) != null)
            {
                // Trailing tabs are trimmed so empty trailing fields are dropped: "a\t\"b\"\t\t"
                // gives ["a", "b"]. Empty fields in the middle stay.
                line = line.TrimEnd('\t');
                var fields = line.Split('\t');
                var unquoted = new string[fields.Length];
                for (int i = 0; i < fields.Length; i++)
                {
                    // Every double quote is removed, including any inside a value.
                    unquoted[i] = fields[i].Replace("\"", "");
                }
                middleData.Add(unquoted);
            }
            sr.Close();
            return middleData;
        }

        /// <summary>
        /// 处理明细科目的数据，以便写入表中
        /// </summary>
        /// <param name="col">列数</param>
        /// <param name="path">路径</param>
        /// <returns>List</returns>
        public List<string[]> DealMiddle(int col, string path)
        {
            List<string[]> middleData = new List<string[]>();
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(string.Format("指定的中间数据文件：[{0}] 不存在。", path));
            }
            StreamReader sr = new StreamReader(path, System.Text.Encoding.UTF8);
            string line = null;
            List<string> singleData = new List<string>();
            // The buffer outlives each line, so an unfinished quoted value carries into the next
            // line.
            StringBuilder sb = new StringBuilder();
            while ((line = sr.ReadLine()) != null)
            {
                var fields = line.Split(new[] { '\t' });
                string current = null;
                for (int i = 0; i < fields.Length; i++)
                {
                    current = fields[i];
                    // A field both starting and ending with a quote is a complete value on its
                    // own.
                    if (current.StartsWith("\"") && current.EndsWith("\""))
                    {
                        sb.Append(current);
                    }
                    else if (!current.EndsWith("\"") || !current.Contains("\"") || current.IndexOf("\"") != current.LastIndexOf("\""))
                    {
                        sb.Append(current + "\n");
                        continue;
                    }
                    else if (!current.StartsWith("\"") && current.EndsWith("\"") && current.IndexOf("\"") == current.LastIndexOf("\""))
                    {
                        sb.Append(current);
                    }
                    // Only one quote is stripped from each end, so quotes inside the value are
                    // kept.
                    if (sb.ToString().StartsWith("\""))
                    {
                        sb.Remove(0, 1);
                    }
                    if (sb.ToString().EndsWith("\""))
                    {
                        sb.Remove(sb.Length - 1, 1);
                    }
                    singleData.Add(sb.ToString());
                    sb.Length = 0;
                }
                // Fields gather across lines until a whole row is read (a quoted value may span
                // lines). With col = 3, at least 5 fields are needed.
                if (singleData.Count < col + 2) continue;
                // A row holds every field gathered so far, which may exceed col + 2.
                middleData.Add(singleData.ToArray());
                singleData.Clear();
            }
            // Fields still gathered at end of file, fewer than col + 2, and any buffered text are
            // not returned.
            sr.Close();
            return middleData;
        }

    }
}
