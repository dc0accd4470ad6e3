/*
 * Holds the attributes of one linkbase reference read from a schema's annotation/appinfo section,
 * with each property mapped by NodeSet to an xlink attribute. Until a reader assigns new values, a
 * fresh instance is a simple link with the linkbase arcrole.
 */
#region Using Directives
using System;
#endregion
namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// 类型说明:用于关联文档，是从LinkbaseRef标记中提取的属性
    /// </summary>
    [Serializable]
    [NodeSet("link:linkbaseRef", XPath = "xsd:annotation/xsd:appinfo")]
    public class LinkbaseRef
    {
        /// <summary>
        /// 该项目link的类型
        /// simple（指定link的类型[细节]）
        /// extended（指定link的类型[细节]）
        /// locator（指定link的类型[细节]）
        /// arc（指定link的类型[细节]）
        /// resource（指定link的类型[细节]）
        /// title（指定link的类型[细节]）
        /// none（指定link的类型[细节]）]
        /// </summary>
        [NodeSet("xlink:type")]
        public XlinkTypeEnum Type { get; set; }

        /// <summary>
        /// 指定的项目统一资源标识符（即链接位置）
        /// </summary>
        [NodeSet("xlink:href")]
        public string Href { get; set; }

        /// <summary>
        /// 指定的项目角色的资源(arcrole)
        /// </summary>
        [NodeSet("xlink:arcrole")]
        public string Arcrole { get; set; }

        /// <summary>
        /// 指定的项目角色的资源(role)
        /// </summary>
        [NodeSet("xlink:role")]
        public string Role { get; set; }

        public LinkbaseRef()
        {
            // The constructor presets the defaults, so a reference built in code without setting
            // Type or Arcrole still carries the usual simple-link type and linkbase arcrole.
            this.Type = XlinkTypeEnum.simple;
            this.Arcrole = "http://www.w3.org/1999/xlink/properties/linkbase";
        }


    }
}
