/*
 * Describes one toolbar item for WebToolbar. It has string constants for display modes and for the
 * Style values that choose each item's HTML template. Its properties carry ordering, grouping, the
 * target container, width and confirmation text. Equality and hashing depend only on Name. Because
 * of that, a toolbar list treats items with the same name as the same item, and AddItem replaces
 * an existing entry instead of duplicating it.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Controls
{
    [System.Serializable]
    public class ToolItem
    {
        #region 项目显示模式
        /// <summary>
        /// 只显示图标
        /// </summary>
        public const string ShowMode_Image = "image";

        /// <summary>
        /// 只显示文字
        /// </summary>
        public const string ShowMode_Content = "content";

        /// <summary>
        /// 文字和图标都显示
        /// </summary>
        public const string ShowMode_ContentAndImage = "contentandimage";
        #endregion

        #region 检查项样式
        /// <summary>
        /// 无样式
        /// </summary>
        public const string Style_None = "none";
        /// <summary>
        /// 图层类型
        /// </summary>
        public const string Style_Image = "image";
        /// <summary>
        /// 下拉
        /// </summary>
        public const string Style_Select = "select";
        /// <summary>
        /// 文本
        /// </summary>
        public const string Style_Text = "text";
        /// <summary>
        /// 复选框
        /// </summary>
        public const string Style_Checkbox = "checkbox";
        /// <summary>
        /// 选择组按钮
        /// </summary>
        public const string Style_Group = "group";
        /// <summary>
        /// 选择组按钮样式2
        /// </summary>
        public const string Style_GroupText = "grouptext";

        public const string Style_DefaultGroupStyle = "defaultGroupStyle";
        /// <summary>
        /// 文本框
        /// </summary>
        public const string Style_TextBox = "textbox";
        /// <summary>
        /// 静态树
        /// </summary>
        public const string Style_StaticTree = "statictree";

        public const string Style_ButtonGroupBlock = "buttongroupblock";

        /// <summary>
        /// 下拉列表按钮
        /// </summary>
        public const string Style_ButtonMenu = "buttonmenu";
        /// <summary>
        /// 下接列表按钮（有状态）
        /// </summary>
        public const string Style_ButtonMenuWithStatus = "buttonmenuwithstatus";

        /// <summary>
        /// 日期类型
        /// </summary>
        public const string Style_Date = "textCalendar";
        /// <summary>
        /// 日期时间类型
        /// </summary>
        public const string Style_DateTime = "textCalendarTime";
        #endregion

        public int Code { get; set; }

        public string Name { get; set; }

        public string Title { get; set; }

        public string ImageCssClass { get; set; }

        /// <summary>
        /// Compared against the Style_ constants when markup is built. Any value without its own
        /// template, such as Style_ButtonMenu or Style_DateTime, falls through to the plain button
        /// markup.
        /// </summary>
        public string Style { get; set; }

        /// <summary>
        /// When a toolbar is laid out, only the first item of each non-empty group is rendered.
        /// Items with an empty Group are always rendered. Group must not be null there, because it
        /// is converted with ToString.
        /// </summary>
        public string Group { get; set; }
        public string SubGroupTitle { get; set; }
        public string SubGroupCssClass { get; set; }
        public string SubGroup { get; set; }

        /// <summary>
        /// Names the toolbar container the item renders into, and must match a key of the
        /// provider's ContainerWidth. Items whose target has no entry are left out of the markup.
        /// </summary>
        public string Target { get; set; }
        
        /// <summary>
        /// Sets the pixel width of the select box or input element, where 0 means auto. For
        /// Style_Select items it is also added to the layout width estimate.
        /// </summary>
        public int Width { get; set; }
        
        /// <summary>
        /// Holds a numeric string used by AddItem for sorting. Empty or "0" means unordered, and
        /// such items go after the ordered ones. Any other non-numeric text makes int.Parse throw.
        /// </summary>
        public string Order { get; set; }
        
        /// <summary>
        /// A value of "TRUE", in any letter case, under the key NotInCtrlPanelFlag pins the item at
        /// the end of the toolbar row. A pinned item is never moved into the overflow list.
        /// </summary>
        public IDictionary<string, string> CustomAttrbutes { get; set; }

        public string ConfirmMessage { get; set; }

        /// <summary>
        /// Set by WebToolbar.AddItem: true only when a click handler was supplied.
        /// </summary>
        public bool CanClick { get; set; }

        public bool FloatRight { get; set; }

        public bool ShowInMore { get; set; }
        
        public string buttongroup { get; set; }

        public bool IsClickByGroup { get; set; }

        /// <summary>
        /// 定义按钮的显示模式：文字（content）、图片（image）、文字和图片都显示（contentandimage）
        /// </summary>
        public string ShowMode { get; set; }
        public bool MoreMenus { get; set; }
        public string MenuParentId { get; set; }

        public string MenuTarget { get; set; }
        public string MenuGroupOrder { get; set; }

        public string MenuOrder { get; set; }

        /// <summary>
        /// Target starts as "default" and Group as an empty string, so grouping code can call
        /// Group.ToString safely.
        /// </summary>
        public ToolItem()
        {
            Target = "default";
            Group = "";
        }
        /// <summary>
        /// Matches Equals by hashing only Name. A null Name hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            if (Name != null)
            {
                return Name.GetHashCode();
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// A string argument counts as equal when it equals Name. A ToolItem argument counts as
        /// equal when its Name matches. Null and any other type are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is String)
            {
                return obj.Equals(Name);
            }
            else 
            {
                return obj is ToolItem && ((ToolItem)obj).Name == Name;
            }
        }

    }
}
