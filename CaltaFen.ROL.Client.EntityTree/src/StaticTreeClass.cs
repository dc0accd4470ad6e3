/*
 * Turns entity-tree text fetched from StaticTree into code-to-title lists and into tree drop-down
 * editors for grid cells. Results are cached in static dictionaries keyed by entity view id plus
 * the current CurPeriod and Operation. The text is split on newlines, and each data line names a
 * section in brackets (a parent code or "root") and assigns it a JSON object that maps child codes
 * to titles, or, in versioned trees, to rows of [from, to, title, ...] month bounds. The version
 * methods first derive a month offset from the SupportDV line and the Time property, store it in
 * shared static state, and then choose rows with it. Setting Time to a new value discards the
 * plain and current-version hash-list caches, and ClearAll empties every cache.
 */
using System;
using CaltaFen.ROL.Definitions;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AxJQGridViewControl;
using JQGridViewControl;
using System.Windows.Forms;
using CaltaFen.ROL.Client.EntityTree.StaticTree;
using CaltaFen.JavaLib;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Types;

namespace CaltaFen.ROL.Client.EntityTree
{
    public static class StaticTreeClass
    {

        /// <summary>
        /// GetEntityStr caches fetched text only when it contains this marker; text without it is
        /// fetched again on every call and leaves canUseCache unchanged.
        /// </summary>
        const string StaticTreePrefix = "window.entitysdata.entity_";
        /// <summary>
        /// Member name that GetTreeItems skips while walking a parsed section object, so it never
        /// becomes a tree item.
        /// </summary>
        const string KeyArray = "_keysArray";

        /// <summary>
        /// Raw entity text per DynamicTreeKey. Only GetEntityStr(int, ref bool) fills it, and only
        /// ClearAll empties it; changing Time keeps it.
        /// </summary>
        static Dictionary<DynamicTreeKey, string> _cacheDic = new Dictionary<DynamicTreeKey, string>();

        /// <summary>
        /// Parsed code-to-title lists filled by GetHashList. The Time setter replaces this
        /// dictionary, so lists built for an earlier Time are dropped.
        /// </summary>
        static Dictionary<DynamicTreeKey, HashList<string, string>> _cacheHashList = new Dictionary<DynamicTreeKey, HashList<string, string>>();
        /// <summary>
        /// Same as the plain list cache but for GetFilterHashList, which leaves out parent codes.
        /// The Time setter does not reset it; only ClearAll does.
        /// </summary>
        static Dictionary<DynamicTreeKey, HashList<string, string>> _cachefilterHashList = new Dictionary<DynamicTreeKey, HashList<string, string>>();


        //自动实体树版本信息  begin
        static Dictionary<DynamicTreeKey, HashList<string, string>> _cacheVersionHash = new Dictionary<DynamicTreeKey, HashList<string, string>>();
        /// <summary>
        /// Version lists built with allEdition true. GetVersionHashList picks between this and the
        /// current-version cache, and only ClearAll clears this one.
        /// </summary>
        static Dictionary<DynamicTreeKey, HashList<string, string>> _cacheAllVersionHash = new Dictionary<DynamicTreeKey, HashList<string, string>>();
        /// <summary>
        /// Filled by GetVersionJSStr with the first SupportDV flag seen for an entity view id. It
        /// is cleared together with _cacheTreeData, so an id is added only once between clears.
        /// </summary>
        static Dictionary<int, bool> _mutlVerTreeFinder = new Dictionary<int, bool>(); // bool:是否支持多版本
        /// <summary>
        /// Raw text for the version methods, keyed by entity view id alone, so a change of
        /// CurPeriod or Operation does not cause a new fetch here.
        /// </summary>
        static Dictionary<int, string> _cacheTreeData = new Dictionary<int, string>();
        /// <summary>
        /// Set by VersionStaticTreeClass and GetVersionHashList before any row is chosen;
        /// FindCurrent reads it. It must be computed for the current tree before FindCurrent runs,
        /// or rows are matched against a stale offset.
        /// </summary>
        static int cha;  // 当前时间距离开始时间的月份
        static DateTime _time;  // 计算月份的模板时间，只能外部设置。
        static bool SupportVersion = false;  // 是否支持版本信息。
        static bool NeedReload = false;      // 截止时间变动，是否需要自动加载远程服务器的数据。
        static string MinTime; // 最开始的时间。
        //自动实体树版本信息  end
        public static HashList<string, string> GetHashList(int id)
        {
            HashList<string, string> result;

            // The key combines the id with the current CurPeriod and Operation, so switching
            // either one looks up, or builds, a separate cached list.
            DynamicTreeKey key = new DynamicTreeKey();
            key.EntityViewId = id;
            key.CurPeriod = CurPeriod;
            key.Operation = Operation;
            if (!_cacheHashList.TryGetValue(key, out result))
            {
                result = new HashList<string, string>();
                // The text comes from GetEntityStr, which refetches whenever the text lacked the
                // cache marker. When it returns null, an empty list is still cached for this key.
                if (GetEntityStr(id) != null)
                {
                    string str = GetEntityStr(id);
                    // Lines are split on '\n' only, so a trailing '\r' stays part of each line.
                    String[] entityList = str.Split("\n".ToCharArray());

                    // Pairs are split only at a quote followed by a comma, so commas inside a
                    // quoted title do not break a pair apart.
                    Regex pairSplitter = new Regex("\",");
                    foreach (string s in entityList)
                    {
                        // Each line with a colon past position 0 is expected to hold one {...}
                        // body. Example: x["root"]={"01":"Asset","02":"Debt"}; gives the body
                        // "01":"Asset","02":"Debt", which splits into "01":"Asset and "02":"Debt";
                        // removing the quotes leaves 01:Asset and 02:Debt.
                        if (s.IndexOf(":") > 0)
                        {
                            int openBrace = s.IndexOf("{");
                            int closeBrace = s.IndexOf("}");
                            string pairsText = s.Substring(openBrace + 1, closeBrace - openBrace - 1);
                            string[] pairs = pairSplitter.Split(pairsText);
                            foreach (string v in pairs)
                            {
                                string pair = v.Replace("\"", "");
                                // The code is the text before the first colon and the title is
                                // everything after it, so a colon inside a title is kept.
                                int colonIndex = pair.IndexOf(":");
                                string code = pair.Substring(0, colonIndex);
                                string title = pair.Substring(colonIndex + 1);
                                // When the same code appears on several lines, the first title
                                // wins.
                                if (!result.ContainsKey(code))
                                {
                                    result.Add(code, title);
                                }
                            }
                        }
                    }
                }

                _cacheHashList.Add(key, result);
            }

            return result;
        }

        public static HashList<string, string> GetFilterHashList(int id)
        {
            HashList<string, string> result;


            // Collects every bracketed section key. A section key is the parent of the codes on
            // its line, so any code listed here has children and is left out of the result, which
            // keeps only leaf codes.
            List<String> filterKey = new List<String>();
            DynamicTreeKey key = new DynamicTreeKey();
            key.EntityViewId = id;
            key.CurPeriod = CurPeriod;
            key.Operation = Operation;
            if (!_cachefilterHashList.TryGetValue(key, out result))
            {
                result = new HashList<string, string>();
                if (GetEntityStr(id) != null)
                {
                    string str = GetEntityStr(id);
                    String[] entityList = str.Split("\n".ToCharArray());
                    foreach (string s in entityList)
                    {
                        string unquoted = s.Replace("\"", "");
                        // In this pass the quotes are removed before the brackets are located, so
                        // x["01"]=... yields the key 01 directly.
                        int openBracket = unquoted.IndexOf("[");
                        int closeBracket = unquoted.IndexOf("]");
                        if (openBracket != -1)
                        {
                            string sectionKey = unquoted.Substring(openBracket + 1, closeBracket - openBracket - 1);
                            filterKey.Add(sectionKey);
                        }
                    }
                    {
                        // Same pair parsing as GetHashList. For example, if a line
                        // x["01"]={"0101":"Cash"} exists, then 01 is in filterKey and is dropped,
                        // while 0101 is kept.
                        Regex pairSplitter = new Regex("\",");
                        foreach (string s in entityList)
                        {
                            if (s.IndexOf(":") > 0)
                            {
                                int openBrace = s.IndexOf("{");
                                int closeBrace = s.IndexOf("}");
                                string pairsText = s.Substring(openBrace + 1, closeBrace - openBrace - 1);
                                string[] pairs = pairSplitter.Split(pairsText);
                                foreach (string v in pairs)
                                {
                                    string pair = v.Replace("\"", "");
                                    int colonIndex = pair.IndexOf(":");
                                    string code = pair.Substring(0, colonIndex);
                                    // filterKey is a List, so this membership test scans the whole
                                    // list for each pair.
                                    if (!filterKey.Contains(code))
                                    {
                                        string title = pair.Substring(colonIndex + 1);
                                        if (!result.ContainsKey(code))
                                        {
                                            result.Add(code, title);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                _cachefilterHashList.Add(key, result);
            }

            return result;
        }

        /// <summary>
        /// Empties all seven caches. Time, CurPeriod, Operation and the month offset are left as
        /// they are, so the next calls rebuild using those same settings.
        /// </summary>
        public static void ClearAll()
        {
            _cacheDic.Clear();
            _cacheHashList.Clear();
            _cachefilterHashList.Clear();
            _cacheTreeData.Clear();
            _cacheVersionHash.Clear();
            _cacheAllVersionHash.Clear();
            _mutlVerTreeFinder.Clear();
        }

        /// <summary>
        /// Switches the cell to a combo editor and fills its tree. The text is parsed into items,
        /// linked to their parents, and added depth-first. canUseCache becomes true only when this
        /// call fetched the text and stored it in the cache; on a cache hit it keeps the value the
        /// caller passed in.
        /// </summary>
        public static object GenerateTreeEditor(AxJQGridView jQGrid,
            int colnumber, int rownumber, int entityid,
            DataLinkEnumStyle style, bool allEdition, ref bool canUseCache)
        {
            // The parent's cursor is saved so that the finally block restores it even if parsing
            // throws.
            var currentCursor = jQGrid.Parent.Cursor;
            try
            {
                jQGrid.Parent.Cursor = Cursors.WaitCursor;
                jQGrid.SetEditorMode(colnumber, rownumber, colnumber, rownumber, TxEditMode.TxCombo);
                TreeEditor treeboxx = (TreeEditor)jQGrid.GetEitor(colnumber, rownumber);

                string str = GetEntityStr(entityid, ref canUseCache);
                // With no text, the editor is returned without items.
                if (string.IsNullOrEmpty(str)) return treeboxx;

                string[] entityList = str.Split("\n".ToCharArray());
                Dictionary<string, TreeItem> itemFinder;
                List<TreeItem> items = GetTreeItems(entityList, allEdition, out itemFinder);
                List<TreeItem> childItems = BuildTree(items, itemFinder);

                // The width is the byte length of the longest "code|title" caption plus five,
                // counted with the system default encoding, so double-byte characters count wider.
                // Example: a longest caption of 0101|Cash is 9 bytes, which gives 14.
                var maxLen = -1;
                maxLen = BuildGridTree(treeboxx, childItems, 0, maxLen);
                if (maxLen > 0)
                {
                    treeboxx.ListCharCount = maxLen + 5;
                }
                // With more than 20 items in total, the drop-down shows 20 lines at a time.
                if (treeboxx.TotalCount > 20)
                {
                    treeboxx.ShowLineCount = 20;
                }

                return treeboxx;
            }
            finally
            {
                jQGrid.Parent.Cursor = currentCursor;
            }
        }

        /// <summary>
        /// Fills an existing ITreeEditor the same way as the grid overload, but sets the
        /// application-wide wait cursor and does not check for empty text. canUseCache starts false
        /// here, so it returns true only when this call stored the text. Captions come from
        /// GetShowText, not from style.
        /// </summary>
        public static bool GenerateTreeEditor(JQGridViewControl.ITreeEditor treeEditor,
            int colnumber, int rownumber, int entityid,
            DataLinkEnumStyle style, bool allEdition)
        {
            try
            {
                Application.UseWaitCursor = true;
                Cursor.Current = Cursors.WaitCursor;

                bool canUseCache = false;

                string str = GetEntityStr(entityid,ref canUseCache);
                String[] entityList = str.Split("\n".ToCharArray());
                Dictionary<string, TreeItem> itemFinder;
                List<TreeItem> items = GetTreeItems(entityList, allEdition, out itemFinder);
                List<TreeItem> childItems = BuildTree(items, itemFinder);
                var maxLen = -1;

                maxLen = BuildGridTree(treeEditor, childItems, 0, maxLen);

                if (maxLen > 0)
                {
                    treeEditor.ListCharCount = maxLen + 5;
                }
                if (treeEditor.TotalCount > 20)
                {
                    treeEditor.ShowLineCount = 20;
                }

                return canUseCache;
            }
            finally
            {
                Application.UseWaitCursor = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds each item under parent (0 at the top level) and recurses with the index returned by
        /// Add, so children attach to their own node. It returns the largest byte length among the
        /// incoming maxLen and every caption in the subtree.
        /// </summary>
        private static int BuildGridTree(ITreeEditor treeEditor, List<TreeItem> childItems, int parent, int maxLen)
        {
            foreach (var item in childItems)
            {
                var text = GetShowText(item);
                var len = Encoding.Default.GetByteCount(text);

                if (len > maxLen)
                {
                    maxLen = len;
                }

                var itemIndex = treeEditor.Add(parent, text);

                // The child call starts from the current maximum, so its return value is already
                // at least maxLen. The comparison below keeps whichever is larger.
                len = BuildGridTree(treeEditor, item.Childs, itemIndex, maxLen);

                if (len > maxLen)
                {
                    maxLen = len;
                }
            }

            return maxLen;
        }

        /// <summary>
        /// Caption format used by both GenerateTreeEditor overloads, for example 01|Asset.
        /// </summary>
        private static string GetShowText(TreeItem item)
        {
            return item.Key + "|" + item.Title;
        }

        /// <summary>
        /// dicvalue holds "code:title" pairs separated by commas. If dickey is a node recorded in
        /// dicRoot, its pairs are added under that node and recorded in dic. If dickey is in dic,
        /// they are added and recorded in dicRoot. The two maps therefore alternate level by level.
        /// It returns the longest caption byte count, and a code added twice to the same map makes
        /// Add throw.
        /// </summary>
        private static int FindRootAndGenerate(string dickey, string dicvalue, DataLinkEnumStyle style, TreeEditor treeboxx, Dictionary<string, int> dic, Dictionary<string, int> dicRoot)
        {
            int len = 0;
            int parentIndex;
            if (dicRoot.TryGetValue(dickey, out parentIndex))
            {
                string[] pairs = dicvalue.Split(",".ToCharArray());
                foreach (string pair in pairs)
                {
                    string caption = GetCaption(pair.Split(":".ToCharArray())[0], pair.Split(":".ToCharArray())[1], style);

                    int byteCount = Encoding.Default.GetByteCount(caption);
                    if (len < byteCount)
                    {
                        len = byteCount;
                    }
                    int nodeIndex = treeboxx.Add(parentIndex, caption);
                    dic.Add(pair.Split(":".ToCharArray())[0], nodeIndex);
                }
            }
            if (dic.TryGetValue(dickey, out parentIndex))
            {
                string[] pairs = dicvalue.Split(",".ToCharArray());
                foreach (string pair in pairs)
                {
                    string caption = GetCaption(pair.Split(":".ToCharArray())[0], pair.Split(":".ToCharArray())[1], style);
                    int byteCount = Encoding.Default.GetByteCount(caption);
                    if (len < byteCount)
                    {
                        len = byteCount;
                    }
                    int nodeIndex = treeboxx.Add(parentIndex, caption);
                    dicRoot.Add(pair.Split(":".ToCharArray())[0], nodeIndex);
                }
            }
            return len;

        }

        /// <summary>
        /// Convenience overload that discards the flag saying whether the text was stored.
        /// </summary>
        public static string GetEntityStr(int entityViewId)
        {
            bool canUseCache = false;
            return GetEntityStr(entityViewId, ref canUseCache);
        }

        public static string GetEntityStr(int entityViewId,ref bool canUseCache)
        {
            string str;
            DynamicTreeKey key = new DynamicTreeKey();
            key.EntityViewId = entityViewId;
            key.CurPeriod = CurPeriod;
            key.Operation = Operation;
            // On a miss the text is fetched from StaticTree and stored only if it contains
            // StaticTreePrefix. canUseCache is set true only in that case and is otherwise left
            // unchanged.
            if (!_cacheDic.TryGetValue(key, out str))
            {
                StaticTree.StaticTree t = new StaticTree.StaticTree();
                str = t.GetEntityStr(entityViewId, CurPeriod, Operation);

                if (str.Contains(StaticTreePrefix))
                {
                    _cacheDic.Add(key, str);
                    canUseCache = true;
                }
            }

            return str;
        }

        /// <summary>
        /// The flag value is not consulted. Every call fetches from StaticTree and leaves _cacheDic
        /// untouched.
        /// </summary>
        public static string GetEntityStr(int entityViewId,bool unUseCache)
        {
            DynamicTreeKey key = new DynamicTreeKey();
            key.EntityViewId = entityViewId;
            key.CurPeriod = CurPeriod;
            key.Operation = Operation;
            StaticTree.StaticTree t = new StaticTree.StaticTree();
            return t.GetEntityStr(entityViewId, CurPeriod, Operation);
        }

        /// <summary>
        /// Example with code 01 and title Asset: CodeAndName gives 01|Asset, OnlyCode gives 01, and
        /// OnlyName or any other style gives Asset.
        /// </summary>
        private static string GetCaption(string code, string title, DataLinkEnumStyle captionStyle)
        {
            switch (captionStyle)
            {
                case DataLinkEnumStyle.CodeAndName:
                    return code + "|" + title;
                case DataLinkEnumStyle.OnlyCode:
                    return code;
                case DataLinkEnumStyle.OnlyName:
                    return title;
                default:
                    return title;
            }
        }

        /// <summary>
        /// Assigning the same value keeps all caches. A new value replaces the plain and
        /// current-version hash-list caches, while the raw text, filter and all-version caches
        /// remain.
        /// </summary>
        public static DateTime Time
        {
            get { return _time; }
            set
            {
                if (_time != value)
                {
                    _time = value;
                    _cacheHashList = new Dictionary<DynamicTreeKey, HashList<string, string>>();// clear cached.
                    _cacheVersionHash = new Dictionary<DynamicTreeKey, HashList<string, string>>();
                }
            }
        }

        /// <summary>
        /// Part of every DynamicTreeKey and passed to StaticTree. Changing it clears nothing; it
        /// just selects other cache entries.
        /// </summary>
        public static string CurPeriod { get; set; }

        /// <summary>
        /// The attribute is only metadata and does not initialize the property, so Operation starts
        /// at 0 until it is set.
        /// </summary>
        [System.ComponentModel.DefaultValue(-1)]
        public static int Operation { get; set; }

        /// <summary>
        /// Case-sensitive substring test on each line; any line mentioning SupportDV anywhere marks
        /// the whole text as versioned.
        /// </summary>
        private static bool IsSupportVersion(string[] entityList)
        {
            foreach (var entity in entityList)
            {
                if (!string.IsNullOrEmpty(entity) && entity.Contains("SupportDV"))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Every item exists in itemFinder before linking, so a child can attach to a parent that
        /// appears later in the list. Items without a parent, or whose parent code is unknown,
        /// become top-level. Order within each level follows the input.
        /// </summary>
        private static List<TreeItem> BuildTree(List<TreeItem> childItems, Dictionary<string, TreeItem> itemFinder)
        {
            var result = new List<TreeItem>();

            TreeItem item;
            foreach (var child in childItems)
            {
                if (string.IsNullOrEmpty(child.Parent))
                {
                    result.Add(child);
                    continue;
                }

                // itemFinder keeps the first item for each code, so children attach to that first
                // occurrence.
                if (itemFinder.TryGetValue(child.Parent, out item))
                {
                    item.Childs.Add(child);
                    continue;
                }

                result.Add(child);
            }

            return result;
        }

        /// <summary>
        /// Each data line looks like prefix["key"]=json;. The key becomes the Parent of every item
        /// on the line, except for root, whose items get a null Parent. maxTree set to true makes
        /// FindChild take the last version row of each item.
        /// </summary>
        private static List<TreeItem> GetTreeItems(String[] entityList, bool maxTree, out Dictionary<string, TreeItem> itemFinder)
        {
            itemFinder = new Dictionary<string, TreeItem>();

            bool isMultVer = IsSupportVersion(entityList);

            var childs = new List<TreeItem>();

            int minusTime = 0;

            foreach (string s in entityList)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    // Only sides[1] is parsed, so a line is read up to its second '=' if it has
                    // one.
                    String[] sides = s.Split("=".ToCharArray());
                    if (sides.Length >= 2)
                    {
                        int openBracket = sides[0].IndexOf('[');
                        int closeBracket = sides[0].IndexOf(']');
                        if (openBracket != -1)
                        {
                            string key = sides[0].Substring(openBracket + 1, closeBracket - openBracket - 1).Trim('"');
                            // Meta sections carry no tree items.
                            if (key.Equals("showType", StringComparison.OrdinalIgnoreCase) ||
                                key.Equals("noCache", StringComparison.OrdinalIgnoreCase) ||
                                key.Equals("version", StringComparison.OrdinalIgnoreCase))
                            {
                                continue;
                            }

                            // minusTime is updated here and used for every later line, so the
                            // SupportDV line must come before the data lines; items parsed before
                            // it are matched with minusTime 0.
                            if (key.Equals("SupportDV", StringComparison.OrdinalIgnoreCase))
                            {
                                // 主界面时间。
                                string cahcheTime = sides[1].Split(",[]".ToCharArray())[3].Trim('"');
                                minusTime = CalculateMonth(cahcheTime, Time);
                                // -100000 is the value CalculateMonth returns when the start year
                                // is 1. The whole tree is then shown with the newest version of
                                // each item.
                                if (minusTime == -100000)
                                {
                                    maxTree = true;
                                }
                                continue;
                            }

                            bool isRoot = key.Equals("root", StringComparison.OrdinalIgnoreCase);

                            // The string after '=' without its trailing semicolon is converted to
                            // a JsonObject and walked as a dictionary of code to value.
                            JsonObject obj = (JsonObject)sides[1].TrimEnd(';');

                            foreach (KeyValuePair<string, object> child in (Dictionary<string, object>)obj)
                            {
                                if (child.Key == KeyArray)
                                {
                                    continue;
                                }
                                // FindChild returns null when no version row covers minusTime, and
                                // such items are left out.
                                TreeItem item = FindChild(child, isMultVer, minusTime, maxTree);
                                if (item == null || string.IsNullOrEmpty(child.Key))
                                {
                                    continue;
                                }

                                if (string.IsNullOrEmpty(child.Key) || !child.Key.Equals(KeyArray))
                                {
                                    item.Parent = isRoot ? null : key;
                                    childs.Add(item);

                                    // Duplicate codes are all kept in the list, but only the first
                                    // one becomes findable as a parent.
                                    if (!itemFinder.ContainsKey(item.Key))
                                    {
                                        itemFinder.Add(item.Key, item);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return childs;
        }

        /// <summary>
        /// Parent is null for top-level items and otherwise holds the section key of the item's
        /// line. Childs is filled by BuildTree.
        /// </summary>
        class TreeItem
        {
            public string Parent;
            public string Key;
            public string Title;
            public List<TreeItem> Childs = new List<TreeItem>();
        }

        /// <summary>
        /// In a plain tree the value is the title itself. In a versioned tree it is a list of rows
        /// [from, to, title, ...] scanned from the last row back, and the first row found wins.
        /// Example: rows [0,12,A] and [12,-1,B] with minusTime 15 give B, since 15 ≥ 12 and -1
        /// means open-ended; with minusTime 5 they give A. It returns null if no row fits.
        /// </summary>
        private static TreeItem FindChild(KeyValuePair<string, object> child, bool isMultVer, int minusTime, bool maxTree)
        {
            if (!isMultVer)
            {
                return new TreeItem()
                {
                    Key = child.Key,
                    Title = child.Value.ToString().Trim('"')
                };
            }

            ArrayList values = (ArrayList)child.Value;

            for (int i = values.Count - 1; i >= 0; i--)
            {
                ArrayList value = (ArrayList)values[i];
                // In full-tree mode the last row is taken without checking its bounds.
                if (maxTree)
                {

                    return new TreeItem()
                    {
                        Key = child.Key,
                        Title = value[2].ToString().Trim('"')
                    };
                }
                // The casts require both bounds to be boxed ints as produced by the parser.
                int minustTimDown = (int)value[0];
                int minustTimeUp = (int)value[1];
                if (minusTime >= minustTimDown)
                {
                    if (minusTime < minustTimeUp || minustTimeUp == -1)
                    {
                        return new TreeItem()
                        {
                            Key = child.Key,
                            Title = value[2].ToString().Trim('"')
                        };
                    }
                }
            }

            return null;
        }
        #region 自动实体树版本信息
        /// <summary>
        /// Builds a version-filtered tree in the cell editor. The SupportDV line sets
        /// SupportVersion, NeedReload, MinTime and the shared cha, and every other section line is
        /// reduced to one chosen row per code in total. The tree is then built from the root
        /// section, with the other sections attached through the alternating dic and dicRoot maps.
        /// </summary>
        public static object VersionStaticTreeClass(AxJQGridView jQGrid,
            int colnumber, int rownumber, int entityid,
            DataLinkEnumStyle style, bool allEdition)
        {
            jQGrid.SetEditorMode(colnumber, rownumber, colnumber, rownumber, TxEditMode.TxCombo);
            TreeEditor treeboxx = (TreeEditor)jQGrid.GetEitor(colnumber, rownumber);

            string str = GetEntityStr(entityid);
            if (string.IsNullOrEmpty(str)) return treeboxx;
            Dictionary<String, Dictionary<String, object>> total = new Dictionary<string, Dictionary<String, object>>();
            Dictionary<string, int> dic = new Dictionary<string, int>();
            Dictionary<string, int> dicRoot = new Dictionary<string, int>();
            string temp = GetEntityStr(entityid);
            String[] entityList = temp.Split("\n".ToCharArray());
            Dictionary<String, object> key = new Dictionary<string, object>();
            foreach (string s in entityList)
            {
                string unquoted = s.Replace("\"", "");
                int openBracket = s.IndexOf("[");
                int closeBracket = s.IndexOf("]");
                if (openBracket != -1)
                {
                    int equalIndex = unquoted.IndexOf("=");
                    int lineLength = unquoted.Length;
                    // Brackets are located in the quoted line but cut from the unquoted one; the
                    // -3 makes up for the two removed quotes. Example: x["01"]= has '[' at 1 and
                    // ']' at 6, and the unquoted x[01]= gives Substring(2, 2), which is 01.
                    string sectionKey = unquoted.Substring(openBracket + 1, closeBracket - openBracket - 3);
                    if (!sectionKey.Equals("showType", StringComparison.OrdinalIgnoreCase) &&
                        !sectionKey.Equals("noCache", StringComparison.OrdinalIgnoreCase) &&
                        !sectionKey.Equals("version", StringComparison.OrdinalIgnoreCase))
                    {
                        key = new Dictionary<string, object>();
                        if (sectionKey == "SupportDV")
                        {
                            // Takes the text at fixed offsets after '=' up to near the line end
                            // and splits it on commas: item 0 is the version flag, item 1 the
                            // reload flag and item 2 the start time.
                            string supportDV = unquoted.Substring(equalIndex + 3, lineLength - equalIndex - 5);
                            string[] vercontent = supportDV.Split(",".ToCharArray());
                            SupportVersion = vercontent[0] == "1" ? true : false;
                            NeedReload = vercontent[1] == "1" ? true : false;
                            MinTime = vercontent[2];
                            // Only the filtered tree needs the month offset. A start year of 1
                            // switches to showing all versions, and that affects every later line.
                            if (!allEdition)  // 全版本不需要初始化截止时间
                            {
                                cha = CalculateMonth(MinTime, Time);
                                // With no cut-off every version is shown, as for the full tree.
                                if (cha == -100000)
                                {
                                    allEdition = true;
                                }
                            }
                        }
                        else
                        {

                            string assignment = s.TrimStart('x').TrimEnd(';');
                            string[] sides = assignment.Split('=');
                            string value = sides[1];

                            JsonObject obj = (JsonObject)value;
                            // With several rows, FindCurrent picks the row covering cha. With a
                            // single row, an end of -1 is treated as 9999. Example: a row
                            // [3,-1,...] with cha 27 is kept because 3 ≤ 27 < 9999.
                            if (!allEdition)  // 全版本需要更改
                            {
                                foreach (KeyValuePair<string, object> child in (Dictionary<string, object>)obj)
                                {
                                    System.Collections.ArrayList currentChild = new ArrayList();
                                    if (((ArrayList)child.Value).Count > 1)
                                    {
                                        currentChild = FindCurrent((ArrayList)child.Value);
                                        if (currentChild != null)
                                        {
                                            key.Add(child.Key, currentChild);
                                        }
                                    }
                                    else
                                    {

                                        currentChild = (ArrayList)((ArrayList)child.Value)[0];
                                        object minustDown = currentChild[0];
                                        int minustTimeUp = (int)currentChild[1] == -1 ? 9999 : (int)currentChild[1];
                                        if (cha >= (int)minustDown && cha < minustTimeUp)
                                        {
                                            key.Add(child.Key, ((ArrayList)child.Value)[0]);
                                        }
                                    }
                                }
                                // total is a Dictionary, so a section key that appears twice makes
                                // Add throw.
                                total.Add(sectionKey, key);
                            }
                            else
                            {
                                foreach (KeyValuePair<string, object> child in (Dictionary<string, object>)obj)
                                {
                                    System.Collections.ArrayList currentChild = new ArrayList();
                                    if (((ArrayList)child.Value).Count > 1)
                                    {
                                        for (int i = 0; i < ((ArrayList)child.Value).Count; i++)
                                        {
                                            object currenti = ((ArrayList)child.Value)[i];
                                            // In full-edition mode a row qualifies if it has four
                                            // elements or an open end of -1. The indexer lets a
                                            // later qualifying row replace an earlier one, so the
                                            // last qualifying row wins.
                                            if (((ArrayList)currenti).Count == 4 || Convert.ToInt32(((ArrayList)currenti)[1]) == -1)
                                            {
                                                key[child.Key] = currenti;
                                            }
                                        }

                                    }
                                    else
                                    {

                                        currentChild = (ArrayList)((ArrayList)child.Value)[0];
                                        if (currentChild.Count == 4 || Convert.ToInt32(currentChild[1]) == -1)
                                        {
                                            key.Add(child.Key, ((ArrayList)child.Value)[0]);
                                        }
                                    }
                                }
                                total.Add(sectionKey, key);
                            }
                        }
                    }
                }
            }
            // The editor is fetched again after parsing, from the same cell as before.
            jQGrid.SetEditorMode(colnumber, rownumber, colnumber, rownumber, TxEditMode.TxCombo);
            TreeEditor treebox = (TreeEditor)jQGrid.GetEitor(colnumber, rownumber);


            {
                // A root section is required, since the indexer throws when it is missing. Its
                // codes become top-level nodes under index 0 and are recorded in dic.
                System.Collections.Generic.Dictionary<string, object> rootChilden = total["root"];
                foreach (KeyValuePair<String, object> k in rootChilden)
                {
                    ArrayList value = (ArrayList)k.Value;
                    string caption = GetCaption(k.Key, value[2].ToString(), style);
                    int nodeIndex = treebox.Add(0, caption);
                    dic.Add(k.Key, nodeIndex);
                }

                //在dic中查找root chilren 添加到dicRoot中
                foreach (KeyValuePair<string, System.Collections.Generic.Dictionary<string, object>> g in total)
                {
                    if (g.Key != "" && g.Value != null)
                    {
                        VersionTreeFindRootAndGenerate(g.Key, g.Value, style, treebox, dic, dicRoot);
                    }
                }
                if (treebox.TotalCount > 20)
                {
                    treebox.ShowLineCount = 20;
                }
                return treebox;
            }
        }

        /// <summary>
        /// Checks every row in order and keeps the last one whose range holds cha, meaning from ≤
        /// cha and either cha &lt; to or to equals -1. It returns null when none match. Example:
        /// rows [0,12,A] and [12,-1,B] with cha 12 give B.
        /// </summary>
        private static ArrayList FindCurrent(ArrayList pair)
        {
            ArrayList current = null;
            foreach (object o in pair)
            {
                if (cha >= Convert.ToInt32(((ArrayList)o)[0]))
                {
                    if (cha < Convert.ToInt32(((ArrayList)o)[1]) || Convert.ToInt32(((ArrayList)o)[1]) == -1)
                    {
                        current = (ArrayList)o;
                    }
                }
            }
            return current;

        }
        /// <summary>
        /// The parameter named root receives dic and the one named child receives dicRoot. If key
        /// is a node in the first map, its rows are added under it and recorded in the second map,
        /// and the reverse also applies, so the levels alternate between the two maps. Captions use
        /// element 2 of each row as the title.
        /// </summary>
        private static void VersionTreeFindRootAndGenerate(string key, System.Collections.Generic.Dictionary<string, object> dictionary, DataLinkEnumStyle style, TreeEditor editor, System.Collections.Generic.Dictionary<string, int> root, System.Collections.Generic.Dictionary<string, int> child)
        {
            int parentIndex;
            if (root.TryGetValue(key, out parentIndex))
            {
                foreach (System.Collections.Generic.KeyValuePair<string, object> entry in dictionary)
                {
                    ArrayList value = (ArrayList)entry.Value;
                    string caption = GetCaption(entry.Key, value[2].ToString(), style);
                    int nodeIndex = editor.Add(parentIndex, caption);
                    child.Add(entry.Key, nodeIndex);
                }
            }
            if (child.TryGetValue(key, out parentIndex))
            {
                foreach (System.Collections.Generic.KeyValuePair<string, object> entry in dictionary)
                {
                    ArrayList value = (ArrayList)entry.Value;
                    string caption = GetCaption(entry.Key, value[2].ToString(), style);
                    int nodeIndex = editor.Add(parentIndex, caption);
                    root.Add(entry.Key, nodeIndex);
                }
            }

        }

        /// <summary>
        /// mintime is read as year-month separated by '-'. The result is the number of months from
        /// it to dateTime, for example one year later with month 2 against month 11 gives 1*12 +
        /// (2-11) = 3. A year part of 1 returns the sentinel -100000, which callers treat as
        /// showing all versions.
        /// </summary>
        private static int CalculateMonth(string mintime, DateTime dateTime)
        {
            int year;
            int month;
            if (Convert.ToInt32(mintime.Split('-')[0]) == 1 && Convert.ToInt32(mintime.Split('-')[0]) == 1)
            {
                return -100000;
            }
            year = dateTime.Year - Convert.ToInt32(mintime.Split('-')[0]);
            month = dateTime.Month - Convert.ToInt32(mintime.Split('-')[1]);
            return year * 12 + month;
        }

        /// <summary>
        /// The text is cached by entity view id alone, whatever the marker. On the first fetch the
        /// first SupportDV line sets the shared SupportVersion and NeedReload flags and is recorded
        /// in _mutlVerTreeFinder, and the scan stops there.
        /// </summary>
        private static string GetVersionJSStr(int entityViewId)
        {
            string str;
            if (!_cacheTreeData.TryGetValue(entityViewId, out str))
            {
                StaticTree.StaticTree t = new StaticTree.StaticTree();
                str = t.GetEntityStr(entityViewId, CurPeriod, Operation);
                _cacheTreeData.Add(entityViewId, str);
                String[] entityList = str.Split("\n".ToCharArray());
                foreach (string s in entityList)
                {
                    string unquoted = s.Replace("\"", "");
                    int openBracket = s.IndexOf("[");
                    int closeBracket = s.IndexOf("]");
                    if (openBracket != -1)
                    {
                        int equalIndex = unquoted.IndexOf("=");
                        int lineLength = unquoted.Length;
                        string sectionKey = unquoted.Substring(openBracket + 1, closeBracket - openBracket - 3);
                        if (!sectionKey.Equals("showType", StringComparison.OrdinalIgnoreCase) &&
                            !sectionKey.Equals("noCache", StringComparison.OrdinalIgnoreCase) &&
                            !sectionKey.Equals("version", StringComparison.OrdinalIgnoreCase))
                        {
                            if (sectionKey == "SupportDV")
                            {
                                string supportDV = unquoted.Substring(equalIndex + 3, lineLength - equalIndex - 5);

                                string[] vercontent = supportDV.Split(",".ToCharArray());
                                SupportVersion = vercontent[0] == "1" ? true : false;
                                NeedReload = vercontent[1] == "1" ? true : false; ;
                                _mutlVerTreeFinder.Add(entityViewId, SupportVersion);
                                break;
                            }
                        }
                    }
                }

            }
            return str;
        }

        public static CacheTree GetEntityTree(int entityViewId, bool completeTree)
        {
            return null;
        }
        /// <summary>
        /// For versioned text, it returns a cached or newly built code-to-title map of the chosen
        /// version rows, using the same row rules as VersionStaticTreeClass. For plain text it
        /// falls back to GetHashList. Raw text comes from GetVersionJSStr, so it is not refetched
        /// when CurPeriod or Operation change, but the result cache does depend on them.
        /// </summary>
        public static HashList<string, string> GetVersionHashList(int entityViewId, bool allEdition)
        {
            HashList<string, string> result = new HashList<string, string>();
            string iceTime;
            string temp = GetVersionJSStr(entityViewId);
            if (IsSupportVersion(temp.Split("\n".ToCharArray())))
            {

                DynamicTreeKey key = new DynamicTreeKey();
                key.EntityViewId = entityViewId;
                key.CurPeriod = CurPeriod;
                key.Operation = Operation;
                // The cache is chosen from the caller's allEdition. If the start year later forces
                // all versions, the result is still stored in the current-version cache.
                Dictionary<DynamicTreeKey, HashList<string, string>> versionCache = allEdition ? _cacheAllVersionHash : _cacheVersionHash;
                if (!versionCache.TryGetValue(key, out result))
                {
                    result = new HashList<string, string>();
                    String[] entityList = temp.Split("\n".ToCharArray());
                    foreach (string s in entityList)
                    {
                        string unquoted = s.Replace("\"", "");
                        int openBracket = s.IndexOf("[");
                        int closeBracket = s.IndexOf("]");
                        if (openBracket != -1)
                        {
                            int equalIndex = unquoted.IndexOf("=");
                            int lineLength = unquoted.Length;
                            string sectionKey = unquoted.Substring(openBracket + 1, closeBracket - openBracket - 3);
                            if (!sectionKey.Equals("showType", StringComparison.OrdinalIgnoreCase) &&
                                !sectionKey.Equals("noCache", StringComparison.OrdinalIgnoreCase) &&
                                !sectionKey.Equals("version", StringComparison.OrdinalIgnoreCase))
                            {
                                if (sectionKey == "SupportDV")
                                {
                                    string supportDV = unquoted.Substring(equalIndex + 3, lineLength - equalIndex - 5);

                                    string[] vercontent = supportDV.Split(",".ToCharArray());
                                    iceTime = vercontent[2];
                                    if (!allEdition)  // 全版本不需要初始化截止时间
                                    {
                                        // The shared cha is updated here and read by FindCurrent
                                        // for the section lines that follow.
                                        cha = CalculateMonth(iceTime, Time);
                                        if (cha == -100000)
                                        {
                                            allEdition = true;
                                        }
                                    }
                                }
                                else
                                {
                                    System.Collections.ArrayList currentChild = new ArrayList();
                                    string assignment = s.TrimStart('x').TrimEnd(';');
                                    string[] sides = assignment.Split('=');
                                    string value = sides[1];
                                    JsonObject obj = (JsonObject)value;
                                    if (!allEdition)  // 全版本需要更改
                                    {
                                        foreach (KeyValuePair<string, object> child in (Dictionary<string, object>)obj)
                                        {
                                            currentChild = new ArrayList();
                                            if (((ArrayList)child.Value).Count > 1)
                                            {
                                                currentChild = FindCurrent((ArrayList)child.Value);
                                                if (currentChild != null)
                                                {
                                                    result.Add(child.Key, currentChild[2].ToString());
                                                }
                                            }
                                            else
                                            {

                                                currentChild = (ArrayList)((ArrayList)child.Value)[0];
                                                object minustDown = currentChild[0];
                                                int minustTimeUp = (int)currentChild[1] == -1 ? 9999 : (int)currentChild[1];
                                                if (cha >= (int)minustDown && cha < minustTimeUp)
                                                {
                                                    result.Add(child.Key, currentChild[2].ToString());
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {

                                        foreach (KeyValuePair<string, object> child in (Dictionary<string, object>)obj)
                                        {
                                            currentChild = new ArrayList();
                                            if (((ArrayList)child.Value).Count > 1)
                                            {
                                                for (int i = 0; i < ((ArrayList)child.Value).Count; i++)
                                                {

                                                    object currenti = ((ArrayList)child.Value)[i];
                                                    if (((ArrayList)currenti).Count == 4 || Convert.ToInt32(((ArrayList)currenti)[1]) == -1)
                                                    {
                                                        ArrayList openRow = (ArrayList)currenti;
                                                        // The indexer replaces earlier titles, so the last
                                                        // qualifying row supplies the title.
                                                        result[child.Key] = openRow[2].ToString();
                                                    }
                                                }

                                            }
                                            else
                                            {

                                                currentChild = (ArrayList)((ArrayList)child.Value)[0];
                                                if (currentChild.Count == 4 || Convert.ToInt32(currentChild[1]) == -1)
                                                {
                                                    result.Add(child.Key, currentChild[2].ToString());
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                    // The result is cached even when no row qualified, so an empty map is returned
                    // for this key until Time changes or ClearAll runs.
                    versionCache.Add(key, result);
                }
            }
            else
            {

                result = GetHashList(entityViewId);

            }
            return result;
        }
        #endregion
    }
}
