/*
 * Represents an XLink locator inside a role link. The XML attributes bind to Label, Type, Role,
 * Title, Id and Href. LoadNode turns Href into RelativeUri, a key relative to the taxonomy root.
 * The Element property and GetArc use that key to find the located element in the DTS and the arcs
 * in the owning link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// Arc链接对象对应的Label表示
    /// </summary>
    [Serializable]
    [NodeSet("link:loc")]
    public class Loc : NodeBase, ILoadAndSaveNode
    {
        /// <summary>
        /// 所属的链接
        /// </summary>
        public IRoleLink RoleLink { get; set; }

        /// <summary>
        /// 显示Loc的标签
        /// </summary>
        [NodeSet("xlink:label")]
        public string Label { get; set; }

        /// <summary>
        /// 类型标志，一般是locator
        /// </summary>
        [NodeSet("xlink:type")]
        public XlinkTypeEnum Type { get; set; }

        /// <summary>
        /// Role标志。
        /// 在Expression Link中解析时，此Role为必须项，其他种类的Link中未知。
        /// </summary>
        [NodeSet("xlink:role")]
        public string Role { get; set; }

        /// <summary>
        /// Title标志
        /// </summary>
        [NodeSet("xlink:title")]
        public string Title { get; set; }

        /// <summary>
        /// 元素ID
        /// </summary>
        [NodeSet("id")]
        public string Id { get; set; }

        /// <summary>
        /// href相对于当前XBRL文档的相对路径。
        /// 通过其可以获取对应的prefix。
        /// </summary>
        [NodeSet("xlink:href")]
        public string Href { get; set; }

        /// <summary>
        /// 相对于Taxonomy的相对路径
        /// </summary>
        public string RelativeUri { get; set; }

        /// <summary>
        /// 标签对应的元素
        /// </summary>
        public Element Element
        {
            // Looks the element up on every call, so RoleLink and RelativeUri must both be set;
            // after the parameterless constructor they stay null until assigned or loaded.
            get
            {
                return RoleLink.DTS.ElementList.GetElementByUri(RelativeUri);
            }
        }

        public Loc()
            : base()
        {
        }

        /// <summary>
        /// Passes the labels already in the link's LocList and the element name to StructureKey to
        /// build this locator's label.
        /// </summary>
        public Loc(IRoleLink link, Element element)
            : this(link, element, StructureKey(link.LocList.Select(t => t.Label).ToList(), element.Name))
        {
        }

        public Loc(IRoleLink link, Element element, string label)
        {
            this.Label = label;
            this.Title = element.Name;
            this.RoleLink = link;
            this.Type = XlinkTypeEnum.locator;
            this.RelativeUri = element.RelativeUri;
            // The href is the element's file relative to the link's own file, plus '#' and the
            // element Id. For example, a link at /t/a/pre.xml pointing to /t/a/s.xsd with Id "x"
            // gets "s.xsd#x".
            this.Href = (link.GetFile().URI.MakeRelativeUri(element.XBRLFile.URI)).OriginalString + "#" + element.Id;
        }

        /// <summary>
        /// 根据相对路径获取Loc元素的Arc列表
        /// </summary>
        /// <returns></returns>
        public List<Arc> GetArc()
        {
            // The owning link finds the arcs by this locator's RelativeUri, so RelativeUri must
            // already be set.
            return RoleLink.GetArcByRelativeUri(RelativeUri);
        }

        /// <summary>
        /// Href must already hold the xlink:href value. An Href without '#' makes LastIndexOf
        /// return -1, and Substring then throws. The path is URL-decoded and lowercased, but the
        /// fragment keeps its case. For example, "../S.xsd#Ab" in /t/a/pre.xml gives "s.xsd#Ab"
        /// relative to the root /t/.
        /// </summary>
        public void LoadNode(XmlNode node, XBRLFile file)
        {
            // 获取锚位置
            var locPosition = Href.LastIndexOf('#');
            
            // 记录锚位置之前的部分相对于Taxonomy根目录的相对路径
            var relativeUri = file.GetRootPath().MakeRelativeUri(new Uri(file.URI, HttpUtility.UrlDecode(Href.Substring(0, locPosition))));
            
            // 以相对路径和锚位置后的部分记录RelativeUri属性
            RelativeUri = relativeUri.OriginalString.ToLower() + "#" + Href.Substring(locPosition + 1);
            
            // xml反序列化时，不会将属性设为null，因此增加是否为null的判断
            if (Id == "")
                Id = null;

            // An empty role is stored as null, the same way Id is.
            if (Role == "")
                Role = null;
        }

        public void SaveNode(XmlNode node, XBRLFile file)
        {

        }
    }
}
