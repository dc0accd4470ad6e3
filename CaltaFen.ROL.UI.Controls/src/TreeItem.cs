/*
 * TreeProvider carries a tree's selection and expansion state as plain properties, keeping normal
 * and rich selected keys apart for TreeModel to combine. TreeItem is a DataItem tree node whose
 * constructors chain, each adding one field to the previous form, and every constructor creates an
 * empty ChildrenNodes list, so child lists start non-null.
 */
using System.Collections.Generic;
using CaltaFen.ROL.UI.Controls.Data;

namespace CaltaFen.ROL.UI.Controls
{
    public class TreeProvider : ITreeProvider
    {
        #region ITreeProvider 成员

        /// <summary>
        /// Keys that TreeModel.GetAllSelectedKeys expands to their descendants outside Single and
        /// None mode.
        /// </summary>
        public string[] RichSelectedKeys { get; set; }

        /// <summary>
        /// Keys that TreeModel.GetAllSelectedKeys takes as they are; in Single and None mode they
        /// are the whole result.
        /// </summary>
        public string[] NormalSelectedKeys { get; set; }

        public HtmlTreeItem SelectedItem { get; set; }

        public TreeMode Mode { get; set; }

        public Dictionary<string, string[]> SelectedKeys { get; set; }

        public Dictionary<string, string[]> AppendSelectedKeys { get; set; }

        public string[][] UnfoldedKeys { get; set; }

        public bool IsDefaultFirstSelected { get; set; }

        #endregion
    }

    public class TreeItem : CaltaFen.ROL.UI.Controls.Data.DataItem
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
        /// 代码
        /// </summary>
        public string Code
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
        /// 自定义CSS类
        /// </summary>
        public string CustomClassName { get; set; }

        /// <summary>
        /// 是否有子节点
        /// </summary>
        public bool HasChildren
        {
            get;
            set;
        }

        /// <summary>
        /// 是否虚节点
        /// </summary>
        public bool IsVirtualNode { get; set; }

        /// <summary>
        /// 自定义数据
        /// </summary>
        public Dictionary<string, string> CustomDatas { get; set; }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string ToolTip { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// 子节点集合
        /// </summary>
        public List<TreeItem> ChildrenNodes { get; set; }

        /// <summary>
        /// Starts with an empty child list and no other data.
        /// </summary>
        public TreeItem()
        {
            ChildrenNodes = new List<TreeItem>();
        }

        public TreeItem(string key, string title, bool hasChildren)
        {
            Key = key;
            Title = title;
            HasChildren = hasChildren;

            // Every longer constructor chains down to this one, so ChildrenNodes is never null
            // right after construction.
            ChildrenNodes = new List<TreeItem>();
        }

        public TreeItem(string key, string title, string imgClassName, bool hasChildren)
            : this(key, title, hasChildren)
        {
            ImgClassName = imgClassName;
        }

        public TreeItem(string key, string title, string imgClassName, string tag, bool hasChildren)
            : this(key, title, imgClassName, hasChildren)
        {
            Tag = tag;
        }
        public TreeItem(string key, string title, string imgClassName, string tag, string tooltip, bool hasChildren)
            : this(key, title, imgClassName, tag, hasChildren)
        {
            ToolTip = tooltip;
        }

        /// <summary>
        /// Takes code before title, unlike the order the other constructors suggest, so passing the
        /// two strings the other way round still compiles.
        /// </summary>
        public TreeItem(string key, string code, string title, string imgClassName, string tag, string tooltip, bool hasChildren)
            : this(key, title, imgClassName, tag, tooltip, hasChildren)
        {
            Code = code;
        }
    }
}
