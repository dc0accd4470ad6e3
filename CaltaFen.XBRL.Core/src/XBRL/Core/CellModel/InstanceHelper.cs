/*
 * Builds row and column dimension models for a grid from a presentation tree under a text-block
 * locator, and maps between grid cells and dimension-item keys. InstanceHelper.Init walks the arcs
 * from that root: ordinary elements become items of one row element dimension, the first hypercube
 * met has its children walked into that same dimension, and each dimension member becomes a column
 * dimension filled with its domain members. Every item is registered under an upper-cased key in
 * DimItemFinder, which both the label callback and GridPosFinder read. Init then gets the grid
 * layout from DimensionGridViewer, switching the label language while it runs, and builds a
 * GridPosFinder over it. GridPosFinder treats each axis as nested levels and turns key
 * combinations into cell positions, or lists every cell with the items that define it.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

using CaltaFen.XBRL.TaxonomyService ;
using CaltaFen.XBRL.Core.DimensionViewer;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.Core.CellModel
{
    class InstanceHelper
    {
        private DTS _dts;
        private Instance _curInstance;
        /// <summary>
        /// Set once the first hypercube's children have been walked, so any later hypercube in the
        /// same Init is skipped; ClearCache resets it.
        /// </summary>
        private bool _hypercubeAdded;

        public List<IDimBase> RowDimList { get; private set; }
        public List<IDimBase> ColDimList { get; private set; }
        public GridPosFinder PosFinder { get; private set; }
        public DimGridInfo GridInfo { get; private set; }
        /// <summary>
        /// Upper-cased item key to item, filled by TreeItem2DimItem; the same dictionary instance
        /// is handed to GridPosFinder.
        /// </summary>
        public Dictionary<string, IDimItemBase> DimItemFinder { get; set; }
        /// <summary>
        /// Elements whose Id is a key here are left out of the row tree, together with their
        /// subtrees.
        /// </summary>
        private IDictionary<string, InsViewLocWrapper> _primaryItemFinder;

        public InstanceHelper(Instance curInstance)
        {
            _curInstance = curInstance;
            _dts = _curInstance.DTS;
        }
        /// <summary>
        /// With this constructor _curInstance stays unset; only the DTS is used by Init.
        /// </summary>
        public InstanceHelper(DTS dts)
        {
            _dts = dts;

        }
        /// <summary>
        /// Replaces the lists and the key dictionary with new instances rather than clearing them,
        /// so a GridPosFinder built by an earlier Init keeps its own dictionary.
        /// </summary>
        private void ClearCache()
        {
            PosFinder = null;
            GridInfo = null;
            RowDimList = new List<IDimBase>();
            ColDimList = new List<IDimBase>();
            DimItemFinder = new Dictionary<string, IDimItemBase>();
            _hypercubeAdded = false;
        }
        /// <summary>
        /// Must run before RowDimList, ColDimList, GridInfo or PosFinder are read. With a null node
        /// the lists are left empty and GridInfo and PosFinder stay null.
        /// </summary>
        public void Init(Loc textBlockNode, IDictionary<string, InsViewLocWrapper> primaryItemFinder)
        {
            _primaryItemFinder = primaryItemFinder;
            ClearCache();
            if (textBlockNode == null)
                return;

            //row dims..
            ElmDim elmDim = new ElmDim();
            elmDim.Key = textBlockNode.Element.Key;
            elmDim.Tag = textBlockNode;
            RowDimList.Add(elmDim);
            // The root gets a null arc, so its key is just the upper-cased element key.
            IDimItemBase firstItem = TreeItem2DimItem(true, elmDim, textBlockNode, null);
            elmDim.RootItems.Add(firstItem);
            // Children of the root hang under firstItem as ChildItems, because the parent passed
            // is not null.
            RecursiveAddRowDimItemEx(elmDim, true, textBlockNode.GetArc(), firstItem);

            //add dimesions.
            string tmpLan = CommonConst.GetDefaultLang();
            // GetDimItemShowText may switch the DTS language and the global default language while
            // the grid is generated; the finally block puts both back to the language read before,
            // even if generation throws, and clears _lan so the next Init's first label call
            // switches again.
            try
            {
                GridInfo = DimensionGridViewer.GenerateGridInfo(textBlockNode.RoleLink.Role, RowDimList, ColDimList, GetDimItemShowText, CaltaFen.XBRL.TaxonomyService.CommonConst.Lang);
            }
            finally
            {
                _dts.Config.Lang = tmpLan;

                CaltaFen.XBRL.TaxonomyService.CommonConst.DefaultLang = tmpLan;
                _lan = null;
            }

            // Built after GridInfo, since its constructor reads the axis layouts at once.
            PosFinder = new GridPosFinder(GridInfo, DimItemFinder);
        }

        /// <summary>
        /// Language last applied by GetDimItemShowText; used to skip resetting the config when
        /// consecutive calls ask for the same language.
        /// </summary>
        string _lan;
        /// <summary>
        /// Label callback for grid generation: returns null for an unknown key. For a known item
        /// whose arc is a presentation arc with a preferred label, it searches the element's labels
        /// in the link whose role equals the configured label link role, and returns the first text
        /// whose role equals the preferred label and whose language equals lan. Otherwise it falls
        /// back to the element's LabelText.
        /// </summary>
        private string GetDimItemShowText(string itemKey, string roleName, string lan)
        {
            // Changes process-wide language state; Init restores it afterwards.
            if (!lan.Equals(_lan))
            {
                _lan = lan;
                _dts.Config.Lang = lan;

                CaltaFen.XBRL.TaxonomyService.CommonConst.DefaultLang = lan;
            }
            

            IDimItemBase item;
            if (DimItemFinder.TryGetValue(itemKey, out item))
            {
                ArcNode arcNode = item.Tag as ArcNode;
                if (arcNode != null && arcNode.Loc != null && arcNode.Loc.Element != null)
                {
                    var fromPresentationArc = arcNode.Arc as PresentationArc;
                    if (fromPresentationArc != null && !string.IsNullOrEmpty(fromPresentationArc.PreferredLabel))
                    {
                        Element element = arcNode.Loc.Element;
                        IConfig conf = _dts.Config;
                        if (!string.IsNullOrEmpty(element.RelativeUri) && conf != null)
                        {
                            var ff = _dts.LabelLinkList.GetLabelByRelativeUri(element.RelativeUri);
                            foreach (var kv in ff)
                            {
                                var key = kv.Key;
                                if (key.Role.Equals(conf.LabelLinkRole))
                                {
                                    foreach (var val in kv.Value)
                                    {
                                        if (!string.IsNullOrEmpty(val.Role) && val.Lang.Equals(lan))
                                        {
                                            if (val.Role.Equals(fromPresentationArc.PreferredLabel))
                                            {
                                                return val.Text;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Reached when no preferred label is set or no label matches both role and
                    // language.
                    return arcNode.Loc.Element.LabelText;
                }
            }
            return null;
        }
        /// <summary>
        /// Wraps a locator as either an element item or a domain item of dimBase, gives it a key
        /// and an ArcNode tag, and registers it in DimItemFinder.
        /// </summary>
        IDimItemBase TreeItem2DimItem(bool isElm, IDimBase dimBase, Loc treeItem, Arc curArc)
        {
            IDimItemBase item;
            if (!isElm)
            {
                DomainDimItemImpl pdItem = new DomainDimItemImpl();
                item = pdItem;
            }
            else
            {
                item = new ElmDimItemImpl();
            }


            if (isElm)
            {
                if (item is ElmDimItemImpl)
                {
                    ((ElmDimItemImpl)item).IsAbstract = Convert.ToBoolean(treeItem.Element.Abstract);
                }
            }
            else
            {
                // A domain member is marked default when the DTS default table has
                // "dimensionKey-elementKey"; this key is not upper-cased.
                if (_dts.DimesionDefualtKey.ContainsKey(dimBase.Key + "-" + treeItem.Element.Key))
                {
                    if (item is DomainDimItemImpl)
                    {
                        ((DomainDimItemImpl)item).IsDefault = true;
                    }
                }
            }
            item.Parent = dimBase;
            string arcKey = (curArc == null) ? string.Empty : curArc.Key;
            // Example: element key "abc" in the element dimension reached through an arc with key
            // "k1" gives "ABC\k1"; in a dimension "d" with no arc key it gives "D-ABC". The arc
            // key part keeps its case.
            item.Key = string.IsNullOrEmpty(arcKey) ? GetKey(dimBase, treeItem.Element.Key) : (GetKey(dimBase, treeItem.Element.Key) + "\\" + arcKey);


            item.Tag = new ArcNode(treeItem.RoleLink, treeItem, curArc);

            // On a duplicate key the new item is still returned and placed in the tree, but key
            // lookups resolve to the first item registered.
            if (!DimItemFinder.ContainsKey(item.Key))
                DimItemFinder.Add(item.Key, item);
            return item;
        }
        private string GetKey(IDimBase dimBase, string itemBaseKey)
        {
            if (dimBase is ElmDim)

                return itemBaseKey.ToUpper();
            else
                return (dimBase.Key + "-" + itemBaseKey).ToUpper();
        }
        /// <summary>
        /// Fills a column dimension: each child of the dimension member, in arc Order, becomes a
        /// root item and its subtree is added beneath it.
        /// </summary>
        void AddDimEx(bool isElmDim, IDimBase dim, List<Arc> items)
        {
            //排序
            List<Arc> tmpItem = new List<Arc>(items);
            // Sorts a copy so the locator's own arc list keeps its order.
            tmpItem.Sort(delegate(Arc x, Arc y)
            {
                return x.Order.CompareTo(y.Order);
            });
            foreach (Arc item in tmpItem)
            {
                Loc child = item.GetLoc();
                if (child == null)
                    continue;

                IDimItemBase dimItem = TreeItem2DimItem(isElmDim, dim, child, item);
                dim.RootItems.Add(dimItem);
                RecursiveAddRowDimItemEx(dim, isElmDim, child.GetArc(), dimItem);
            }
        }

        /// <summary>
        /// Walks child arcs in Order and attaches items under parent, or as roots when parent is
        /// null. Hypercube and dimension members are not added as items themselves; they redirect
        /// the walk.
        /// </summary>
        void RecursiveAddRowDimItemEx(IDimBase dimBase, bool isElmDim, List<Arc> items, IDimItemBase parent)
        {
            //排序
            List<Arc> tmpItem = new List<Arc>(items);
            tmpItem.Sort(delegate(Arc x, Arc y)
            {
                return x.Order.CompareTo(y.Order);
            });

            foreach (Arc item in tmpItem)
            {
                Loc child = item.GetLoc();
                if (child == null)
                    continue;

                // Checked before anything else, so a primary item listed there also hides any
                // hypercube or dimension below it.
                if (_primaryItemFinder != null && _primaryItemFinder.ContainsKey(child.Element.Id))
                {
                    continue;
                }
                string substitutionGroup = child.Element.SubstitutionGroup;
                if (child.Element != null)
                {
                    // The hypercube's children go into the same dimension and under the same
                    // parent, as non-element items; the flag is set only after that walk returns.
                    if (substitutionGroup == "xbrldt:hypercubeItem")
                    {
                        if (!_hypercubeAdded)
                        {
                            RecursiveAddRowDimItemEx(dimBase, false, child.GetArc(), parent);
                            _hypercubeAdded = true;
                        }

                        continue;
                    }
                    else if (substitutionGroup == "xbrldt:dimensionItem")
                    {
                        // A new column dimension keyed by the member's element key; its Tag is the
                        // arc, not a Loc, which the check below relies on.
                        DimImpl dim = new DimImpl();
                        dim.Key = child.Element.Key;
                        dim.Tag = item;

                        ColDimList.Add(dim);
                        AddDimEx(false, dim, child.GetArc());

                        continue;
                    }
                    else
                    {
                        // Under the hypercube walk dimBase is the row element dimension, whose Tag
                        // is the text-block Loc, so ordinary items there become element items
                        // again. Under a column dimension the Tag is an Arc, so items stay domain
                        // members.
                        if (!isElmDim)
                        {
                            if (dimBase.Tag is Loc)
                            {
                                Loc locTag = dimBase.Tag as Loc;
                                if (locTag.Element != null)
                                {
                                    string substitutionGroup_LocTag = locTag.Element.SubstitutionGroup;
                                    if (substitutionGroup != "xbrldt:dimensionItem")
                                    {
                                        isElmDim = true;
                                    }
                                }
                            }


                        }
                        IDimItemBase dimItem = TreeItem2DimItem(isElmDim, dimBase, child, item);
                        //如果parent==null 说明是该Primary Item的第一层视图，直接插入RootItems集合中。
                        if (parent != null)
                        {
                            parent.ChildItems.Add(dimItem);
                        }
                        else
                        {
                            dimBase.RootItems.Add(dimItem);
                        }
                        RecursiveAddRowDimItemEx(dimBase, isElmDim, child.GetArc(), dimItem);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Converts element-key combinations to grid cells and enumerates all cells of a DimGridInfo.
    /// Each axis is a list of levels, each level a list of item keys; levels nest, so a cell's
    /// offset on an axis is a mixed-radix number whose digits are the key positions per level.
    /// </summary>
    public class GridPosFinder
    {
        /// <summary>
        /// One level of an axis. Count is the level's key count (at least 1) and ChildCount the
        /// number of cells spanned by one key, i.e. the product of the counts of all deeper levels.
        /// </summary>
        class AxisInfo
        {
            public string Key;
            public int Count;
            public int ChildCount;
            public List<string> ElmKeys { get; private set; }
            /// <summary>
            /// Key to its position, or to a List&lt;int&gt; of positions when the same key appears
            /// more than once in the level.
            /// </summary>
            Dictionary<string, object> _indexFinder = new Dictionary<string, object>();
            public AxisInfo(string key, int count, int childCount, List<string> elmKeys)
            {
                Key = key;
                Count = count;
                ChildCount = childCount;
                ElmKeys = elmKeys;
                Init();
            }
            void Init()
            {
                int index = 0;
                foreach (string elmKey in ElmKeys)
                {
                    object oldIndex;
                    // The first repeat turns the stored int into a list holding both positions;
                    // later repeats append.
                    if (_indexFinder.TryGetValue(elmKey, out oldIndex))
                    {
                        if (oldIndex is List<int>)
                        {
                            (oldIndex as List<int>).Add(index);
                        }
                        else
                        {
                            List<int> tmpList = new List<int>();
                            tmpList.Add((int)oldIndex);
                            tmpList.Add(index);
                            _indexFinder[elmKey] = tmpList;
                        }
                    }
                    else
                    {
                        _indexFinder.Add(elmKey, index);
                    }
                    index++;
                }
            }
            /// <summary>
            /// Returns every position of the key in this level; an empty or unknown key gives an
            /// empty array.
            /// </summary>
            public int[] FindIndex(string elmKey)
            {
                if (string.IsNullOrEmpty(elmKey))
                    return new int[] { };

                object index;
                if (_indexFinder.TryGetValue(elmKey, out index))
                {
                    if (index is List<int>)
                        return (index as List<int>).ToArray();
                    else
                        return new int[] { (int)index };
                }
                return new int[] { };
            }
        }

        /// <summary>
        /// When true, GetCellPos results are stored per key combination and the same list instance
        /// is returned on later calls; entries are only added, never removed, by this class.
        /// </summary>
        public bool CaceOn { get; set; }
        Dictionary<string, List<CellPos>> _cellPosFinder = new Dictionary<string, List<CellPos>>();
        private List<AxisInfo> _rowInfos;
        private List<AxisInfo> _colInfos;
        private DimGridInfo _gridInfo;
        private Dictionary<string, IDimItemBase> _dimItemFinder;
        public GridPosFinder(DimGridInfo gridInfo, Dictionary<string, IDimItemBase> dimItemFinder)
        {
            _rowInfos = new List<AxisInfo>();
            _colInfos = new List<AxisInfo>();

            _gridInfo = gridInfo;
            _dimItemFinder = dimItemFinder;

            // Example: column levels with 2, 3 and 4 keys give v = 24, then ChildCount 12, 4 and
            // 1. A level with no keys counts as 1, so it does not zero the product.
            int v = 1;
            foreach (var ff in gridInfo.ColInfos)
            {
                v *= (ff.Count != 0) ? ff.Count : 1;
            }
            foreach (var ff in gridInfo.ColInfos)
            {
                int c = (ff.Count != 0) ? ff.Count : 1;
                _colInfos.Add(new AxisInfo(null, c, v / c, ff));
                v = v / c;
            }


            v = 1;
            foreach (var ff in gridInfo.RowInfos)
            {
                v *= (ff.Count != 0) ? ff.Count : 1;
            }
            foreach (var ff in gridInfo.RowInfos)
            {
                int c = (ff.Count != 0) ? ff.Count : 1;
                _rowInfos.Add(new AxisInfo(null, c, v / c, ff));
                v = v / c;
            }

        }

        /// <summary>
        /// Expects one key per level, outer level first. Every combination of matching column and
        /// row offsets gives a cell, shifted by the grid's top-left corner.
        /// </summary>
        public List<CellPos> GetCellPos(string[] rowElmKeys, string[] colElmKeys)
        {
            string key = null;
            List<CellPos> pos;
            if (CaceOn)
            {
                key = GetKey(rowElmKeys, colElmKeys);
                if (_cellPosFinder.TryGetValue(key, out pos))
                {
                    return pos;
                }
            }

            pos = new List<CellPos>();
            List<int> cols = new List<int>();
            // Example: two column levels of 2 and 3 keys, with keys at positions 1 and 2, give
            // offset 1 * 3 + 2 = 5, so the cell column is TopLeft + 5.
            CalcCols(ref cols, colElmKeys, 0, _colInfos);

            List<int> rows = new List<int>();
            CalcCols(ref rows, rowElmKeys, 0, _rowInfos);

            foreach (int col in cols)
            {
                foreach (int row in rows)
                {
                    pos.Add(new CellPos() { Col = col + _gridInfo.TopLeft, Row = row + _gridInfo.TopTop });
                }
            }


            // key is only non-null when caching was on at lookup, so nothing is stored for calls
            // made with caching off.
            if (CaceOn&&key!=null)
            {
                _cellPosFinder.Add(key, pos);
            }
            return pos;
        }
        /// <summary>
        /// Keys within an axis are joined with a backquote and the two axes with a hyphen.
        /// </summary>
        private string GetKey(string[] rowElmKeys, string[] colElmKeys)
        {
            return string.Join("`", rowElmKeys) + "-" + string.Join("`", colElmKeys);

        }
        /// <summary>
        /// Builds offsets one level per call. Level 0 seeds the list with the key's positions; each
        /// later level multiplies every offset by the level's Count and adds the key's position. If
        /// keys run out before the levels do, the deeper levels are left out of the offsets.
        /// </summary>
        private void CalcCols(ref List<int> cols, string[] rowElmKeys, int index, List<AxisInfo> infos)
        {
            if (index >= rowElmKeys.Length)
                return;

            if (index == 0)
            {
                cols.AddRange(infos[index].FindIndex(rowElmKeys[index]));
            }
            else
            {

                AxisInfo nowInfo = infos[index];
                int[] nowIndexArr = nowInfo.FindIndex(rowElmKeys[index]);
                // One match updates offsets in place; several matches multiply the list, e.g.
                // offsets [1] with Count 3 and matches [0, 2] give [3, 5]; no match empties the
                // list, so no cell is found.
                if (nowIndexArr.Length == 1)
                {
                    //append
                    for (int i = 0; i < cols.Count; i++)
                    {
                        cols[i] = cols[i] * nowInfo.Count + nowIndexArr[0];
                    }
                }
                else
                {
                    //重新生成
                    List<int> tmp = new List<int>();
                    tmp.AddRange(cols);
                    cols.Clear();

                    for (int j = 0; j < tmp.Count; j++)
                    {
                        int count = nowIndexArr.Length;


                        for (int x = 0; x < count; x++)
                        {
                            cols.Add(tmp[j] * nowInfo.Count + nowIndexArr[x]);
                        }
                    }

                }

            }
            CalcCols(ref cols, rowElmKeys, index + 1, infos);
        }

        /// <summary>
        /// Clears the dictionary and refills it with one entry per cell keyed "row-col", holding
        /// the row and column items that lead to that cell. Nothing is added when both axes have no
        /// levels.
        /// </summary>
        public void CalcAllPos(Dictionary<string, CellParaInfo> pos2ElmFinder)
        {
            try
            {
                pos2ElmFinder.Clear();
                int row = _gridInfo.TopTop;
                bool isRowDimsItemEmpty = (_rowInfos == null || _rowInfos.Count <= 0);
                bool isColDimsItemEmpty = (_colInfos == null || _colInfos.Count <= 0);
                if (!isRowDimsItemEmpty || !isColDimsItemEmpty)
                {
                    // Without row levels a single row at TopTop is filled, with null row items.
                    if (isRowDimsItemEmpty)
                        CalcAllColPos(row, null, new List<IDimItemBase>(), _colInfos, 0, 0, ref pos2ElmFinder);
                    else
                        CalcAllRowPos(0, new List<IDimItemBase>(), _rowInfos, 0, ref pos2ElmFinder);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// row is an offset from TopTop until the last level, where TopTop is added and each key
        /// takes the next row. Example: levels of 2 and 3 keys give the second outer key offset 1 *
        /// 3 = 3, so its inner keys land on TopTop + 3, 4 and 5.
        /// </summary>
        void CalcAllRowPos(int row, List<IDimItemBase> rowDimItems, List<AxisInfo> rowInfos, int index, ref Dictionary<string, CellParaInfo> pos2ElmFinder)
        {
            AxisInfo info = rowInfos[index];
            if (index == rowInfos.Count - 1)
            {
                row = _gridInfo.TopTop + row;
                foreach (string elm in info.ElmKeys)
                {
                    List<IDimItemBase> tmpList = new List<IDimItemBase>();
                    tmpList.AddRange(rowDimItems);
                    // Every key of the grid layout must be present in the item dictionary, or the
                    // indexer throws KeyNotFoundException.
                    tmpList.Add(_dimItemFinder[elm]);
                    CalcAllColPos(row++, tmpList, new List<IDimItemBase>(), _colInfos, 0, 0, ref pos2ElmFinder);
                }
            }
            else
            {
                int i = 0;
                foreach (string elm in info.ElmKeys)
                {
                    List<IDimItemBase> tmpList1 = new List<IDimItemBase>();
                    tmpList1.AddRange(rowDimItems);
                    tmpList1.Add(_dimItemFinder[elm]);
                    CalcAllRowPos(row + i * info.ChildCount, tmpList1, rowInfos, index + 1, ref pos2ElmFinder);
                    i++;
                }
            }
        }
        /// <summary>
        /// Works like CalcAllRowPos along columns, starting from TopLeft, and records one cell per
        /// final column with both item paths.
        /// </summary>
        void CalcAllColPos(int row, List<IDimItemBase> rowDimItems, List<IDimItemBase> colDimItems, List<AxisInfo> colInfos, int index, int col, ref Dictionary<string, CellParaInfo> pos2ElmFinder)
        {
            // With no column levels each row gets a single cell at TopLeft whose ColDimItems stays
            // unset.
            if (colInfos == null || colInfos.Count == 0)
            {
                pos2ElmFinder.Add(GetKey(row, _gridInfo.TopLeft), new CellParaInfo() { Row = row, Col = _gridInfo.TopLeft, RowDimItems = rowDimItems });
                return;
            }

            AxisInfo info = colInfos[index];
            if (index == colInfos.Count - 1)
            {
                col = _gridInfo.TopLeft + col;
                foreach (string elm in info.ElmKeys)
                {
                    List<IDimItemBase> tmpList = new List<IDimItemBase>();
                    tmpList.AddRange(colDimItems);
                    tmpList.Add(_dimItemFinder[elm]);

                    // Dictionary.Add throws if two cells produce the same "row-col" key.
                    pos2ElmFinder.Add(GetKey(row, col), new CellParaInfo() { Row = row, Col = col, RowDimItems = rowDimItems, ColDimItems = tmpList });
                    col++;
                }
            }
            else
            {
                int i = 0;
                foreach (string elm in info.ElmKeys)
                {
                    List<IDimItemBase> tmpList1 = new List<IDimItemBase>();
                    tmpList1.AddRange(colDimItems);
                    tmpList1.Add(_dimItemFinder[elm]);
                    CalcAllColPos(row, rowDimItems, tmpList1, colInfos, index + 1, col + i * info.ChildCount, ref pos2ElmFinder);
                    i++;
                }
            }
        }
        /// <summary>
        /// Key format shared by all entries of the dictionary filled by CalcAllPos, e.g. row 5,
        /// column 2 gives "5-2".
        /// </summary>
        private string GetKey(int row, int col)
        {
            return row + "-" + col;
        }
    }
}
