/*
 * Represents one node of a relationship tree read from an XBRL extended link (definition,
 * presentation, calculation or label). Each item wraps a locator node (LocNode), an optional arc
 * node (ArcNode) and the LinkRefItem whose link element contains them. Every property reads or
 * writes an XML attribute on one of these nodes, so edits go straight into the owning document.
 * Properties that apply to only one link type (weight, preferredLabel, the xbrldt attributes, the
 * locator id) return null and ignore writes when LinkRefItem's LinkType is different. ID is taken
 * from the fragment of the locator's href, and Element resolves it through
 * DTS.Current.ElementManager on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// 呈现树的节点
    /// </summary>
    public class TreeItem : NodeBase
    {
        /// <summary>
        /// Tree parent of this item. The LocLable setter uses it to pick out which children's arcs
        /// start from this locator.
        /// </summary>
        public TreeItem ParentNode;
        /// <summary>
        /// The link:loc element that this item stands for. Its href identifies the element and its
        /// label ties it to arcs.
        /// </summary>
        internal XmlNode LocNode;
        /// <summary>
        /// The arc that points at this locator. The LocLable setter allows it to be null.
        /// </summary>
        internal XmlNode ArcNode;

        /// <summary>
        /// 链接引用
        /// </summary>
        public LinkRefItem LinkRefItem { get; internal set; }

        /// <summary>
        /// loc 节点所属xbrl文件
        /// </summary>
        public XBRLFile XBRLFile { get; internal set; }

        /// <summary>
        /// 如果未指明发信方资源的属性值，则链接库必须包括对扩展类型元素的锚定
        /// </summary>
        public string LocRole
        {
            get
            {
                return GetAttributes(LocNode, "xlink:role");
            }
            set { SetAttributes(LocNode, "xlink:role", value); }
        }

        /// <summary>
        /// [必选属性]唯一标识本地资源
        /// </summary>
        public string LocLable
        {
            get
            {
                return GetAttributes(LocNode, "xlink:label");
            }
            internal set
            {
                SetAttributes(LocNode, "xlink:label", value);
                // Renaming the label keeps the arcs connected. For example, changing "loc_A" to
                // "loc_B" sets this item's arc to="loc_B", and sets from="loc_B" on the arc of
                // each child whose ParentNode is this item.
                if (ArcNode != null) SetAttributes(ArcNode, "xlink:to", value);
                foreach (TreeItem child in ChildNodes)
                    if (child.ArcNode != null && child.ParentNode == this) SetAttributes(child.ArcNode, "xlink:from", value);
            }
        }

        /// <summary>
        /// 在DTS中进行传递的直接来自扩展链接的本地参与资源和资源之间的弧的库中的注册关系
        /// </summary>
        public string LocTitle
        {
            get
            {
                return GetAttributes(LocNode, "xlink:title");
            }
            set { SetAttributes(LocNode, "xlink:title", value); }
        }

        public string LocId
        {
            get
            {
                // Only locators in label links read or write an id here. Other link types return
                // null and ignore assignments.
                if (LinkRefItem != null && LinkRefItem.LinkType == LinkType.Label)
                {
                    return GetAttributes(LocNode, "id");
                }
                else
                    return null;
            }
            set
            {
                if (LinkRefItem != null && LinkRefItem.LinkType == LinkType.Label)
                {
                    SetAttributes(LocNode, "id", value);
                }
            }
        }

        /// <summary>
        /// [必选属性]指定zero个或一个链接类型角色
        /// </summary>
        public string ArcRole
        {
            get
            {
                return GetAttributes(ArcNode, "xlink:arcrole");
            }
            set { SetAttributes(ArcNode, "xlink:arcrole", value); }
        }

        public string ArcTitle
        {
            get
            {
                return GetAttributes(ArcNode, "xlink:title");
            }
            set { SetAttributes(ArcNode, "xlink:title", value); }
        }

        /// <summary>
        /// [必选属性]指定局部资源是属于“可选”(optional)还是“禁止”(prohibited)类型的局部资源
        /// </summary>
        public string ArcUse
        {
            get
            {
                // When the attribute is absent, the getter returns "optional" but does not write
                // it to the arc.
                return GetAttributes(ArcNode, "use") ?? "optional";
            }
            set { SetAttributes(ArcNode, "use", value); }
        }

        /// <summary>
        /// [必选属性]指定参与资源之间的弧优先于抑制另一条弧的能力
        /// </summary>
        public string ArcPriority
        {
            get
            {
                // A missing priority reads as "0". As with ArcUse, the default is only returned
                // and never stored.
                return GetAttributes(ArcNode, "priority") ?? "0";
            }
            set { SetAttributes(ArcNode, "priority", value); }
        }

        /// <summary>
        /// [必选属性]
        /// 1、定义文件：指定树的排序方式
        /// 2、呈现文件：指定树的排序方式
        /// 3、计算文件：指定求和项目顺序
        /// </summary>
        public string ArcOrder
        {
            get
            {
                return GetAttributes(ArcNode, "order");
            }
            set { SetAttributes(ArcNode, "order", value); }
        }


        /// <summary>
        /// [可选属性]指定求和值，1为加，-1为减
        /// </summary>
        public string ArcWeight
        {
            get
            {
                // Weight applies only to calculation arcs. It holds a string such as "1" or "-1"
                // and is not parsed as a number.
                if (LinkRefItem != null && LinkRefItem.LinkType == LinkType.Calculation)
                {
                    return GetAttributes(ArcNode, "weight");
                }
                else
                    return null;
            }
            set
            {
                if (LinkRefItem != null && LinkRefItem.LinkType == LinkType.Calculation)
                {
                    SetAttributes(ArcNode, "weight", value);
                }
            }
        }

        /// <summary>
        /// [可选属性] 呈现文件：指定首选标签
        /// </summary>
        public string ArcPrefLabel
        {
            get
            {
                // Only presentation arcs expose preferredLabel.
                if (LinkRefItem != null && LinkRefItem.LinkType == LinkType.Presentation)
                {
                    return GetAttributes(ArcNode, "preferredLabel");
                }
                else
                    return null;
            }
            set
            {
                if (LinkRefItem != null && LinkRefItem.LinkType == LinkType.Presentation)
                {
                    SetAttributes(ArcNode, "preferredLabel", value);
                }
            }
        }

        /// <summary>
        /// [可选属性]
        /// 未申报,唤起角色资源
        /// 申报则指定角色资源唤起的时间
        /// </summary>
        public string ArcActuate
        {
            get
            {
                return GetAttributes(ArcNode, "xlink:actuate");
            }
            set { SetAttributes(ArcNode, "xlink:actuate", value); }
        }

        /// <summary>
        /// [可选属性]强制链接的资源是放在分开的窗口还是放置在替换他们的窗口
        /// </summary>
        public string ArcShow
        {
            get
            {
                return GetAttributes(ArcNode, "xlink:show");
            }
            set { SetAttributes(ArcNode, "xlink:show", value); }
        }

        string xbrldt
        {
            get
            {
                // Looks up, on every read, the prefix that the locator's file root declares for
                // the xbrldt namespace. The dimension properties below build their attribute names
                // from it, such as prefix plus ":targetRole".
                return XBRLFile.Document.DocumentElement.GetPrefixOfNamespace("http://xbrl.org/2005/xbrldt");
            }
        }

        /// <summary>
        /// [可选属性]
        /// 定义文件：指定当前遍历的树是否成为开放式系数树
        /// </summary>
        public string ArcTargetRole
        {
            get
            {
                // This getter and the xbrldt properties after it read and write only for
                // definition links, using the prefix found above.
                if (LinkRefItem != null && LinkRefItem.LinkType == LinkType.Definition)
                {
                    return GetAttributes(ArcNode, xbrldt + ":targetRole");
                }
                else
                    return null;
            }
            set
            {
                if (LinkRefItem != null && LinkRefItem.LinkType == LinkType.Definition)
                {
                    SetAttributes(ArcNode, xbrldt + ":targetRole", value);
                }
            }
        }

        /// <summary>
        /// [可选属性]
        /// 定义文件：指定下层节点是否可以放在除 targetRole='http://xbrl.org/2005/xbrldt/role/dimension-default中，如果未规定则使用最顶层的节点
        /// </summary>
        public string ArcClosed
        {
            get
            {
                if (LinkRefItem != null && LinkRefItem.LinkType == LinkType.Definition)
                {
                    return GetAttributes(ArcNode, xbrldt + ":closed");
                }
                else
                    return null;
            }
            set
            {
                if (LinkRefItem != null && LinkRefItem.LinkType == LinkType.Definition)
                {
                    SetAttributes(ArcNode, xbrldt + ":closed", value);
                }
            }
        }
        /// <summary>
        /// [可选属性]
        /// 定义文件：指定报表使用者是否可以使用这个节点
        /// </summary>
        public string ArcUsable
        {
            get
            {
                if (LinkRefItem != null && LinkRefItem.LinkType == LinkType.Definition)
                {
                    return GetAttributes(ArcNode, xbrldt + ":usable");
                }
                else
                    return null;
            }
            set
            {
                if (LinkRefItem != null && LinkRefItem.LinkType == LinkType.Definition)
                {
                    SetAttributes(ArcNode, xbrldt + ":usable", value);
                }
            }
        }

        /// <summary>
        /// [可选属性] 
        /// 定义文件：指定使用DTS中定义好的维度，还是使用报表的维度
        /// </summary>
        public string ArcContextElement
        {
            get
            {
                if (LinkRefItem != null && LinkRefItem.LinkType == LinkType.Definition)
                {
                    return GetAttributes(ArcNode, xbrldt + ":contextElement");
                }
                else
                    return null;
            }
            set
            {
                if (LinkRefItem != null && LinkRefItem.LinkType == LinkType.Definition)
                {
                    SetAttributes(ArcNode, xbrldt + ":contextElement", value);
                }
            }
        }

        /// <summary>
        /// [Role] 该资源链接的URI
        /// </summary>
        public string XlinkRole
        {
            get
            {
                // The role, title, id and language below belong to the link element that
                // LinkRefItem shares, so a change made through one item is seen by every item of
                // the same link.
                if (LinkRefItem != null && LinkRefItem.LinkNode != null)
                {
                    return GetAttributes(LinkRefItem.LinkNode, "xlink:role");
                }
                else
                    return null;
            }
            set
            {
                if (LinkRefItem != null && LinkRefItem.LinkNode != null)
                {
                    SetAttributes(LinkRefItem.LinkNode, "xlink:role", value);
                }
            }
        }

        public string XlinkTitle
        {
            get
            {
                if (LinkRefItem != null && LinkRefItem.LinkNode != null)
                {
                    return GetAttributes(LinkRefItem.LinkNode, "xlink:title");
                }
                else
                    return null;
            }
            set
            {
                if (LinkRefItem != null && LinkRefItem.LinkNode != null)
                {
                    SetAttributes(LinkRefItem.LinkNode, "xlink:title", value);
                }
            }
        }

        /// <summary>
        /// 链接库ID
        /// </summary>
        public string XlinkId
        {
            get
            {
                if (LinkRefItem != null && LinkRefItem.LinkNode != null)
                {
                    return GetAttributes(LinkRefItem.LinkNode, "id");
                }
                else
                    return null;
            }
            set
            {
                if (LinkRefItem != null && LinkRefItem.LinkNode != null)
                {
                    SetAttributes(LinkRefItem.LinkNode, "id", value);
                }
            }
        }

        /// <summary>
        /// 链接库语言
        /// </summary>
        public string XlinkXmlLang
        {
            get
            {
                if (LinkRefItem != null && LinkRefItem.LinkNode != null)
                {
                    return GetAttributes(LinkRefItem.LinkNode, "xml:lang");
                }
                else
                    return null;
            }
            set
            {
                if (LinkRefItem != null && LinkRefItem.LinkNode != null)
                {
                    SetAttributes(LinkRefItem.LinkNode, "xml:lang", value);
                }
            }
        }

        /// <summary>
        /// loc节点类型
        /// </summary>
        public string LocType
        {
            get
            {
                return GetAttributes(LocNode, "xlink:type");
            }
            set { SetAttributes(LocNode, "xlink:type", value); }
        }

        /// <summary>
        /// arc 节点类型
        /// </summary>
        public string ArcType
        {
            get
            {
                return GetAttributes(ArcNode, "xlink:type");
            }
            set { SetAttributes(ArcNode, "xlink:type", value); }
        }

        public string ID
        {
            get
            {
                // Takes the part after the first '#' in the href. An href without '#' throws
                // IndexOutOfRangeException. Text containing '%' is URL-decoded, so
                // "x.xsd#ns%3AItem" becomes "ns:Item".
                string path = GetAttributes(LocNode, "xlink:href").Split('#')[1];

                if (path.Contains('%'))
                    return System.Web.HttpUtility.UrlDecode(path); //处理冒号
                else
                    return path;
            }
            // Writes the whole href, not only the fragment, so setting a value and reading ID back
            // is not symmetric. Callers go through SetID.
            private set { SetAttributes(LocNode, "xlink:href", value); }
        }

        /// <summary>
        /// 获取关联的元素，如果关联文件未加载或使用ID3.3出现本体错误则为空
        /// </summary>
        public Element Element
        {
            get
            {
                // The lookup runs again on every read with the decoded ID, so a change to the href
                // shows up right away.
                return DTS.Current.ElementManager.GetElementByID(ID);
            }
        }

        /// <summary>
        /// 树节点的子节点
        /// </summary>
        public List<TreeItem> ChildNodes = new List<TreeItem>();

        /// <summary>
        /// Only the link, file and locator are set here. ArcNode and ParentNode stay null and
        /// ChildNodes starts empty.
        /// </summary>
        internal TreeItem(LinkRefItem linkRef, XBRLFile file, XmlNode locNode)
        {
            LinkRefItem = linkRef;
            XBRLFile = file;
            LocNode = locNode;
        }

        internal void SetID(XBRLFile elementFile, XBRLFile linkFile, string elementID)
        {
            // Builds the href from the element file location relative to the link file, with
            // elementID as the fragment that the ID getter later reads back.
            ID = GetHref(elementFile.URL, linkFile.URL, elementID);
        }
    }   
}
