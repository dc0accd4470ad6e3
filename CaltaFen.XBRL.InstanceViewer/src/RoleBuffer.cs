/*
 * Builds the ini data that describes one presentation role and its primary items. LoadAndWriteIni
 * writes the role's primary item labels in Chinese and English to the PRIMARYROLE section. It then
 * gives each primary item to a PrimaryItemBuffer, which loads it into the same role ini and work
 * directory. WriteCurIni reloads one primary item from that ini and rewrites its grid info for a
 * chosen set of contexts and units. UnitBuffer and GridInfoBuffer turn a unit list and six grid
 * numbers into delimited strings and back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using CaltaFen.JavaLib.text;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Core.DimensionViewer;
using CaltaFen.XBRL.Core.Common;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.InstanceViewer
{
    /// <summary>
    /// 角色缓冲区加载类
    /// </summary>
    class RoleBuffer
    {
        private Instance _curInstance;
        private readonly IniFiles _roleIni;
        private readonly InsDataTable _insDataTable;
        private string _workDir;
        /// <summary>
        /// 存储网格列表的缓冲文件
        /// 文件名为主题项UID.dat
        /// 格式说明：
        /// 列偏移量(int);行偏移量(int);列数(int);行数(int)
        /// 在XBRL树上的起点x;起点y
        /// </summary>
        public GridInfoBuffer GridBuffer;

        /// <summary>
        /// Removes everything from the first '[' to the end of the line, so "Assets [abstract]"
        /// becomes "Assets " and keeps its trailing space.
        /// </summary>
        private Regex _regexSectionFilter = new Regex(@"\[.*");
        /// <summary>
        /// 构造方法
        /// 界面使用该方法，用于更新单个主题项数据
        /// </summary>
        /// <param name="workDir">工作目录</param>
        /// <param name="curInstance">当前实例</param>
        /// <param name="roleIni">Role文件</param>
        /// <param name="insDataTable">InsDataTable</param>
        public RoleBuffer(string workDir,IniFiles roleIni,InsDataTable insDataTable,Instance curInstance)
        {
            _workDir = workDir;
            _roleIni = roleIni;
            _insDataTable = insDataTable;
            _curInstance = curInstance;
        }

        /// <summary>
        /// 加载角色
        /// </summary>
        /// <param name="linkRefItem">角色文件</param>
        public void LoadAndWriteIni(IRoleLink linkRefItem)
        {
            // primItems is enumerated twice, so the joined labels and the buffers follow the same
            // order. The whole dictionary is also passed to every PrimaryItemBuffer.Load.
            var primItems = InsViewHelper.GetPrimaryItems(linkRefItem);
            string strCN = null;
            string strEN = null;
            // idx counts the labels already written. The first label gets no separator and each
            // later one is prefixed by ";", so three items give "A;B;C". With no primary items,
            // both strings stay null.
            int idx = 0;
            foreach (Loc item in primItems.Values.Select(t => t.Loc))
            {
                if (idx++ > 0)
                {
                    strCN += ";";
                    strEN += ";";

                }
                // CommonConst.DefaultLang, which LabelText reads, is switched before each read, so
                // label language depends on this order; it is left as "en" afterwards.
                CommonConst.DefaultLang = "zh";
                strCN += _regexSectionFilter.Replace(item.Element.LabelText, ""); ;

                CommonConst.DefaultLang = "en";
                strEN += _regexSectionFilter.Replace(item.Element.LabelText, ""); ;
            }
            _roleIni.WriteString("PRIMARYROLE", "CN", strCN);
            _roleIni.WriteString("PRIMARYROLE", "EN", strEN);
            foreach (Loc primaryItem in primItems.Values.Select(t => t.Loc))
            {
                // Each item gets its own PrimaryItemBuffer, and all of them share one role ini and
                // one data table. The last argument is false for text block item types and true
                // for the rest.
                var itemBuffer = new PrimaryItemBuffer(_workDir, _roleIni, _insDataTable);
                if (TypeTranslateDic.IsTextBlockItem(primaryItem.Element.Type))
                    itemBuffer.Load(_roleIni, linkRefItem, primaryItem, primItems, _curInstance, false);
                else
                    itemBuffer.Load(_roleIni, linkRefItem, primaryItem, primItems, _curInstance,true);
            }
        }

        /// <summary>
        /// 更新当前Ini角色
        /// </summary>
        /// <param name="primaryItemStr">当前主题项</param>
        /// <param name="contexts">当前线列表</param>
        /// <param name="units">当前单位列表</param>
        internal void WriteCurIni(string primaryItemStr, string[] contexts,string[] units)
        {
            PrimaryItemBuffer pItem = new PrimaryItemBuffer(_workDir,_roleIni,_insDataTable);
            bool isString;
            // Load returns through isString the kind of item that is stored. A false return ends
            // the update without touching the grid info.
            if (!pItem.Load(_roleIni, primaryItemStr, out isString))
                return;
            pItem.WriteCurGridInfo(primaryItemStr, _roleIni, contexts,units,isString);
        }
    }

    /// <summary>
    /// 单位缓冲区
    /// </summary>
    internal class UnitBuffer
    {
        string[] _unitBuffer;
        public int Count
        {
            // 0 until Deserialize has been called.
            get { return _unitBuffer == null ? 0 : _unitBuffer.Length; }
        }
        public string Serialize()
        {
            return string.Join("|", this._unitBuffer);
        }
        public void Deserialize(string dataStr)
        {
            // Inverse of Serialize. An empty string gives one empty entry, so Count is 1, not 0.
            this._unitBuffer = dataStr.Split('|');
        }
        
        /// <summary>
        /// Returns, in buffered order, the positions of buffered units that are not in units, using
        /// exact, case-sensitive matching. For example, a buffer of "CNY|USD|EUR" with units
        /// ["USD"] gives [0, 2].
        /// </summary>
        internal int[] GetSortedIndexList(string[] units)
        {
            var resList = new List<int>();
            int idx=0;
            foreach (var item in this._unitBuffer)
            {
                if (Array.IndexOf(units, item) == -1)
                    resList.Add(idx);
                idx++;
            }
            return resList.ToArray();
        }
    }
    /// <summary>
    /// 表树图缓冲区的结构信息
    /// </summary>
    class GridInfoBuffer
    {
        public int ColOffset;
        public int RowOffset;
        public int ColCount;
        public int RowCount;
        public int ColStart;
        public int RowStart;
        /// <summary>
        /// 将GridInfoBuffer中存储的数据串行化为字符串
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            // Fields go out in a fixed order: offsets 0,0, 3 columns, 5 rows and start 1,2 give
            // "0;0;3;5;1;2". Deserialize reads the parts back by the same positions.
            return ColOffset + ";" + RowOffset + ";" + ColCount + ";" + RowCount + ";" + ColStart + ";" + RowStart;
        }
        /// <summary>
        /// 将数据串反序列化为GridInfoBuffer中的字段
        /// </summary>
        /// <param name="dataStr">要解析的编码字符串</param>
        public void Deserialize(string dataStr)
        {
            // Null or empty input leaves all six fields as they were. Otherwise at least six
            // ';'-separated integers are needed.
            if (!string.IsNullOrEmpty(dataStr))
            {
                string[] parts = dataStr.Split(';');
                this.ColOffset = int.Parse(parts[0]);
                this.RowOffset = int.Parse(parts[1]);
                this.ColCount = int.Parse(parts[2]);
                this.RowCount = int.Parse(parts[3]);
                this.ColStart = int.Parse(parts[4]);
                this.RowStart = int.Parse(parts[5]);
            }
        }
    }
}
