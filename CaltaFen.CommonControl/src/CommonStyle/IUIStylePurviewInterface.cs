using System.Collections.Generic;

namespace CaltaFen.CommonControl.CommonStyle
{
    /// <summary>
    /// 界面样式权限：FormStyle 只更改实现了此接口的窗体和控件，Allow 标志决定可改的属性
    /// </summary>
    public interface IUIStylePurviewInterface
    {
        /// <summary>
        /// 允许改变背景颜色
        /// </summary>
        bool AllowChangeBackColor { get; }

        /// <summary>
        /// 允许改变背景图像
        /// </summary>
        bool AllowChangeBackgroundImage { get; }

        /// <summary>
        /// 允许改变字体
        /// </summary>
        bool AllowChangeFontStyle { get; }

        /// <summary>
        /// 主菜单及其样式权限，没有为 null
        /// </summary>
        MenuStripPurview MainMenuStrip { get; }

        /// <summary>
        /// 工具栏及其样式权限，没有为 null
        /// </summary>
        List<ToolStripPurview> ToolStrips { get; }

        /// <summary>
        /// 状态栏及其样式权限，没有为 null
        /// </summary>
        StatusStripPurview MainStatusStrip { get; }
    }
}
