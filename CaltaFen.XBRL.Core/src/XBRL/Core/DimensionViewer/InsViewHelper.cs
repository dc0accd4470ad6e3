/*
 * Builds the data behind a dimension viewer from an XBRL taxonomy. The DimItemImpl family are
 * plain tree nodes, each holding a parent, a key, children and a tag. InsViewHelper walks
 * presentation arcs down from the root locs of a role link and collects the primary items into one
 * dictionary keyed by element Id. Only after that walk does it mark each entry visible or hidden.
 * It also builds "dimension-member" strings for every hypercube in a DTS: either as ';'-joined
 * combinations taken from presentation links, or as single pairs that occur in both presentation
 * and definition links, each with a flag saying whether it is a default.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Core.DimensionViewer
{
    /// <summary>
    /// 三表维度实体
    /// </summary>
    public class DimItemImpl : IDimItemBase
    {
        public DimItemImpl()
        {
            // ChildItems starts as an empty list, so callers can add children without first
            // checking for null.
            ChildItems = new List<IDimItemBase>();
        }

        /// <summary>
        /// 父窗口
        /// </summary>
        public IDimBase Parent { get; set; }

        /// <summary>
        /// dim成员显示的的Key值
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 该DimItem下的子成员
        /// </summary>
        public List<IDimItemBase> ChildItems { get; set; }

        /// <summary>
        /// 附加数据
        /// </summary>
        public object Tag { get; set; }
    }
    public class ElmDimItemImpl : DimItemImpl, IElmDimItem
    {
        /// <summary>
        /// 是否是抽象域，抽象域的子项目可以多选；反之一次只能选择一个
        /// </summary>
        public bool IsAbstract { get; set; }

        public ElmDimItemImpl() : base() { }

        public ElmDataType DataType { get; set; }
    }
    
    /// <summary>
    /// 域成员描述类
    /// </summary>
    public class DomainDimItemImpl : DimItemImpl, IDomainElmDimItem 
    {
        public bool IsDefault { get; set; }

        public DomainDimItemImpl() : base() { }
    }

    /// <summary>
    /// 虚拟的数据集，包含有隐藏项目
    /// </summary>
    public class InsViewLocWrapper
    {
        public InsViewLocWrapper(Loc loc)
        {
            Loc = loc;
            // Visable starts as true, but GetPrimaryItems overwrites it on every wrapper it
            // returns.
            Visable = true;
        }

        public Loc Loc { get; set; }

        /// <summary>
        /// 在展示的时候，是否可见
        /// </summary>
        public bool Visable { get; set; }

        /// <summary>
        /// Only RecursivePrimaryItem sets IsTuple, when it adds a tuple loc.
        /// </summary>
        public bool IsTuple { get; set; }
    }

    public class InsViewHelper
    {
        /// <summary>
        /// 展示视图中根节点以下，所有的行项目的集合
        /// </summary>
        /// <param name="linkRefItem"></param>
        /// <returns></returns>
        public static Dictionary<string, InsViewLocWrapper> GetPrimaryItems(IRoleLink linkRefItem)
        {
            // Passing a null config means text block items are never added as primary items.
            return GetPrimaryItems(linkRefItem, null);
        }

        /// <summary>
        /// 展示视图中根节点以下，所有的行项目的集合
        /// </summary>
        /// <param name="linkRefItem"></param>
        /// <returns></returns>
        public static Dictionary<string, InsViewLocWrapper> GetPrimaryItems(IRoleLink linkRefItem, IConfig config)
        {
            // Roots are added with Add, not with a ContainsKey guard, so each root's element Id
            // must not already be a key.
            var primaryElmFinder = new Dictionary<string, InsViewLocWrapper>();
            foreach (Loc i in linkRefItem.GetRootLoc())
            {
                primaryElmFinder.Add(i.Element.Id, new InsViewLocWrapper(i));
                RecursivePrimaryItem(i, ref primaryElmFinder, config);
            }
            // Visibility is worked out only after the whole walk has finished, because
            // RecursiveIsVisable uses the completed key set to decide where each subtree stops.
            // Setting Value's properties does not change the dictionary itself, so this loop can
            // safely enumerate it.
            foreach (var keyValuePair in primaryElmFinder)
            {
                keyValuePair.Value.Visable = RecursiveIsVisable(keyValuePair.Value.Loc, primaryElmFinder);
            }

            return primaryElmFinder;
        }

        /// <summary>
        /// A loc is visible when its element is concrete, meaning Abstract is null or false. An
        /// abstract loc is visible only if some descendant is visible, and that descendant must be
        /// reached without passing through another key. Example: abstract root A, abstract child B,
        /// concrete grandchild C. A is visible, unless B is itself a key, in which case that branch
        /// is skipped.
        /// </summary>
        private static bool RecursiveIsVisable(Loc loc, Dictionary<string, InsViewLocWrapper> primaryElmFinder)
        {
            if (loc == null) return false;
            if (loc.Element != null && (loc.Element.Abstract == null || (bool)loc.Element.Abstract == false)) return true;
            foreach (var arc in loc.GetArc())
            {
                Loc childLoc = arc.GetLoc();
                // Skipping children that are keys makes each primary item's visibility depend only
                // on its own rows, not on other primary items nested below it.
                if (childLoc != null && primaryElmFinder.ContainsKey(childLoc.Element.Id)) continue;
                if (RecursiveIsVisable(childLoc, primaryElmFinder)) return true;
            }
            return false;
        }

        /// <summary>
        /// For each child of parentLoc, one of three things happens. If the child is a hypercube
        /// item, parentLoc itself becomes a primary item and the walk does not go into the
        /// hypercube. If the child is a tuple not yet collected, it is added with IsTuple set and
        /// the walk does not go below it. In every other case the walk recurses into the child, and
        /// this includes a tuple that was already collected.
        /// </summary>
        private static void RecursivePrimaryItem(Loc parentLoc, ref Dictionary<string, InsViewLocWrapper> primaryElmFinder, IConfig config)
        {
            foreach (Arc arc in parentLoc.GetArc())
            {
                Loc loc = arc.GetLoc();
                if (loc == null) continue;
                if (loc.Element != null && loc.Element.SubstitutionGroup.Equals("xbrldt:hypercubeItem"))
                {
                    if (!primaryElmFinder.ContainsKey(parentLoc.Element.Id))
                        primaryElmFinder.Add(parentLoc.Element.Id, new InsViewLocWrapper(parentLoc));
                }
                else if (loc.Element != null && loc.Element.IsTuple() && !primaryElmFinder.ContainsKey(loc.Element.Id))
                {
                    var wrapper = new InsViewLocWrapper(loc);
                    wrapper.IsTuple = true;
                    primaryElmFinder.Add(loc.Element.Id, wrapper);
                }
                else
                {
                    // A text block item is added only when config is given and
                    // TextBlockItemAsPrimaryItem is set. It is still recursed into like any other
                    // item.
                    if (loc.Element != null && config != null && config.TextBlockItemAsPrimaryItem && TypeTranslateDic.IsTextBlockItem(loc.Element.Type) && !primaryElmFinder.ContainsKey(loc.Element.Id))
                        primaryElmFinder.Add(loc.Element.Id, new InsViewLocWrapper(loc));
                    RecursivePrimaryItem(loc, ref primaryElmFinder, config);
                }
            }
        }

        /// <summary>
        /// 当前dts文档中，所有的维度情况
        /// </summary>
        /// <param name="dts"></param>
        /// <returns></returns>
        public static List<string> GetAllDimInfo(DTS dts)
        {
            // Each presentation arc that ends at a hypercube produces the cross product of its
            // dimensions' member sets. Example: dimension X with members a and b, and dimension Y
            // with member c, give "X-a;Y-c" and "X-b;Y-c".
            var result = new List<string>();
            foreach (PresentationLink plink in dts.PresentationLinkList)
            {
                foreach (Arc arc in plink.GetAllArc())
                {
                    Loc loc = arc.GetLoc();
                    if (!Element.IsHypercube(loc.Element)) continue;
                    //有hypercube关系
                    var dimLoc = new List<Loc>();
                    foreach (Arc dim in loc.GetArc())
                    {
                        Loc dimChildLoc = dim.GetLoc();
                        if (!Element.IsDimension(dimChildLoc.Element)) continue;
                        //有Dimension关系
                        dimLoc.Add(dimChildLoc);
                    }
                    // Sorting dimensions by Key makes the order of segments in each string follow
                    // Key, not the order of the arcs.
                    dimLoc.Sort((t1, t2) => string.Compare(t1.Element.Key, t2.Element.Key));
                    var xType = new List<HashSet<string>>();
                    foreach (Loc i in dimLoc)
                    {
                        var typs = new HashSet<string>();
                        // Each set holds "dimension-member" strings for members at every depth
                        // below that dimension.
                        RecursiveDimInfo(i, i.Element.Key, ref typs);
                        xType.Add(typs);
                    }
                    // Without this guard, a hypercube with no dimensions would reach dimList[0] on
                    // an empty list. If a dimension has an empty member set, the product for that
                    // hypercube is empty.
                    if (xType.Count == 0) continue;
                    RecursiveDimInfo(xType, null, 0, ref result);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the cross product depth-first, adding one "dimension-member;" segment per level
        /// and writing a complete string at the last index. The last-index test comes first, so a
        /// single dimension gives strings with no ';', because a null dimInfo concatenates as
        /// empty.
        /// </summary>
        private static void RecursiveDimInfo(List<HashSet<string>> dimList, string dimInfo, int idx, ref List<string> result)
        {
            if (idx == dimList.Count - 1)
            {
                foreach (string i in dimList[idx])
                {
                    result.Add(dimInfo + i);
                }
                return;
            }
            if (idx == 0)
            {
                foreach (string i in dimList[0])
                {
                    RecursiveDimInfo(dimList, i + ";", 1, ref result);
                }
                return;
            }
            foreach (string i in dimList[idx])
            {
                RecursiveDimInfo(dimList, dimInfo + i + ";", idx + 1, ref result);
            }
        }

        /// <summary>
        /// Every descendant member is prefixed with the dimension's key (axisName), not with its
        /// direct parent's key. So member m under member a of X gives "X-m".
        /// </summary>
        private static void RecursiveDimInfo(Loc loc, string axisName, ref HashSet<string> result)
        {
            foreach (Arc i in loc.GetArc())
            {
                Loc childLoc = i.GetLoc();
                string childInfo = axisName + "-" + childLoc.Element.Key;
                if (!result.Contains(childInfo)) result.Add(childInfo);
                RecursiveDimInfo(childLoc, axisName, ref result);
            }
        }

        /// <summary>
        /// dts预定义关系中
        /// key:dimension-member
        /// value是否是default
        /// </summary>
        /// <param name="dts"></param>
        /// <returns></returns>
        public static Dictionary<string, bool> GetAllDimPairInDef(DTS dts)
        {
            // The first pass collects the "dimension-member" pairs that appear under hypercubes in
            // presentation links. The second pass keeps only definition-link pairs found in that
            // set.
            var dimInPreDic = new HashSet<string>();
            foreach (PresentationLink plink in dts.PresentationLinkList)
            {
                foreach (Arc arc in plink.GetAllArc())
                {
                    Loc loc = arc.GetLoc();
                    if (!Element.IsHypercube(loc.Element)) continue;
                    //有hypercube关系
                    var dimLoc = new List<Loc>();
                    foreach (Arc dim in loc.GetArc())
                    {
                        Loc dimChildLoc = dim.GetLoc();
                        if (!Element.IsDimension(dimChildLoc.Element)) continue;
                        //有Dimension关系
                        dimLoc.Add(dimChildLoc);
                    }
                    foreach (Loc i in dimLoc)
                    {
                        RecursiveDimInfo(i, i.Element.Key, ref dimInPreDic);
                    }
                }
            }
            var result = new Dictionary<string, bool>();
            foreach (DefinitionLink dlink in dts.DefinitionLinkList)
            {

                foreach (Arc arc in dlink.GetAllArc())
                {
                    Loc loc = arc.GetLoc();
                    if (!Element.IsHypercube(loc.Element)) continue;
                    //有hypercube关系
                    var dimLoc = new List<Loc>();
                    foreach (Arc dim in loc.GetArc())
                    {
                        Loc dimChildLoc = dim.GetLoc();
                        if (!Element.IsDimension(dimChildLoc.Element)) continue;
                        //有Dimension关系
                        dimLoc.Add(dimChildLoc);
                    }
                    foreach (Loc i in dimLoc)
                    {
                        RecursiveDimInfo(i, i.Element.Key, ref result, dimInPreDic);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The walk goes deeper only through members whose pair appears in dimInPreDic. So a member
        /// missing from presentation cuts off its descendants here, even if those descendants do
        /// appear there.
        /// </summary>
        private static void RecursiveDimInfo(Loc loc, string axisName, ref Dictionary<string, bool> result, HashSet<string> dimInPreDic)
        {
            foreach (Arc i in loc.GetArc())
            {
                Loc childLoc = i.GetLoc();
                string childInfo = axisName + "-" + childLoc.Element.Key;
                if (dimInPreDic.Contains(childInfo))
                {
                    var definitionArc = i as DefinitionArc;
                    // A member counts as default only when the arc reaching it has the
                    // dimension-default arcrole.
                    var isDefault = "http://xbrl.org/int/dim/arcrole/dimension-default".Equals(definitionArc.Arcrole);
                    bool isDefaultExist;
                    if (!result.TryGetValue(childInfo, out isDefaultExist))
                    {
                        result.Add(childInfo, isDefault);
                    }
                    else if (!isDefaultExist && isDefault)
                    {
                        result[childInfo] = true;
                    }
                    RecursiveDimInfo(childLoc, axisName, ref result, dimInPreDic);
                }
            }
        }
    }
}
