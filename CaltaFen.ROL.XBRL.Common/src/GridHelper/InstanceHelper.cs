/*
 * Turns a tree of TreeItem nodes under one text block node into row and column dimension
 * structures, then generates grid layout info and a position finder from them. Init resets all
 * cached state, makes the text block node the single row dimension, and walks its subtree
 * recursively: hypercube items expand in place, dimension items become column dimensions with
 * their members, and other items become row items. Every built item is registered in
 * DimItemFinder, which the label callback and GridPosFinder both read. Grid generation runs only
 * after the walk finishes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using CaltaFen.ROL.XBRL.Core.DimensionViewer;
using CaltaFen.ROL.XBRL.Service;
using CaltaFen.ROL.XBRL.Instance;



namespace CaltaFen.ROL.XBRL.Common.GridHelper
{
    class InstanceHelper
    {
        /// <summary>
        /// Set once the first hypercube item's children are walked; later hypercube items are
        /// ignored until ClearCache runs.
        /// </summary>
        private bool _hypercubeAdded;

        /// <summary>
        /// Keyed by element ID; an item whose ID is present is skipped along with its whole
        /// subtree. Null skips nothing.
        /// </summary>
        private Dictionary<string, TreeItem> _primaryItemFinder = null;
        /// <summary>
        /// When true, dimension-default members are not built.
        /// </summary>
        private bool _isPres;

        public List<IDimBase> RowDimList { get; private set; }
        public List<IDimBase> ColDimList { get; private set; }
        public GridPosFinder PosFinder { get; private set; }

        public DimGridInfo GridInfo { get; private set; }
        /// <summary>
        /// Maps keys from GetKey to built items; for a duplicate key the first item registered is
        /// kept.
        /// </summary>
        public Dictionary<string, IDimItemBase> DimItemFinder { get; set; }

        /// <summary>
        /// Lets Init run again on the same instance; the finder and _isPres are set before this and
        /// are kept.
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

        public void Init(TreeItem textBlockNode)
        {
            // The null argument selects the two-parameter overload, so _isPres ends up false.
            Init(textBlockNode, null);
        }

        public void Init(TreeItem textBlockNode, Dictionary<string, TreeItem> primaryItemFinder,bool isPres)
        {
            _isPres = isPres;
            _primaryItemFinder = primaryItemFinder;
            ClearCache();
            // With no node or no children, GridInfo and PosFinder stay null and the lists stay
            // empty.
            if (textBlockNode == null || textBlockNode.ChildNodes.Count == 0)
                return;

            ElmDim elmDim = new ElmDim();
            elmDim.Key = textBlockNode.Element.Key;
            elmDim.Tag = textBlockNode;
         
            // The text block node itself becomes the only row dimension; its key is the element
            // key.
            RowDimList.Add(elmDim);

             IDimItemBase rootItem = TreeItem2DimItem(true, elmDim, textBlockNode);
             elmDim.RootItems.Add(rootItem);
             RecursiveAddRowDimItemEx(elmDim, true, textBlockNode.ChildNodes, rootItem);

            // The label callback changes the global LabelSetting.DefaultLang while "zh" and "en"
            // labels are generated; the finally restores the caller's language even if generation
            // throws.
            string oldLang=Service.LabelSetting.DefaultLang;

            try 
            {
                GridInfo = DimensionGridViewer.GenerateGridInfo(textBlockNode.XlinkRole, RowDimList, ColDimList, GetDimItemShowText, new string[] { "zh", "en" });
            }
            finally
            {
                Service.LabelSetting.DefaultLang = oldLang;
            }

            PosFinder = new GridPosFinder(GridInfo, DimItemFinder);
        }

        public void Init(TreeItem textBlockNode, Dictionary<string, TreeItem> primaryItemFinder)
        {
            Init(textBlockNode, primaryItemFinder, false);
        }

        /// <summary>
        /// Last language pushed to LabelSetting; it starts null, so the first callback always sets
        /// it.
        /// </summary>
        string _lan;

        /// <summary>
        /// Looks the key up in DimItemFinder and returns the Element.Text of the TreeItem held in
        /// Tag, or null for an unknown key.
        /// </summary>
        private string GetDimItemShowText(string itemKey, string roleName, string lan)
        {
            
            if (!lan.Equals(_lan))
            {
                _lan = lan;
                LabelSetting.DefaultLang = lan;
            }
          

            IDimItemBase dimItem;
            if (DimItemFinder.TryGetValue(itemKey, out dimItem))
            {
                return ((TreeItem)(dimItem.Tag)).Element.Text;
            }

             return null;
        }

        private IDimItemBase TreeItem2DimItem(bool isElm, IDimBase dimBase, TreeItem treeItem)
        {

            // In presentation mode a dimension-default member is not built; the caller then skips
            // that branch.
            if (_isPres && !isElm && !string.IsNullOrEmpty(treeItem.ArcRole) &&
                treeItem.ArcRole.Equals("dimension-default", StringComparison.OrdinalIgnoreCase))
                return null;

            IDimItemBase imp = isElm ? (IDimItemBase)new ElmDimItemImpl() : new DomainDimItemImpl();

            if (isElm)
            {
                ((ElmDimItemImpl)imp).IsAbstract = Convert.ToBoolean(treeItem.Element.Abstract);
            }
            else
            {
                // This lookup joins the raw keys, for example dimension "D1" and member "m2" give
                // "D1-m2".
                if(Instance.Instance.Current.DimesionDefualtKey.ContainsKey(dimBase.Key+"-"+treeItem.Element.Key))
                {
                    ((DomainDimItemImpl)imp).IsDefault=true;
                }
            }

            imp.Parent = dimBase;
            imp.Key = GetKey(dimBase, treeItem.Element.Key);
            imp.Tag = treeItem;

            // A later item with the same key is still returned and placed in the tree, but it is
            // not registered.
            if (!DimItemFinder.ContainsKey(imp.Key))
                DimItemFinder.Add(imp.Key, imp);

            return imp;
        }

        private string GetKey(IDimBase dimBase, string itemBaseKey)
        {
            // An ElmDim key is ignored: item "a" gives "A". A DimImpl "D1" with item "m2" gives
            // "D1-M2".
            return string.Format((dimBase is ElmDim)?"{1}":"{0}-{1}", dimBase.Key, itemBaseKey).ToUpper();
        }

        
        /// <summary>
        /// Top-level members become root items of the dimension. Their children are walked with
        /// isElmDim false, so nested members become child items.
        /// </summary>
        private void AddDimEx(bool isElmDim, IDimBase dim, ICollection<Service.TreeItem> items)
        {
            IDimItemBase imp;
            foreach (TreeItem item in items)
            {
                imp = TreeItem2DimItem(isElmDim, dim, item);
                // A skipped member is left out; later siblings of this dimension are still added.
                if (imp == null)
                    continue;

                dim.RootItems.Add(imp);
                RecursiveAddRowDimItemEx(dim, isElmDim, item.ChildNodes, imp);
            }
        }

        
        private void RecursiveAddRowDimItemEx(IDimBase dimBase, bool isElmDim, ICollection<TreeItem> items, IDimItemBase parent)
        {
            string subKey;
            DimImpl dim;
            IDimItemBase imp;
            foreach (TreeItem item in items)
            {
                // An item with no Element is skipped, along with its subtree.
                if (item.Element == null)
                {
                    continue;
                }

                if (_primaryItemFinder != null && 
                    _primaryItemFinder.ContainsKey(item.Element.ID))
                   continue;

                Debug.WriteLine(item.Element.Text);
                subKey = item.Element.SubstitutionGroup;

                // A hypercube adds no item of its own. Its children go into the same dimension
                // under the same parent with isElmDim false, so non-dimension children become
                // domain items. The flag is set only after the walk, so a hypercube nested inside
                // the first one is expanded too.
                if (subKey == "xbrldt:hypercubeItem")
                {
                        if (!_hypercubeAdded)
                        {
                            RecursiveAddRowDimItemEx(dimBase, false, item.ChildNodes, parent);
                            _hypercubeAdded = true;
                        }
                }
                else if (subKey == "xbrldt:dimensionItem")
                {
                    // A dimension item starts a new column dimension and is not attached to the
                    // row tree. Its children become that dimension's members.
                    dim = new DimImpl();
                    dim.Key = item.Element.Key;
                    dim.Tag = item;
                    ColDimList.Add(dim);

                    AddDimEx(false, dim, item.ChildNodes);
                }

                else
                {
                    imp = TreeItem2DimItem(isElmDim, dimBase, item);
                    if (imp == null)
                        continue;
                    if (parent != null)
                        parent.ChildItems.Add(imp); 
                    else
                        dimBase.RootItems.Add(imp);
                    // The walk continues with the new item as the parent of its children.
                    RecursiveAddRowDimItemEx(dimBase, isElmDim, item.ChildNodes, imp);
                }
            }
        }
    }
}
