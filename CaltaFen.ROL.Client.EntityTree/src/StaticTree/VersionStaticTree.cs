/*
 * Parses a static-tree script line by line: a line with a bracketed key names a section whose JSON
 * value maps node codes to lists of dated rows. The sections are then flattened into a
 * code-to-name list or used to fill a JQGrid tree editor and a WinForms TreeView. For the editor
 * and dic, texts containing SupportDV use the versioned parser here and others go to
 * NoVersionStaticTree. GetHashList chooses by the keys of _mutlVerTreeFinder instead. Parsing
 * reads Time and MaxTree and writes the dic field and the static month offset cha, which
 * FindCurrent and the tree-building steps read afterwards. Script texts and parsed lists are
 * cached per view, period and operation until ClearAll.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Types;

namespace CaltaFen.ROL.Client.EntityTree.StaticTree
{
    public class VersionStaticTree : IStaticTree
    {
        /// <summary>
        /// GetHashList uses the versioned parser only for view ids that are keys here, and
        /// getNoVersionHashList for every other id.
        /// </summary>
        private static Dictionary<int, bool> _mutlVerTreeFinder = new Dictionary<int, bool>();
        #region 静态树性能优化

        /// <summary>
        /// Script text per view, period and operation. It is per instance, unlike _cacheHashList,
        /// so a new VersionStaticTree fetches the text again while sharing earlier parsed lists. A
        /// null text from GetEntityStr is cached too, and later calls return null without fetching.
        /// </summary>
        private Dictionary<DynamicTreeKey, string> _cacheJSDic = new Dictionary<DynamicTreeKey, string>();

        /// <summary>
        /// Static, so parsed lists are shared by all instances. Only view id, period and operation
        /// are set on the key. The list built by the first call for a key is therefore returned
        /// afterwards whatever MaxTree and Time are, until ClearAll.
        /// </summary>
        private static Dictionary<DynamicTreeKey, HashList<string, string>> _cacheHashList = new Dictionary<DynamicTreeKey, HashList<string, string>>();

        public string GetJSStr(int entityViewId)
        {
            // The key is rebuilt from the static StaticTreeClass values on each call. Changing the
            // period or operation there switches to another entry and leaves the old one cached.
            var entityDateTime = new DynamicTreeKey();
            entityDateTime.EntityViewId = entityViewId;
            entityDateTime.CurPeriod = StaticTreeClass.CurPeriod;
            entityDateTime.Operation = StaticTreeClass.Operation;

            string jsString = null;
            //系统性能优化，保存静态树的数据结构
            if (!_cacheJSDic.TryGetValue(entityDateTime, out jsString))
            {
                StaticTree tree = new StaticTree(); //将实体的静态树数据保存在dic[对象名]
                jsString = tree.GetEntityStr(entityViewId, StaticTreeClass.CurPeriod, StaticTreeClass.Operation);
                _cacheJSDic.Add(entityDateTime, jsString);

            }
            return jsString;
        }

        /// <summary>
        /// Empties this instance's script cache and the list cache shared by all instances; other
        /// instances keep their own script caches.
        /// </summary>
        public void ClearAll()
        {
            _cacheJSDic.Clear();
            _cacheHashList.Clear();
        }

        /// <summary>
        /// Flattens every kept section into one code-to-name list. GetJSStr runs first on both
        /// paths, so the script is fetched and cached even when the list itself comes from cache.
        /// </summary>
        public HashList<string, string> GetHashList(int entityViewId)
        {

            HashList<string, string> StaticTreeDataHashList = new HashList<string, string>();
            string curVer; //当前版本，对应时间段
            string JSStr = GetJSStr(entityViewId);

            // The choice rests on the view id, not on whether the text contains SupportDV.
            if (_mutlVerTreeFinder.ContainsKey(entityViewId))
            {
                var entityDateTime = new DynamicTreeKey();
                entityDateTime.EntityViewId = entityViewId;
                entityDateTime.CurPeriod = StaticTreeClass.CurPeriod;
                entityDateTime.Operation = StaticTreeClass.Operation;

                if (!_cacheHashList.TryGetValue(entityDateTime, out StaticTreeDataHashList))
                {

                    StaticTreeDataHashList = new HashList<string, string>();
                    
                    //为区分支持多版本的和不支持的静态树，把静态树代码在这里处理，不干扰其他部分
                    foreach (string str in JSStr.Split('\n'))
                    {
                        // Quotes are removed only from unquotedLine. Index math below mixes
                        // positions from str and unquotedLine, so the positions only agree when no
                        // quote comes before the bracket.
                        string unquotedLine = str.Replace("\"", "");
                        int firstIndex = str.IndexOf("[");
                        int lastIndex = str.IndexOf("]");
                        if (firstIndex != -1)
                        {
                            int equalsIndex = unquotedLine.IndexOf("=");
                            int unquotedLength = unquotedLine.Length;
                            // For a line like x["root"]={...}; firstIndex is 1 and lastIndex 8 in
                            // str. In the unquoted x[root]={...} the substring from 2 with length
                            // 8-1-3=4 is root; the -3 accounts for the two quotes around the key.
                            string sectionKey = unquotedLine.Substring(firstIndex + 1, lastIndex - firstIndex - 3);
                            // These three keys are compared ignoring case and add no nodes; lines
                            // without [ never reach this test.
                            if (!(sectionKey.Equals("showType", StringComparison.OrdinalIgnoreCase) ||
                                  sectionKey.Equals("noCache", StringComparison.OrdinalIgnoreCase) ||
                                  sectionKey.Equals("version", StringComparison.OrdinalIgnoreCase)))
                            {
                                if (sectionKey == "SupportDV")
                                {
                                    // Takes the quote-stripped text from the third character after
                                    // = up to two characters before the line's end, then splits it
                                    // on commas. Field 2 is the year-month start that
                                    // CalculateMonth reads, and cha becomes the months from it to
                                    // Time.
                                    string supportDvValue = unquotedLine.Substring(equalsIndex + 3, unquotedLength - equalsIndex - 5);
                                    string[] supportDvFields = supportDvValue.Split(',');
                                    curVer = supportDvFields[2];

                                    if (!MaxTree)
                                    {
                                        cha = CalculateMonth(curVer, this.Time);
                                    }
                                    continue;
                                }
                                // Drops leading x characters and trailing semicolons and takes the
                                // text between the first and second = as the section's JSON. Its
                                // dictionary maps each code to a list of rows, each read as start
                                // month, end month (-1 for open), name and an optional fourth
                                // field.
                                string[] lineParts = str.TrimStart('x').TrimEnd(';').Split('=');
                                string sectionJson = lineParts[1];
                                JsonObject section = (JsonObject)sectionJson;
                                if (!this.MaxTree)
                                {
                                    foreach (KeyValuePair<string, object> dics in (Dictionary<string, object>)section)
                                    {
                                        ArrayList currentRow = new ArrayList();
                                        // With several rows, FindCurrent picks the last row whose
                                        // range holds cha; if none does, the code is left out.
                                        if (((ArrayList)dics.Value).Count > 1)
                                        {
                                            currentRow = FindCurrent((ArrayList)dics.Value);
                                            if (currentRow != null)
                                            {
                                                StaticTreeDataHashList.Add(dics.Key, currentRow[2].ToString());
                                                continue;
                                            }
                                            continue;
                                        }
                                        else
                                        {
                                            currentRow = (ArrayList)((ArrayList)dics.Value)[0];
                                            object startMonth = currentRow[0];
                                            // A single row needs start <= cha < end, with -1 read
                                            // as 9999. Example: row [12, -1, name] is kept with
                                            // cha 22 because 12 <= 22 < 9999, and dropped with cha
                                            // 5. These unboxing casts need the parsed values to be
                                            // boxed int.
                                            int endMonth = ((int)currentRow[1]) == -1 ? 9999 : ((int)currentRow[1]);
                                            if ((cha >= ((int)startMonth)) && (cha < endMonth))
                                            {
                                                //获取节点的名称 编号
                                                StaticTreeDataHashList.Add(dics.Key, currentRow[2].ToString());
                                            }
                                        }
                                    }
                                    continue;
                                }
                                
                                //不经过时间过滤，要对可用性使用方法
                                foreach (KeyValuePair<string, object> dics in (Dictionary<string, object>)section)
                                {
                                    ArrayList onlyRow = new ArrayList();
                                    if (((ArrayList)dics.Value).Count > 1)
                                    {
                                        for (int rowIndex = 0; rowIndex < ((ArrayList)dics.Value).Count; rowIndex++)
                                        {
                                            object row = ((ArrayList)dics.Value)[rowIndex];
                                            // Without time filtering, rows with a fourth field or
                                            // an open end are kept. Of several such rows for one
                                            // code the last one gives the name.
                                            if ((((ArrayList)row).Count == 4) || (Convert.ToInt32(((ArrayList)row)[1]) == -1))
                                            {
                                                ArrayList openRow = (ArrayList)row;
                                                //获取节点的名称 编号
                                                StaticTreeDataHashList[dics.Key] = openRow[2].ToString();
                                            }
                                        }
                                        continue;
                                    }
                                    // With MaxTree set, a lone row with three fields and a closed
                                    // end is dropped whatever its dates.
                                    onlyRow = (ArrayList)((ArrayList)dics.Value)[0];
                                    if ((onlyRow.Count == 4) || (Convert.ToInt32(onlyRow[1]) == -1))
                                    {
                                        StaticTreeDataHashList.Add(dics.Key, onlyRow[2].ToString());
                                    }
                                }
                                continue;
                            }
                        }
                    }
                    // The list is cached even when nothing matched, so the view keeps returning it
                    // until ClearAll.
                    _cacheHashList.Add(entityDateTime, StaticTreeDataHashList);
                }
            }
            else
            {
                StaticTreeDataHashList = getNoVersionHashList(entityViewId);
            }
            return StaticTreeDataHashList;
        }

        /// <summary>
        /// Unversioned format: each line with a colon after its first character is cut to the text
        /// between its first { and first }, split at every quote-comma pair, and each piece split
        /// at its first colon. Example: {"01":"Alpha","02":"Beta"} gives the pieces "01":"Alpha and
        /// "02":"Beta", which map 01 to Alpha and 02 to Beta once the quotes are removed.
        /// </summary>
        private HashList<string,string> getNoVersionHashList(int id)
        {
            HashList<string, string> StaticTreeDataHashList;

            var entityDateTime = new DynamicTreeKey();
            entityDateTime.EntityViewId = id;
            entityDateTime.CurPeriod = StaticTreeClass.CurPeriod;
            entityDateTime.Operation = StaticTreeClass.Operation;

            if (!_cacheHashList.TryGetValue(entityDateTime, out StaticTreeDataHashList))
            {
                StaticTreeDataHashList = new HashList<string, string>();
                // A null script still caches an empty list for the key.
                if (GetJSStr(id) != null)
                {
                    string JSStr = GetJSStr(id);
                    string[] splitedStr = JSStr.Split('\n');
                    Regex r = new Regex("\",");
                    foreach (var line in splitedStr)
                    {
                        if (line.IndexOf(":") > 0)
                        {
                            int openBrace = line.IndexOf("{");
                            int closeBrace = line.IndexOf("}");
                            string pairsText = line.Substring(openBrace + 1, closeBrace - openBrace - 1);
                            string[] pairs = r.Split(pairsText);
                            foreach (var pair in pairs)
                            {
                                string unquotedPair = pair.Replace("\"", "");
                                int colonIndex = unquotedPair.IndexOf(":");
                                // Only the first colon separates, so a title containing : keeps
                                // it. A piece without a colon makes Substring throw
                                // ArgumentOutOfRangeException.
                                string code = unquotedPair.Substring(0, colonIndex);
                                string title = unquotedPair.Substring(colonIndex + 1);
                                // The first occurrence of a code wins; later lines with the same
                                // code are ignored.
                                if (!StaticTreeDataHashList.ContainsKey(code))
                                {
                                    StaticTreeDataHashList.Add(code, title);
                                }
                            }
                        }
                    }
                }
                _cacheHashList.Add(entityDateTime, StaticTreeDataHashList);
            }
            return StaticTreeDataHashList;
        }

        #endregion



        /// <summary>
        /// Host control from the constructor. The grid path casts it to Control and AxJQGridView,
        /// the TreeView path casts it to TreeView, and the unversioned paths hand it to
        /// NoVersionStaticTree.
        /// </summary>
        private object _control;

        public VersionStaticTree(object control)
        {
            _control = control;
        }

        
        /// <summary>
        /// Fills the grid editor at the given cell with the entity's tree and shows a wait cursor
        /// on the control's parent meanwhile. The finally block restores the previous cursor on
        /// both branches and when an exception escapes.
        /// </summary>
        public JQGridViewControl.TreeEditor GenerateTreeInJQGridById(int colnumber, int rownumber, int entityid, DataLinkEnumStyle style)
        {
            var originCursor = (_control as Control).Parent.Cursor;
            try
            {
                (_control as Control).Parent.Cursor = Cursors.WaitCursor;

                // Only texts containing SupportDV are built here; others, including a null text,
                // go to NoVersionStaticTree.
                if (JudgeVerisonJs(entityid))
                {
                    // This fills the instance field dic, which is emptied first like the root maps
                    // below, so the editor can be built again on the same instance.
                    dic.Clear();
                    _jQtreeViewdicRoot.Clear();
                    _jQtreeViewdic.Clear();
                    // Fills dic from the cached script. It must run after the clears and before
                    // the root lookup.
                    GenerateDicByEntityId(entityid);
                    JQGridViewControl.TreeEditor editor =
                        (JQGridViewControl.TreeEditor)((AxJQGridViewControl.AxJQGridView)_control).GetEitor(colnumber, rownumber);

                    // A script without a root section makes this indexer throw
                    // KeyNotFoundException.
                    Dictionary<string, object> root = dic["root"];

                    // Root entries become top-level items under parent 0, and their indexes are
                    // stored by code so sections named by those codes can attach under them.
                    foreach (var pair in root)
                    {
                        ArrayList entry = (ArrayList)pair.Value;
                        string caption = GetCaption(pair.Key, entry[2].ToString(), style);
                        int itemIndex = editor.Add(0, caption);
                        _jQtreeViewdicRoot.Add(pair.Key, itemIndex);
                    }

                    // Each section whose key matches an item added so far gets its entries
                    // attached under that item. The root section is passed too but attaches only
                    // if some item has the code root. A section met before its parent item exists
                    // is not revisited, so deeper levels need their sections to come after their
                    // parents in dic's enumeration.
                    foreach (var pair in dic)
                    {
                        if (pair.Key != "" && pair.Value != null)
                        {

                            FindRootAndGenerateInJQGrid(pair.Key, pair.Value, style, editor, _jQtreeViewdicRoot,
                                                        _jQtreeViewdic);
                        }
                    }
                    // Trees with more than 20 items show 20 lines; smaller trees keep the editor's
                    // own setting.
                    if (editor.TotalCount > 20)
                    {
                        editor.ShowLineCount = 20;
                    }
                    return editor;
                }
                else
                {
                     NoVersionStaticTree noVersionStaticTree = new NoVersionStaticTree(_control);
                     return noVersionStaticTree.GenerateTreeInJQGridById(colnumber, rownumber, entityid, style);
                }
            }
            finally
            {
                (_control as Control).Parent.Cursor = originCursor;
            }
        }

        /// <summary>
        /// Parses JSStr by the same rules as GenerateDicByJSStr into the dic field, then adds the
        /// root entries as top-level nodes of the TreeView in _control. Existing nodes are not
        /// removed, so a second call adds the roots after them.
        /// </summary>
        public void GenerateTreeInTreeViewByJSStr(string JSStr, DataLinkEnumStyle style)
        {
            // This local collects one section at a time and shadows the field, hence this.dic
            // wherever the field is meant.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            // Clearing first lets the section Adds below succeed on a repeated call.
            this.dic.Clear();
            _treeViewdicRoot.Clear();
            _treeViewDic.Clear();

            foreach (var str in JSStr.Split('\n'))
            {
                string unquotedLine = str.Replace("\"", "");
                int firstIndex = str.IndexOf("[");
                int lastIndex = str.IndexOf("]");
                if (firstIndex != -1)
                {
                    int equalsIndex = unquotedLine.IndexOf("=");
                    int unquotedLength = unquotedLine.Length;
                    string sectionKey = unquotedLine.Substring(firstIndex + 1, lastIndex - firstIndex - 3);
                    if (!(sectionKey.Equals("showType", StringComparison.OrdinalIgnoreCase) || sectionKey.Equals("noCache", StringComparison.OrdinalIgnoreCase) || sectionKey.Equals("version", StringComparison.OrdinalIgnoreCase)))
                    {
                        dic = new Dictionary<string, object>();
                        if (sectionKey == "SupportDV")
                        {
                            string supportDvValue = unquotedLine.Substring(equalsIndex + 3, unquotedLength - equalsIndex - 5);
                            string[] supportDvFields = supportDvValue.Split(',');
                            // Only the text 1 counts as true.
                            SupportVersion = supportDvFields[0] == "1" ? true : false;
                            NeedReload = supportDvFields[1] == "1" ? true : false;
                            MinTime = supportDvFields[2];

                            //计算静态树数据整体月份
                            if (!MaxTree)
                            {
                                cha = CalculateMonth(MinTime, this.Time);
                            }
                            continue;

                        }
                        string[] lineParts = str.TrimStart('x').TrimEnd(';').Split('=');
                        string sectionJson = lineParts[1];
                        JsonObject section = (JsonObject)sectionJson;
                        if (!this.MaxTree)
                        {
                            foreach (KeyValuePair<string, object> dics in (Dictionary<string, object>)section)
                            {
                                ArrayList currentRow = new ArrayList();
                                if (((ArrayList)dics.Value).Count > 1)
                                {
                                    currentRow = FindCurrent((ArrayList)dics.Value);
                                    if (currentRow != null)
                                    {
                                        dic.Add(dics.Key, currentRow);
                                        continue;
                                    }
                                    continue;
                                }
                                else
                                {
                                    currentRow = (ArrayList)((ArrayList)dics.Value)[0];
                                    object startMonth = currentRow[0];
                                    int endMonth = ((int)currentRow[1]) == -1 ? 9999 : ((int)currentRow[1]);
                                    if ((cha >= ((int)startMonth)) && (cha < endMonth))
                                    {
                                        dic.Add(dics.Key, ((ArrayList)dics.Value)[0]);
                                    }
                                }
                            }
                            // Two sections with the same key in one script make this Add throw
                            // ArgumentException.
                            this.dic.Add(sectionKey, dic);
                            continue;
                        }

                        //不经过时间过滤，要对可用性使用方法
                        foreach (KeyValuePair<string, object> dics in (Dictionary<string, object>)section)
                        {
                            ArrayList onlyRow = new ArrayList();
                            if (((ArrayList)dics.Value).Count > 1)
                            {
                                for (int rowIndex = 0; rowIndex < ((ArrayList)dics.Value).Count; rowIndex++)
                                {
                                    object row = ((ArrayList)dics.Value)[rowIndex];
                                    if ((((ArrayList)row).Count == 4) || (Convert.ToInt32(((ArrayList)row)[1]) == -1))
                                    {
                                        dic[dics.Key] = row;
                                    }
                                }
                                continue;
                            }
                            onlyRow = (ArrayList)((ArrayList)dics.Value)[0];
                            if ((onlyRow.Count == 4) || (Convert.ToInt32(onlyRow[1]) == -1))
                            {
                                dic.Add(dics.Key, ((ArrayList)dics.Value)[0]);
                            }
                        }
                        this.dic.Add(sectionKey, dic);
                        continue;
                    }
                }
            }
            {
                Dictionary<string, object> root = this.dic["root"];
                {
                    // Here _control must be a TreeView, or the cast throws InvalidCastException.
                    TreeView treeView = (TreeView)_control;
                    foreach (var pair in root)
                    {
                        ArrayList entry = (ArrayList)pair.Value;
                        string caption = GetCaption(pair.Key, entry[2].ToString(), style);
                        TreeNode node = treeView.Nodes.Add(caption);
                        _treeViewdicRoot.Add(pair.Key, node);
                    }

                    foreach (var pair in this.dic)
                    {
                        if (pair.Key != "" && pair.Value != null)
                        {

                            FindRootAndGenerateInTreeView(pair.Key, pair.Value, style, _treeViewdicRoot, _treeViewDic);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses the entity's cached script into the dic field. A missing script raises
        /// NullReferenceException with a message instead of falling through to NoVersionStaticTree.
        /// It does not clear dic, so callers reusing the instance clear it first, as
        /// GenerateTreeInJQGridById does.
        /// </summary>
        public string[][] GenerateDicByEntityId(int entityid)
        {
            if (GetJSStr(entityid) == null)
            {
                throw new NullReferenceException("静态树文件获取失败！");
            }
            string JSStr = GetJSStr(entityid);
            return GenerateDicByJSStr(JSStr);
        }

        /// <summary>
        /// SupportDV scripts are parsed into the dic field without clearing it, and each section is
        /// added with Add. If dic still holds the same section keys, the Add throws
        /// ArgumentException. The returned array has one slot per line and its slots stay null; the
        /// parsed result is in dic. Other scripts go to NoVersionStaticTree, whose result is
        /// returned.
        /// </summary>
        public string[][] GenerateDicByJSStr(string JSStr)
        {
            if (JudgeVerisonJs(JSStr))
            {
                string[] strs = JSStr.Split('\n');
                Dictionary<string, object> dic;
                dic = new Dictionary<string, object>();
                string[][] StaticTreeItem = new string[strs.Count()][];

                foreach (var str in strs)
                {
                    string unquotedLine = str.Replace("\"", "");
                    int firstIndex = str.IndexOf("[");
                    int lastIndex = str.IndexOf("]");
                    if (firstIndex != -1)
                    {
                        int equalsIndex = unquotedLine.IndexOf("=");
                        int unquotedLength = unquotedLine.Length;
                        string sectionKey = unquotedLine.Substring(firstIndex + 1, lastIndex - firstIndex - 3);
                        if (!(sectionKey.Equals("showType", StringComparison.OrdinalIgnoreCase) || sectionKey.Equals("noCache", StringComparison.OrdinalIgnoreCase) || sectionKey.Equals("version", StringComparison.OrdinalIgnoreCase)))
                        {
                            dic = new Dictionary<string, object>();
                            if (sectionKey == "SupportDV")
                            {
                                string supportDvValue = unquotedLine.Substring(equalsIndex + 3, unquotedLength - equalsIndex - 5);
                                string[] supportDvFields = supportDvValue.Split(',');
                                SupportVersion = supportDvFields[0] == "1" ? true : false;
                                NeedReload = supportDvFields[1] == "1" ? true : false;
                                MinTime = supportDvFields[2];

                                //计算静态树数据整体月份
                                if (!MaxTree)
                                {
                                    // Time must be set before parsing when MaxTree is false.
                                    // Example: MinTime 2018-03 and Time in January 2020 give cha
                                    // 22.
                                    cha = CalculateMonth(MinTime, this.Time);
                                }
                                continue;

                            }
                            string[] lineParts = str.TrimStart('x').TrimEnd(';').Split('=');
                            string sectionJson = lineParts[1];
                            JsonObject section = (JsonObject)sectionJson;
                            if (!this.MaxTree)
                            {
                                foreach (KeyValuePair<string, object> dics in (Dictionary<string, object>)section)
                                {
                                    ArrayList currentRow = new ArrayList();
                                    if (((ArrayList)dics.Value).Count > 1)
                                    {
                                        currentRow = FindCurrent((ArrayList)dics.Value);
                                        if (currentRow != null)
                                        {
                                            dic.Add(dics.Key, currentRow);
                                            continue;
                                        }
                                        continue;
                                    }
                                    else
                                    {
                                        currentRow = (ArrayList)((ArrayList)dics.Value)[0];
                                        object startMonth = currentRow[0];
                                        int endMonth = ((int)currentRow[1]) == -1 ? 9999 : ((int)currentRow[1]);
                                        if ((cha >= ((int)startMonth)) && (cha < endMonth))
                                        {
                                            dic.Add(dics.Key, ((ArrayList)dics.Value)[0]);
                                        }
                                    }
                                }
                                this.dic.Add(sectionKey, dic);
                                continue;
                            }

                            //不经过时间过滤，要对可用性使用方法
                            foreach (KeyValuePair<string, object> dics in (Dictionary<string, object>)section)
                            {
                                ArrayList onlyRow = new ArrayList();
                                if (((ArrayList)dics.Value).Count > 1)
                                {
                                    for (int rowIndex = 0; rowIndex < ((ArrayList)dics.Value).Count; rowIndex++)
                                    {
                                        object row = ((ArrayList)dics.Value)[rowIndex];
                                        if ((((ArrayList)row).Count == 4) || (Convert.ToInt32(((ArrayList)row)[1]) == -1))
                                        {
                                            dic[dics.Key] = row;
                                        }
                                    }
                                    continue;
                                }
                                onlyRow = (ArrayList)((ArrayList)dics.Value)[0];
                                if ((onlyRow.Count == 4) || (Convert.ToInt32(onlyRow[1]) == -1))
                                {
                                    dic.Add(dics.Key, ((ArrayList)dics.Value)[0]);
                                }
                            }
                            this.dic.Add(sectionKey, dic);
                            continue;
                        }
                    }
                }
                return StaticTreeItem;
            }
            else
            {
                NoVersionStaticTree noVersionStaticTree = new NoVersionStaticTree(_control);
                return noVersionStaticTree.GenerateDicByJSStr(JSStr);
            }
        }

        /// <summary>
        /// 计算当前实体时间和dateTime之间的月数
        /// </summary>
        /// <param name="mintime"></param>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        private static int CalculateMonth(string mintime, DateTime dateTime)
        {
            // Only year and month count; days are ignored. 2020-01 against 2018-03 gives
            // (2020-2018)*12 + (1-3) = 22. A Time earlier than mintime gives a negative count, and
            // mintime needs a year part and a month part separated by -.
            int year = dateTime.Year;
            int yearDiff = year - Convert.ToInt32(mintime.Split('-')[0]);

            int month = dateTime.Month;
            int monthDiff = month - Convert.ToInt32(mintime.Split('-')[1]);

            return yearDiff * 12 + monthDiff;
        }

        /// <summary>
        /// Returns the last row whose start is at most cha and whose end is above cha or -1, or
        /// null when none fits. Example with rows [0,12,...] and [12,-1,...]: cha 22 gives the
        /// second row, and cha 12 also gives the second because 12 &lt; 12 fails the first. It
        /// reads the static cha, which holds the offset from the latest SupportDV parse in any
        /// instance.
        /// </summary>
        private static ArrayList FindCurrent(ArrayList pair)
        {
            ArrayList current = null;
            foreach (ArrayList al in pair)
            {
                if (cha >= Convert.ToInt32(al[0]))
                {
                    if (cha < Convert.ToInt32(al[1]) || Convert.ToInt32(al[1]) == -1)
                    {
                        current = al;
                    }
                }
            }
            return current;
        }
        /// <summary>
        /// Reference date for month filtering; read only when a SupportDV line is parsed with
        /// MaxTree false.
        /// </summary>
        public DateTime Time;
        /// <summary>
        /// When true, rows are kept by availability (four fields or an open end) instead of by
        /// Time, and cha is not updated.
        /// </summary>
        public bool MaxTree = false;
        /// <summary>
        /// Static month offset from the SupportDV start to Time. It is shared by every instance and
        /// read by FindCurrent and the single-row checks.
        /// </summary>
        private static int cha;
        /// <summary>
        /// Section key to that section's kept rows by code; each row is the parsed ArrayList whose
        /// index 2 supplies the caption text.
        /// </summary>
        private Dictionary<string, Dictionary<string, object>> dic = new Dictionary<string, Dictionary<string, object>>();
        /// <summary>
        /// Editor item indexes by code. FindRootAndGenerateInJQGrid alternates by depth between
        /// this map and _jQtreeViewdic: children of codes here are recorded there, and the reverse.
        /// </summary>
        private Dictionary<string, int> _jQtreeViewdicRoot = new Dictionary<string, int>();
        private Dictionary<string, int> _jQtreeViewdic = new Dictionary<string, int>();
        private Dictionary<string, TreeNode> _treeViewdicRoot = new Dictionary<string, TreeNode>();
        private Dictionary<string, TreeNode> _treeViewDic = new Dictionary<string, TreeNode>();
        /// <summary>
        /// Set from the first two SupportDV fields, with 1 meaning true. Being static, the last
        /// parsed script sets them for all instances.
        /// </summary>
        private static bool SupportVersion;

        private static bool NeedReload;

        private static string MinTime;

        /// <summary>
        /// Mix joins code and title with |, so 01 and Alpha give 01|Alpha. Any style other than the
        /// three listed falls back to the title.
        /// </summary>
        private static string GetCaption(string code, string title, DataLinkEnumStyle captionStyle)
        {
            switch (captionStyle)
            {
                case DataLinkEnumStyle.Mix:
                    return code + "|" + title;
                case DataLinkEnumStyle.Code:
                    return code;
                case DataLinkEnumStyle.Title:
                    return title;
            }
            return title;
        }

        /// <summary>
        /// Attaches a section's entries under the item whose code is the section key. Children of
        /// codes in root are stored in child, and children of codes in child are stored in root, so
        /// the maps take turns level by level. A code already in the target map makes Add throw
        /// ArgumentException. A key present in both maps gets the section attached under both
        /// items.
        /// </summary>
        private static void FindRootAndGenerateInJQGrid(string key, Dictionary<string, object> dictionary,
                                                         DataLinkEnumStyle style,
                                                         JQGridViewControl.TreeEditor editor,
                                                         Dictionary<string, int> root, Dictionary<string, int> child)
        {
            int parentId;
            if (root.TryGetValue(key, out parentId))
            {
                foreach (var pair in dictionary)
                {
                    ArrayList entry = (ArrayList)pair.Value;
                    string caption = GetCaption(pair.Key, entry[2].ToString(), style);
                    int itemIndex = editor.Add(parentId, caption);
                    child.Add(pair.Key, itemIndex);
                }
            }
            if (child.TryGetValue(key, out parentId))
            {
                foreach (var pair in dictionary)
                {
                    ArrayList entry = (ArrayList)pair.Value;
                    string caption = GetCaption(pair.Key, entry[2].ToString(), style);
                    int itemIndex = editor.Add(parentId, caption);
                    root.Add(pair.Key, itemIndex);
                }
            }
        }

        /// <summary>
        /// A null script counts as unversioned. Otherwise SupportDV anywhere in the text, even
        /// inside a name, marks it as versioned.
        /// </summary>
        private bool JudgeVerisonJs(int entityid)
        {
            if (GetJSStr(entityid) == null)
            {
                return false;
            }
            string JSStr = GetJSStr(entityid);

            if (JSStr.Contains("SupportDV"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same test on a given text; a null text throws NullReferenceException from Contains.
        /// </summary>
        private bool JudgeVerisonJs(string JSstr)
        {
            if (JSstr.Contains("SupportDV"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private static void FindRootAndGenerateInTreeView(string dicKey, Dictionary<string, object> dicValue,
                                                          DataLinkEnumStyle style, Dictionary<string, TreeNode> dic, Dictionary<string, TreeNode> dicRoot)
        {


        }
    }
}
