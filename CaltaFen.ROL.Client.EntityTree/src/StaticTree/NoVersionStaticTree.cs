/*
 * Builds node hierarchies from static tree script text for either an AxJQGridView popup tree
 * editor or a WinForms TreeView held in _control. Script text is fetched per entity view together
 * with the current StaticTreeClass period and operation, and cached per instance in _cacheJSDic.
 * GetHashList builds a flat code-to-info map from that text and caches it in a static dictionary
 * shared by all instances; ClearAll empties both caches. The Generate methods first parse the
 * script into key/value rows, with row 0 holding the root code:title pairs, and add the roots.
 * Each row then goes to a FindRootAndGenerate helper, which hangs that row's children under an
 * already added parent, so rows must list parents before children.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CaltaFen.ROL.Definitions;
using System.Windows.Forms;
using AxJQGridViewControl;
using JQGridViewControl;
using System.Linq;

namespace CaltaFen.ROL.Client.EntityTree.StaticTree
{
    /// <summary>
    /// 不支持版本树，旧版本静态树的处理方式
    /// </summary>
    public class NoVersionStaticTree : IStaticTree
    {
        /// <summary>
        /// 需要引用树的控件
        /// </summary>
        private object _control;

        /// <summary>
        /// 根节点存储
        /// key:节点Code，value：节点解析后的位置
        /// </summary>
        private Dictionary<string, int> _jQtreeViewdicRoot = new Dictionary<string, int>();

        /// <summary>
        /// 除根节点的其他节点存储
        /// key:节点code,value 节点解析后的位置
        /// </summary>
        private Dictionary<string, int> _jQtreeViewdic = new Dictionary<string, int>();

        /// <summary>
        /// 根节点存储
        /// key:节点Code，value：节点
        /// </summary>
        private Dictionary<string, TreeNode> _treeViewdicRoot = new Dictionary<string, TreeNode>();

        /// <summary>
        /// 除根节点的其他节点存储
        /// key:节点code,value 节点
        /// </summary>
        private Dictionary<string, TreeNode> _treeViewDic = new Dictionary<string, TreeNode>();

        /// <summary>
        /// 已经加载过的js信息
        /// </summary>
        private Dictionary<DynamicTreeKey, string> _cacheJSDic = new Dictionary<DynamicTreeKey, string>();

        /// <summary>
        /// 构造函数，包含需要引用树的控件
        /// </summary>
        /// <param name="control"></param>
        public NoVersionStaticTree(object control)
        {
            // The control is only stored here; its type is first checked by the casts in the
            // Generate methods, so a wrong or null control fails there.
            this._control = control;
        }



        /// <summary>
        /// 根据实体共享实体Key,去获得不同版本中对应的静态树JS代码
        /// </summary>
        /// <param name="entityViewId">实体Key</param>
        /// <returns>string</returns>
        public string GetJSStr(int entityViewId)
        {
            string jsStr;
            // The key combines the view id with the current StaticTreeClass period and operation,
            // so the same view under another period or operation is fetched and cached separately.
            DynamicTreeKey key = new DynamicTreeKey() { EntityViewId = entityViewId, CurPeriod = StaticTreeClass.CurPeriod, Operation = StaticTreeClass.Operation };
            if (!_cacheJSDic.TryGetValue(key, out jsStr))
            {
                StaticTree staticTree = new StaticTree();
                // A null result is cached like any other value, so a failed fetch is not retried
                // until ClearAll runs.
                jsStr = staticTree.GetEntityStr(entityViewId, StaticTreeClass.CurPeriod, StaticTreeClass.Operation);
                _cacheJSDic.Add(key, jsStr);
            }
            return jsStr;
        }

        /// <summary>
        /// 清除所有静态树
        /// </summary>
        public void ClearAll()
        {
            _cacheJSDic.Clear();
            // _cacheHashList is static, so this drops the parsed maps of every instance, while
            // _cacheJSDic belongs to this instance only.
            _cacheHashList.Clear();
        }

        /// <summary>
        /// Shared by all instances and keyed the same way as _cacheJSDic; it is filled lazily by
        /// GetHashList.
        /// </summary>
        private static Dictionary<DynamicTreeKey, HashList<string, string>> _cacheHashList = new Dictionary<DynamicTreeKey, HashList<string, string>>();
        /// <summary>
        /// 解析静态树中的数据，并存于HashList对象中
        /// </summary>
        /// <param name="entityViewId">实体Key</param>
        /// <returns>HashList,key为节点code,value为节点的其它信息，如：tId:0,pId:01,namePath:1,parentCodes:,level:1,sortId:1
        /// </returns>
        public HashList<string, string> GetHashList(int entityViewId)
        {
            HashList<string, string> list;
            DynamicTreeKey key = new DynamicTreeKey() { EntityViewId = entityViewId, CurPeriod = StaticTreeClass.CurPeriod, Operation = StaticTreeClass.Operation };

            // On a miss the list is built and cached even when it stays empty, so a view with no
            // script returns the same empty list on later calls.
            if (!_cacheHashList.TryGetValue(key, out list))
            {
                list = new HashList<string, string>();
                // The second GetJSStr call below is answered from _cacheJSDic, so the script is
                // fetched only once.
                if (GetJSStr(entityViewId) != null)
                {
                    string[] lines = GetJSStr(entityViewId).Split('\n');
                    foreach (string line in lines)
                    {
                        // Only lines with a colon after their first character are parsed, and each
                        // one is expected to hold a {...} object.
                        if (line.IndexOf(":") > 0)
                        {
                            int openBrace = line.IndexOf("{");
                            int closeBrace = line.IndexOf("}");
                            // Example: for the line x={"01":"A","02":"B"} the text between the
                            // first '{' and the first '}' is "01":"A","02":"B", which splits into
                            // two pairs.
                            string pairsText = line.Substring(openBrace + 1, closeBrace - openBrace - 1);
                            string[] pairs = pairsText.Split(',');
                            foreach (string pair in pairs)
                            {
                                string unquotedPair = pair.Replace("\"", "");
                                // The split is at the first colon only, so a value with more
                                // colons stays whole: 01:tId:0 gives code 01 and value tId:0.
                                int colonIndex = unquotedPair.IndexOf(":");
                                string code = unquotedPair.Substring(0, colonIndex);
                                string title = unquotedPair.Substring(colonIndex + 1);
                                // The first entry for a code wins, and later duplicates from any
                                // line are dropped.
                                if (!list.ContainsKey(code))
                                {
                                    list.Add(code, title);
                                }
                            }

                        }
                    }
                }
                _cacheHashList.Add(key, list);
            }
            return list;
        }

        /// <summary>
        /// 根据实体Id获取JQgrid树实例
        /// </summary>
        /// <param name="colnumber">列</param>
        /// <param name="rownumber">行</param>
        /// <param name="entityid">实体Id</param>
        /// <param name="style">树样式</param>
        /// <returns>返回JQgrid下拉树实例</returns>
        public TreeEditor GenerateTreeInJQGridById(int colnumber, int rownumber, int entityid, DataLinkEnumStyle style)
        {

            // The parent's cursor is saved so the finally block restores it even when parsing or
            // tree building throws.
            Cursor oldCursor = (_control as Control).Parent.Cursor;
            try
            {
                (_control as Control).Parent.Cursor = Cursors.WaitCursor;
                //生成处理后的静态树字典
                string[][] dic = GenerateDicByEntityId(entityid);
                //设置xjqgrid树的为下拉
                ((AxJQGridView)_control).SetEditorMode(colnumber, rownumber, colnumber, rownumber, TxEditMode.edtTreePopup);

                // The editor is read after the cell is switched to tree popup mode, and it is cast
                // to TreeEditor; any other editor type makes this cast throw.
                TreeEditor treeboxx = (TreeEditor)((AxJQGridView)_control).GetEitor(colnumber, rownumber);
                // The position maps are reset so codes from an earlier build by this instance do
                // not collide in Dictionary.Add, which throws on duplicate keys.
                _jQtreeViewdicRoot.Clear();
                _jQtreeViewdic.Clear();
                // Widths are counted in Encoding.Default bytes rather than characters, so one
                // character may count as more than one.
                int maxWidth = 0;
                //对根节点进行添加
                string[] rootTemp = dic[0][1].Split(',');
                foreach (string pair in rootTemp)
                {
                    // Each root pair is code:title; a pair with no colon makes the [1] index
                    // throw, and any text after a second colon is dropped.
                    string rootkey = pair.Split(':')[0];
                    string rootvalue = pair.Split(':')[1];
                    //获取根节点格式后的名称，如code|title
                    string dicWrite = GetCaption(rootkey, rootvalue, style);

                    int LenRoot = Encoding.Default.GetByteCount(dicWrite);
                    //记录最大宽度
                    if (maxWidth < LenRoot)
                        maxWidth = LenRoot;
                    // Roots are added under index 0, and each returned index is stored by code so
                    // that child rows can attach to it.
                    int rootindex = treeboxx.Add(0, dicWrite);
                    _jQtreeViewdicRoot.Add(pair.Split(':')[0], rootindex);
                }

                //对其余节点进行添加
                for (int i = 0; i < dic.Count(); i++)
                {
                    // Row 0 is passed to the helper too, but it only adds nodes if its key matches
                    // a code already added. Empty or unfilled trailing rows are skipped.
                    if (dic[i] != null && !string.IsNullOrEmpty(dic[i][0]) && !string.IsNullOrEmpty(dic[i][1]))
                    {
                        // The helper adds only the children of a parent that is already mapped, so
                        // a row whose parent code first appears in a later row adds nothing.
                        int max = FindRootAndGenerateInJQGird(dic[i][0], dic[i][1], style, treeboxx, _jQtreeViewdic, _jQtreeViewdicRoot);
                        //用最大的宽度为treeboxx赋值
                        if (maxWidth < max)
                            maxWidth = max;
                    }

                }

                //最宽的节点宽度
                if (maxWidth > 0)
                {
                    // Example: if the widest caption is 12 bytes, the list width becomes 12 + 5 =
                    // 17 characters.
                    treeboxx.ListCharCount = maxWidth + 5;
                }

                //最多显示20行
                if (treeboxx.TotalCount > 20)
                {
                    // Lists taller than 20 entries are capped at 20 visible lines; shorter lists
                    // keep the editor's own setting.
                    treeboxx.ShowLineCount = 20;
                }

                return treeboxx;
            }
            finally
            {
                (_control as Control).Parent.Cursor = oldCursor;
            }
        }
        /// <summary>
        /// 生产Windows窗体树 节点
        /// 
        /// </summary>
        /// <param name="JSStr">静态树JS</param>
        /// <param name="style">显示格式</param>
        public void GenerateTreeInTreeViewByJSStr(string JSStr, DataLinkEnumStyle style)
        {
            //生成处理后的静态树字典
            string[][] dic = GenerateDicByJSStr(JSStr);
            int maxlenth = 0;
            //对根节点进行添加
            string[] rootTemp = dic[0][1].Split(',');
            // Nodes already in the TreeView are left in place; only the code-to-node maps are
            // reset below.
            TreeView treeView = ((TreeView)_control);
            this._treeViewdicRoot.Clear();
            this._treeViewDic.Clear();
            foreach (string pair in rootTemp)
            {
                string rootkey = pair.Split(':')[0];
                string rootvalue = pair.Split(':')[1];
                //获取根节点格式后的名称，如code|title
                string dicWrite = GetCaption(rootkey, rootvalue, style);
                int Len = Encoding.Default.GetByteCount(dicWrite);
                //记录最大宽度
                if (maxlenth < Len)
                    maxlenth = Len;
                // Roots go straight into treeView.Nodes and are mapped by code so the helper can
                // find them as parents.
                var rootNode = treeView.Nodes.Add(dicWrite);
                this._treeViewdicRoot.Add(pair.Split(':')[0], rootNode);
            }
            for (int i = 0; i < dic.Count(); i++)
            {
                if (dic[i] != null && !string.IsNullOrEmpty(dic[i][0]) && !string.IsNullOrEmpty(dic[i][1]))
                {
                    // The same parent-first rule as in the grid version applies here: children
                    // attach only to codes that are already mapped.
                    int max = FindRootAndGenerateInTreeView(dic[i][0], dic[i][1], style, _treeViewDic, _treeViewdicRoot);
                    //用最大的宽度为treeboxx赋值
                    if (maxlenth < max)
                        maxlenth = max;
                }
            }
        }


        /// <summary>
        ///生成静态树Dictionary
        /// </summary>
        /// <param name="JSStr">静态树JS串</param>
        /// <returns>静态树字符串dictionary</returns>
        public string[][] GenerateDicByJSStr(string JSStr)
        {
            // This parses the same way as GenerateDicByEntityId, but it takes the script text
            // directly instead of fetching it.
            string[] tempDic = JSStr.Split('\n');
            // tempindex advances only for accepted lines, so accepted rows are packed at the
            // front; the slots after them stay null or hold an empty pair.
            int tempindex = 0;
            ///字典值
            string[][] dickey = new string[tempDic.Count()][];
            foreach (string item in tempDic)
            {
                //////字典定义
                dickey[tempindex] = new string[2];
                // The bracket positions are taken from the quoted line but applied to the unquoted
                // one, and the -3 below makes up for the two removed quotes around the key.
                string unquoted = item.Replace("\"", "");
                //////数组存储标记
                int openBracket = item.IndexOf("[");
                int closeBracket = item.IndexOf("]");
                // Example: in t["01"], '[' is at 1 and ']' at 6; the unquoted text is t[01], and
                // Substring(2, 6 - 1 - 3 = 2) yields 01.
                if (openBracket != -1)
                {
                    int equalindex = unquoted.IndexOf("=");
                    int itemlenth = unquoted.Length;
                    ////////////获取关键字段
                    string firstval = unquoted.Substring(openBracket + 1, closeBracket - openBracket - 3);

                    // Entries named showType, noCache or version, in any letter case, are skipped
                    // and do not take a row.
                    if (!string.Equals(firstval, "showType", StringComparison.OrdinalIgnoreCase) 
                        && !string.Equals(firstval, "noCache", StringComparison.OrdinalIgnoreCase)
                        && !string.Equals(firstval, "version", StringComparison.OrdinalIgnoreCase))
                    {
                        // SupportDV is matched case-sensitively and makes this method throw,
                        // because this class handles only the unversioned script layout.
                        if (firstval == "SupportDV")
                        {
                            throw new Exception("静态树文件为版本树格式，请调用支持版本树的静态树方法。");
                        }
                        // The value starts two characters after the first '=' and ends three
                        // characters before the end of the line; a line too short for this makes
                        // Substring throw.
                        string firstvalue = unquoted.Substring(equalindex + 2, itemlenth - equalindex - 4);

                        ////////////字典赋值
                        dickey[tempindex][0] = firstval;
                        // The first accepted row becomes dic[0], and callers split its value into
                        // the root code:title pairs.
                        dickey[tempindex][1] = firstvalue;

                        tempindex++;
                    }
                }
            }
            return dickey;

        }

        /// <summary>
        /// 生成静态树Dictionary
        /// </summary>
        /// <param name="entityid">实体ID</param>
        /// <returns>静态树字符串dictionary</returns>
        public string[][] GenerateDicByEntityId(int entityid)
        {

            // A null script throws before any parsing; the second GetJSStr call is answered from
            // the cache.
            if (GetJSStr(entityid) == null)
            {
                throw new NullReferenceException("静态树文件获取失败!");
            }
            // From here on the parse matches GenerateDicByJSStr step for step, including the
            // SupportDV check and the skipped setting names.
            string[] tempDic = GetJSStr(entityid).Split('\n');
            int tempindex = 0;
            ///字典值
            string[][] dickey = new string[tempDic.Count()][];
            foreach (string item in tempDic)
            {
                //////字典定义
                dickey[tempindex] = new string[2];
                string unquoted = item.Replace("\"", "");
                //////数组存储标记
                int openBracket = item.IndexOf("[");
                int closeBracket = item.IndexOf("]");
                if (openBracket != -1)
                {
                    int equalindex = unquoted.IndexOf("=");
                    int itemlenth = unquoted.Length;
                    ////////////获取关键字段
                    string firstval = unquoted.Substring(openBracket + 1, closeBracket - openBracket - 3);

                    if (!string.Equals(firstval, "showType", StringComparison.OrdinalIgnoreCase)
                        && !string.Equals(firstval, "noCache", StringComparison.OrdinalIgnoreCase)
                        && !string.Equals(firstval, "version", StringComparison.OrdinalIgnoreCase))
                    {
                        if (firstval == "SupportDV")
                        {
                            throw new Exception("静态树文件为版本树格式，请调用支持版本树的静态树方法。");
                        }
                        string firstvalue = unquoted.Substring(equalindex + 2, itemlenth - equalindex - 4);

                        ////////////字典赋值
                        dickey[tempindex][0] = firstval;
                        dickey[tempindex][1] = firstvalue;

                        tempindex++;
                    }
                }
            }
            return dickey;
        }
        /// <summary>
        /// 生成静态树节点名称
        /// </summary>
        /// <param name="code">静态树节点值</param>
        /// <param name="title">静态树节点标题</param>
        /// <param name="captionStyle">数据格式</param>
        /// <returns></returns>

        private static string GetCaption(string code, string title, DataLinkEnumStyle captionStyle)
        {
            // Example: code 01 and title Sales give 01|Sales for Both, 01 for Code, and Sales for
            // Title or any other style.
            switch (captionStyle)
            {
                case DataLinkEnumStyle.Both:
                    return code + "|" + title;
                case DataLinkEnumStyle.Code:
                    return code;
                case DataLinkEnumStyle.Title:
                    return title;
                default:
                    return title;
            }
        }
        /// <summary>
        /// 生成jqgrid树节点并返回当前数据项的长度
        /// </summary>
        /// <param name="dickey">静态树节点code</param>
        /// <param name="dicvalue">静态树节点标题</param>
        /// <param name="style">数据格式类型</param>
        /// <param name="treeboxx">要生成的jqgridTree</param>
        /// <param name="dic">除根节点以外的节点集合：key:节点code,value 节点解析后的位置</param>
        /// <param name="dicRoot">根节点集合： key:节点Code，value：节点解析后的位置</param>
        /// <returns>当前数据项的长度</returns>
        private static int FindRootAndGenerateInJQGird(string dickey, string dicvalue, DataLinkEnumStyle style, TreeEditor treeboxx, Dictionary<string, int> dic, Dictionary<string, int> dicRoot)
        {
            //当前数据项的最长字节
            int itemMaxChar = 0;
            //用新的数据，父节点是旧数据的数据添加
            int rootindex;
            // The two maps alternate by depth. Children of a node found in dicRoot are recorded in
            // dic, and children of a node found in dic go back into dicRoot, so roots,
            // grandchildren and deeper even levels share one map.
            if (dicRoot.TryGetValue(dickey, out rootindex))
            {
                // dicvalue is the comma-separated code:title list of this parent's children.
                string[] rootTemp = dicvalue.Split(',');
                foreach (string pair in rootTemp)
                {
                    string rootkey = pair.Split(':')[0];
                    string rootvalue = pair.Split(':')[1];
                    string dicW = GetCaption(rootkey, rootvalue, style);
                    int Len = Encoding.Default.GetByteCount(dicW);
                    //记录最大宽度
                    if (itemMaxChar < Len)
                        itemMaxChar = Len;
                    int index = treeboxx.Add(rootindex, dicW);
                    // Dictionary.Add throws if a child code is already recorded in this map, so
                    // codes must be unique within each depth parity.
                    dic.Add(pair.Split(':')[0], index);
                }
            }

            //父节点是新数据的进行添加
            if (dic.TryGetValue(dickey, out rootindex))
            {
                // This is reached for parents recorded in dic; their children go into dicRoot, the
                // map the first block reads for later rows.
                string[] pairs = dicvalue.Split(',');
                foreach (string pair in pairs)
                {
                    string key = pair.Split(':')[0];
                    string value = pair.Split(':')[1];
                    string dicW = GetCaption(key, value, style);
                    int Len = Encoding.Default.GetByteCount(dicW);
                    //记录最大宽度
                    if (itemMaxChar < Len)
                        itemMaxChar = Len;

                    int index = treeboxx.Add(rootindex, dicW);
                    dicRoot.Add(pair.Split(':')[0], index);
                }
            }
            // Returns the widest child caption of this row in bytes, or 0 when the parent code is
            // in neither map.
            return itemMaxChar;
        }

        /// <summary>
        /// 生成Windows窗体树节点并返回当前数据项的长度
        /// </summary>
        /// <returns>当前数据项的长度</returns>
        private static int FindRootAndGenerateInTreeView(string dickey, string dicvalue, DataLinkEnumStyle style, Dictionary<string, TreeNode> dic, Dictionary<string, TreeNode> dicRoot)
        {
            //当前数据项的最长字节
            int itemMaxChar = 0;
            TreeNode root;
            //用新的数据，父节点是旧数据的数据添加
            if (dicRoot.TryGetValue(dickey, out root))
            {
                // Mirrors the grid helper, with TreeNode objects in place of indexes; each child
                // goes into its parent's own Nodes collection.
                string[] rootTemp = dicvalue.Split(',');
                foreach (string pair in rootTemp)
                {
                    string rootkey = pair.Split(':')[0];
                    string rootvalue = pair.Split(':')[1];
                    string dicW = GetCaption(rootkey, rootvalue, style);
                    int Len = Encoding.Default.GetByteCount(dicW);
                    //记录最大宽度
                    if (itemMaxChar < Len)
                        itemMaxChar = Len;
                    var node = root.Nodes.Add(dicW);
                    // As in the grid helper, a repeated child code makes Add throw, leaving nodes
                    // already added in the TreeView.
                    dic.Add(pair.Split(':')[0], node);
                }
            }

            //父节点是新数据的进行添加
            if (dic.TryGetValue(dickey, out root))
            {
                string[] pairs = dicvalue.Split(',');
                foreach (string pair in pairs)
                {
                    string key = pair.Split(':')[0];
                    string value = pair.Split(':')[1];
                    string dicW = GetCaption(key, value, style);
                    int Len = Encoding.Default.GetByteCount(dicW);
                    //记录最大宽度
                    if (itemMaxChar < Len)
                        itemMaxChar = Len;

                    var node = root.Nodes.Add(dicW);
                    dicRoot.Add(pair.Split(':')[0], node);
                }
            }
            return itemMaxChar;
        }
    }


}
