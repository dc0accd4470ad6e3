/*
 * Represents one extended link from a linkbase as a forest of TreeItem nodes built from its loc
 * and arc children. The constructor stores the link's XML node and calls AnalyseNode. AnalyseNode
 * indexes every loc by its label in DictItem and hangs each arc's target under its source. The
 * constructor then sorts each root's descendants by arc order. Role, ID, Lang, Title and Type read
 * and write attributes directly on that XML node, while RoleType and RoleText resolve the role
 * through the current DTS. UseFilter can afterwards prune items that share an ID, keeping the one
 * with the higher priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// 扩展链
    /// </summary>
    public class LinkRefItem : NodeBase
    {
        /// <summary>
        /// The extended link element that every string property reads and writes; the constructor
        /// assigns it before parsing.
        /// </summary>
        internal XmlNode LinkNode;
        private XBRLFile _file;

        /// <summary>
        /// 链所在的文件
        /// </summary>
        public XBRLFile XBRLFile
        {
            get
            {
                return _file;
            }
            internal set
            {
                _file = value;
            }
        }

        /// <summary>
        /// item列表
        /// </summary>
        public List<TreeItem> ItemList
        {
            get
            {
                // Builds a new list on each call, so adding to or removing from the result leaves
                // DictItem unchanged.
                return this.DictItem.Values.ToList();
            }
        }

        /// <summary>
        /// 上层列表
        /// </summary>
        public List<TreeItem> ParentList
        {
            get
            {
                // Roots are the items no arc targeted, since AnalyseNode sets ParentNode only on
                // arc targets.
                return this.DictItem.Values.Where(t => t.ParentNode == null).ToList();
            }
        }

        private LinkType _linkType;
        /// <summary>
        /// 链的类型
        /// </summary>
        public LinkType LinkType
        {
            get
            {
                return _linkType;
            }
            internal set
            {
                _linkType = value;
            }
        }

        /// <summary>
        /// 角色
        /// </summary>
        public string Role
        {
            get
            {
                return GetAttributes(LinkNode, "xlink:role");
            }
            set
            {
                // Writing only on a change avoids registering the same role again; a new role is
                // also handed, with this file, to the role type manager's AddRoleRefXmlElement.
                if (value != this.Role)
                {
                    SetAttributes(LinkNode, "xlink:role", value);
                    DTS.Current.RoleTypeManager.AddRoleRefXmlElement(this.XBRLFile, value);
                }
            }
        }

        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get
            {
                return GetAttributes(LinkNode, "id");
            }
            set
            {
                SetAttributes(LinkNode, "id", value);
            }
        }

        /// <summary>
        /// 链的元素语言
        /// </summary>
        public string Lang
        {
            get
            {
                return GetAttributes(LinkNode, "xml:lang");
            }
            set
            {
                SetAttributes(LinkNode, "xml:lang", value);
            }
        }

        /// <summary>
        /// 链的标题
        /// </summary>
        public string Title
        {
            get
            {
                return GetAttributes(LinkNode, "xlink:title");
            }
            set
            {
                SetAttributes(LinkNode, "xlink:title", value);
            }
        }
        /// <summary>
        /// XLink的类型
        /// </summary>
        public string Type
        {
            get
            {
                return GetAttributes(LinkNode, "xlink:type");
            }
            set
            {
                SetAttributes(LinkNode, "xlink:type", value);
            }
        }

        /// <summary>
        /// 角色的文本说明
        /// </summary>
        public string RoleText
        {
            get
            {
                // Falls back to the raw role URI when the DTS has no role type matching it.
                return this.RoleType == null ? this.Role : this.RoleType.Text;
            }
        }

        /// <summary>
        /// 链的原数据
        /// </summary>
        public RoleType RoleType
        {
            get
            {
                return DTS.Current.RoleTypeManager.GetRoleTypeItemByURI(this.Role);
            }
        }


        //key为Loc的Lable
        internal Dictionary<string, TreeItem> DictItem = new Dictionary<string, TreeItem>();

        internal LinkRefItem(XmlNode linkNode, LinkType linkType, XBRLFile file)
        {
            this.LinkType = linkType;
            this.XBRLFile = file;
            LinkNode = linkNode;
            // Parsing must finish before sorting, because ParentList is computed from the
            // ParentNode links that AnalyseNode sets.
            AnalyseNode(this, linkNode, linkType, file);

            TreeNodeComparer treecomparer = new TreeNodeComparer();
            SortTreeNodes(this.ParentList, treecomparer);//排序
        }



        /// <summary>
        /// Sorts children depth-first from the given roots; items reachable only through a cycle of
        /// arcs have no root and are left unsorted.
        /// </summary>
        private void SortTreeNodes(List<TreeItem> ParentList, TreeNodeComparer comparer)
        {
            foreach (TreeItem item in ParentList)
            {
                item.ChildNodes.Sort(comparer);
                SortTreeNodes(item.ChildNodes, comparer);//递归排序
            }
        }

        /// <summary>
        /// 用于用derived或者priority属性删除重复的node,剩余的为可用的node
        /// </summary>
        public void UseFilter()
        {
            // Losers are collected first and removed after the scan, so DictItem is not modified
            // while it is being enumerated.
            List<TreeItem> listToCacelTree = new List<TreeItem>();
            foreach (TreeItem item in this.DictItem.Values)
            {
                foreach (TreeItem other in this.DictItem.Values)
                {
                    if (item != other && item.ID == other.ID) //重复扔掉
                    {
                        // Each duplicate pair is met twice, once from each side; skipping a pair
                        // once either member is marked stops both from being dropped.
                        if (listToCacelTree.Contains(item) || listToCacelTree.Contains(other))
                        {
                            continue;
                        }
                        // An item with no priority is dropped whatever the other holds; otherwise
                        // the smaller numeric priority goes, and on a tie the other is dropped.
                        // Example: priorities "1" and "2" drop the "1" item, and "2" and "2" drop
                        // other. Convert.ToDecimal throws on non-numeric text.
                        if (string.IsNullOrEmpty(item.ArcPriority))
                        {
                            //两个都无扔掉一个
                            listToCacelTree.Add(item);
                        }
                        else if (string.IsNullOrEmpty(other.ArcPriority))
                        {
                            listToCacelTree.Add(other);
                        }
                        else if (Convert.ToDecimal(item.ArcPriority) < Convert.ToDecimal(other.ArcPriority))//扔掉小的
                        {
                            listToCacelTree.Add(item);
                        }
                        else
                        {
                            listToCacelTree.Add(other);
                        }
                    }
                }
            }
            foreach (TreeItem item in listToCacelTree)
            {
                // DictItem is keyed by LocLable, so removal uses it; the item is also taken out of
                // its parent's child list.
                this.DictItem.Remove(item.LocLable);
                if (item.ParentNode != null)
                {
                    (item.ParentNode).ChildNodes.Remove(item);
                }

            }
        }

        internal static void AnalyseNode(LinkRefItem linkRef, XmlNode linkNode, LinkType linkType, XBRLFile file)
        {
            string arctype = LinkRefManager.GetLinkText(linkType);
            // Locs are indexed before any arc is read because arcs refer to them by label; when
            // two locs share a label, the first one is kept.
            foreach (XmlNode node in linkNode.SelectNodes("link:loc", XBRLFile.Namespace))
            {
                TreeItem item = new TreeItem(linkRef, file, node);
                if (!linkRef.DictItem.ContainsKey(item.LocLable))
                {
                    linkRef.DictItem.Add(item.LocLable, item);
                }
            }
            // The arc element name is "link:" plus the text LinkRefManager.GetLinkText gives for
            // the link type, plus "Arc"; arcs of any other kind in the link are ignored.
            foreach (XmlNode arcnode in linkNode.SelectNodes("link:" + arctype + "Arc", XBRLFile.Namespace))
            {
                TreeItem to = linkRef.DictItem.ContainsKey(arcnode.Attributes["xlink:to"].Value) ? linkRef.DictItem[arcnode.Attributes["xlink:to"].Value] : null;
                if (to == null)
                {
                    //to有可能为空，如果标准的ref有问题
                    continue;
                }
                // An arc whose from label has no loc is skipped, like one with an unknown target.
                TreeItem from;
                if (!linkRef.DictItem.TryGetValue(arcnode.Attributes["xlink:from"].Value, out from))
                {
                    continue;
                }
                // A loc targeted by several arcs is appended to each source's child list, while
                // ArcNode and ParentNode keep the last arc processed.
                to.ArcNode = arcnode;
                to.ParentNode = from;
                to.ParentNode.ChildNodes.Add(to);
            }
        }

        /// <summary>
        /// Orders items by ArcOrder read as a double, with a missing or unparseable order counting
        /// as 1. Example: orders "2", null and "0.5" sort as 0.5, null, 2.
        /// </summary>
        private class TreeNodeComparer : IComparer<TreeItem>
        {
            #region IComparer Members

            public int Compare(TreeItem x, TreeItem y)
            {
                double value1;
                if (!double.TryParse(x.ArcOrder, out value1))
                    value1 = 1;

                double value2;
                if (!double.TryParse(y.ArcOrder, out value2))
                    value2 = 1;

                return value1 > value2 ? 1 : value1 == value2 ? 0 : -1;
            }

            #endregion
        }
    }
}
