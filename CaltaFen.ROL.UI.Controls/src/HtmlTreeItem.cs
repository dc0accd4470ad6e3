/*
 * Holds one tree node's display data as plain properties. The constructors fill growing subsets of
 * these properties and leave the rest at null or false, and ParentId and CustomDatas are set only
 * through their properties.
 */
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Controls
{
    public class HtmlTreeItem
    {
        /// <summary>
        /// 键
        /// </summary>
        public string Key
        {
            get;
            set;
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Title
        {
            get;
            set;
        }

        /// <summary>
        /// 是否有子节点
        /// </summary>
        public bool HasChildren
        {
            get;
            set;
        }

        /// <summary>
        /// Tag
        /// </summary>
        public string Tag
        {
            get;
            set;
        }

        /// <summary>
        /// ImgClassName
        /// </summary>
        public string ImgClassName
        {
            get;
            set;
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string ToolTip { get; set; }

        /// <summary>
        /// 父节点ID
        /// </summary>
        public string ParentId { get; set; }

        /// <summary>
        /// 自定义数据
        /// </summary>
        public Dictionary<string, string> CustomDatas { get; set; }

        /// <summary>
        /// Leaves every property at its default: the strings and CustomDatas null, and HasChildren
        /// false.
        /// </summary>
        public HtmlTreeItem()
        {

        }

        /// <summary>
        /// Each constructor assigns its fields directly rather than chaining to another, so a newly
        /// added field must be set in each constructor that should fill it.
        /// </summary>
        public HtmlTreeItem(string key, string title, bool hasChildren)
        {
            Key = key;
            Title = title;
            HasChildren = hasChildren;
        }

        public HtmlTreeItem(string key, string title, string imgClassName, bool hasChildren)
        {
            Key = key;
            Title = title;
            ImgClassName = imgClassName;
            HasChildren = hasChildren;
        }

        /// <summary>
        /// The hasClildren parameter sets HasChildren; Tag is the only addition over the
        /// four-argument form.
        /// </summary>
        public HtmlTreeItem(string key, string title, string imgClassName, string tag, bool hasClildren)
        {
            Key = key;
            Title = title;
            ImgClassName = imgClassName;
            Tag = tag;
            HasChildren = hasClildren;
        }
        /// <summary>
        /// Adds the tooltip, while ParentId and CustomDatas still stay null.
        /// </summary>
        public HtmlTreeItem(string key, string title, string imgClassName, string tag, string tooltip, bool hasClildren)
        {
            Key = key;
            Title = title;
            ImgClassName = imgClassName;
            Tag = tag;
            ToolTip = tooltip;
            HasChildren = hasClildren;
        }

    }
}
