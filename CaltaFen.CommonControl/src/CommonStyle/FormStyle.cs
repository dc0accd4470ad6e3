/*
 * Applies one shared style, held in the static SystemOption, to WinForms forms, controls and their
 * menu, tool and status strips. The public SetStyle methods ignore a null target and throw when
 * SystemOption is unset, so SystemOption must be assigned before any of them is called.
 * SetStyleFormAll goes further: it needs the form to implement IUIStylePurviewInterface and calls
 * SetControlStyle for the form and for each direct child that implements it. SetControlStyle hands
 * the menu strip, tool strips and status strip that the interface exposes to SetMenuStrip,
 * SetToolStrip and SetStatusBar, which honour the per-strip Allow flags of the Purview wrappers.
 * In those helpers the parent's value is applied first and SystemOption's value then overrides it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;


namespace CaltaFen.CommonControl.CommonStyle
{
    /// <summary>
    /// 界面样式，注意：界面用的控件需要实现 IUIStylePurviewInterface 接口
    /// </summary>
    public class FormStyle
    {
        /// <summary>
        /// 系统样式（实现了IUIStylePurviewInterface接口的控件和菜单容器有权限更改样式。如果系统样式为空，则自动调用父窗体中的样式）
        /// </summary>
        public static UISystemOptionParameter SystemOption { get; set; }

        /// <summary>
        /// 设置 MenuStrip 类型工具栏样式
        /// </summary>
        /// <param name="menuStrip"></param>
        public static void SetStyleMenuStrip(MenuStrip menuStrip)
        {
            // A null target is silently skipped, while a missing SystemOption is treated as an
            // error; every public setter below keeps this same pair of preconditions.
            if (menuStrip == null)
                return;

            if (SystemOption == null)
                throw new NoNullAllowedException("未找到样式值，请检查是否初始化样式值 SystemOption");

            // Only the background image changes; the menu strip's colour and font are left as they
            // are.
            menuStrip.BackgroundImage = SystemOption.MenuStripBackgroundImage;
        }

        /// <summary>
        /// 设置 ToolStrip 类型工具栏样式
        /// </summary>
        /// <param name="toolStrip"></param>
        /// <param name="isMain"></param>
        public static void SetStyleToolStrip(ToolStrip toolStrip, bool isMain)
        {
            if (toolStrip == null)
                return;

            if (SystemOption == null)
                throw new NoNullAllowedException("未找到样式值，请检查是否初始化样式值 SystemOption");

            toolStrip.BackColor = SystemOption.FormBackColor;
            // isMain picks which of the two configured tool strip images is used: true gives the
            // main image, false gives the secondary one.
            toolStrip.BackgroundImage = (isMain == true ? SystemOption.MainToolStripBackgroundImage : SystemOption.SecondaryToolStripBackgroundImage);
            // When no font is configured the strip keeps whatever font it already has.
            if (SystemOption.Font != null)
                toolStrip.Font = SystemOption.Font;

            // Every item currently in the strip gets both settings, whether or not it has an
            // image; items added after this call are not touched.
            foreach (ToolStripItem item in toolStrip.Items)
            {
                item.TextImageRelation = SystemOption.TextImageDir;
                item.DisplayStyle = SystemOption.ToolItemDisplayStyle;
            }
        }

        /// <summary>
        /// 设置 StatusStrip 类型工具栏样式
        /// </summary>
        /// <param name="statusBar"></param>
        public static void SetStyleStatusStrip(StatusStrip statusBar)
        {
            if (statusBar == null)
                return;

            if (SystemOption == null)
                throw new NoNullAllowedException("未找到样式值，请检查是否初始化样式值 SystemOption");

            // The status strip shares the form background colour but has its own background image.
            statusBar.BackColor = SystemOption.FormBackColor;
            statusBar.BackgroundImage = SystemOption.StatusStripBackgroundImage;
        }

        /// <summary>
        /// 设置窗体样式
        /// </summary>
        /// <param name="form"></param>
        public static void SetStyleForm(System.Windows.Forms.Control form)
        {
            if (form == null)
                return;

            if (SystemOption == null)
                throw new NoNullAllowedException("未找到样式值，请检查是否初始化样式值 SystemOption");

            // No permission check is made here, unlike SetStyleFormAll, so colour and image are
            // always overwritten.
            form.BackColor = SystemOption.FormBackColor;
            form.BackgroundImage = SystemOption.FormBackgroundImage;
        }

        /// <summary>
        /// 设置窗体和窗体的所有可用控件
        /// </summary>
        /// <param name="form"></param>
        public static void SetStyleFormAll(System.Windows.Forms.Control form)
        {
            if (form == null)
                return;

            if (SystemOption == null)
                throw new NoNullAllowedException("未找到样式值，请检查是否初始化样式值 SystemOption");

            // A form that does not implement the interface is rejected with an exception rather
            // than skipped, but only after the SystemOption check has passed.
            if (!(form is IUIStylePurviewInterface))
                throw new NotImplementedException("没有实现 IUIStylePurviewInterface 接口");

            if (form is IUIStylePurviewInterface)
            {
                IUIStylePurviewInterface uiStylePV = (IUIStylePurviewInterface)form;
                // The form's own Allow flags decide whether its colour and image may be replaced.
                if (uiStylePV.AllowChangeBackColor)
                    form.BackColor = SystemOption.FormBackColor;
                if (uiStylePV.AllowChangeBackgroundImage)
                    form.BackgroundImage = SystemOption.FormBackgroundImage;
            }

            // Passing the form itself to SetControlStyle applies the same flags again, adds the
            // font, and styles the strips the form exposes; form.Parent is used as the fallback
            // source.
            if (form is IUIStylePurviewInterface)
                SetControlStyle(form, form.Parent);

            // Only direct children are visited; controls nested inside panels or other containers
            // are not reached.
            foreach (System.Windows.Forms.Control c in form.Controls)
            {
                if (!(c is IUIStylePurviewInterface))
                    continue;

                // Children also receive form.Parent, not the form, as the control whose values are
                // copied when SystemOption gives none.
                SetControlStyle(c, form.Parent);
            }
        }

        /// <summary>
        /// Styles one control that implements IUIStylePurviewInterface and then the strips it
        /// exposes, using parentControl as the fallback source for strip values.
        /// </summary>
        private static void SetControlStyle(System.Windows.Forms.Control control, System.Windows.Forms.Control parentControl)
        {
            if (control == null)
                return;

            if (!(control is IUIStylePurviewInterface))
                return;

            IUIStylePurviewInterface uiStylePurviewInterface = (IUIStylePurviewInterface)control;

            // This private path does not throw on a missing SystemOption; the control's own
            // properties are then left alone, but the strips below still take the parent's values.
            if (SystemOption != null)
            {
                if (uiStylePurviewInterface.AllowChangeBackColor)
                {
                    control.BackColor = SystemOption.FormBackColor;
                }
                if (uiStylePurviewInterface.AllowChangeBackgroundImage)
                {
                    control.BackgroundImage = SystemOption.FormBackgroundImage;
                }
                if (uiStylePurviewInterface.AllowChangeFontStyle)
                {
                    control.Font = SystemOption.Font;
                }
            }

            // 设置菜单样式
            if (uiStylePurviewInterface.MainMenuStrip != null)
            {
                SetMenuStrip(uiStylePurviewInterface.MainMenuStrip, parentControl);
            }

            // 设置工具栏样式
            if (uiStylePurviewInterface.ToolStrips != null)
            {
                foreach (ToolStripPurview toolStripPurview in uiStylePurviewInterface.ToolStrips)
                {
                    SetToolStrip(toolStripPurview, parentControl);
                }
            }

            // 设置状态栏样式
            if (uiStylePurviewInterface.MainStatusStrip != null)
            {
                SetStatusBar(uiStylePurviewInterface.MainStatusStrip, parentControl);
            }
        }

        /// <summary>
        /// Each property is first copied from parentControl and then overwritten by SystemOption
        /// when it is set. Example: a parent with a white BackColor and a set SystemOption ends
        /// with FormBackColor; with SystemOption null the strip ends with white; with both null the
        /// strip is unchanged.
        /// </summary>
        private static void SetMenuStrip(MenuStripPurview menuStripPurview, System.Windows.Forms.Control parentControl)
        {
            if (menuStripPurview == null)
            {
                return;
            }

            if (menuStripPurview.AllowChangeBackColor)
            {
                if (parentControl != null)
                    menuStripPurview.MenuStrip.BackColor = parentControl.BackColor;
                if (SystemOption != null)
                    menuStripPurview.MenuStrip.BackColor = SystemOption.FormBackColor;
            }
            if (menuStripPurview.AllowChangeBackgroundImage)
            {
                if (parentControl != null)
                    menuStripPurview.MenuStrip.BackgroundImage = parentControl.BackgroundImage;
                if (SystemOption != null)
                    menuStripPurview.MenuStrip.BackgroundImage = SystemOption.MenuStripBackgroundImage;
            }
            if (menuStripPurview.AllowChangeFontStyle)
            {
                if (parentControl != null)
                    menuStripPurview.MenuStrip.Font = parentControl.Font;
                // The font is replaced only when SystemOption and its Font are both non-null, so a
                // missing font keeps the parent's font or the original one.
                if (SystemOption != null && SystemOption.Font != null)
                    menuStripPurview.MenuStrip.Font = SystemOption.Font;
            }
        }

        private static void SetToolStrip(ToolStripPurview toolStripPurview, System.Windows.Forms.Control parentControl)
        {
            if (toolStripPurview == null)
            {
                return;
            }

            if (toolStripPurview.AllowChangeBackColor)
            {
                if (parentControl != null)
                    toolStripPurview.ToolStrip.BackColor = parentControl.BackColor;
                if (SystemOption != null)
                    toolStripPurview.ToolStrip.BackColor = SystemOption.FormBackColor;
            }
            if (toolStripPurview.AllowChangeBackgroundImage)
            {
                if (parentControl != null)
                    toolStripPurview.ToolStrip.BackgroundImage = parentControl.BackgroundImage;
                // IsMainToolStrip chooses between the main and the secondary image, as isMain does
                // in SetStyleToolStrip.
                if (SystemOption != null)
                    toolStripPurview.ToolStrip.BackgroundImage = (toolStripPurview.IsMainToolStrip == true ? SystemOption.MainToolStripBackgroundImage : SystemOption.SecondaryToolStripBackgroundImage);
            }
            if (toolStripPurview.AllowChangeFontStyle)
            {
                if (parentControl != null)
                    toolStripPurview.ToolStrip.Font = parentControl.Font;
                if (SystemOption != null && SystemOption.Font != null)
                    toolStripPurview.ToolStrip.Font = SystemOption.Font;
            }
            // The item loop runs only when at least one item-level flag is set; each flag is then
            // checked again per item, and nothing changes on the items while SystemOption is null.
            if (toolStripPurview.AllowChangeTextImageRelation || toolStripPurview.AllowChangeToolItemStyle)
            {
                foreach (ToolStripItem item in toolStripPurview.ToolStrip.Items)
                {
                    if (toolStripPurview.AllowChangeTextImageRelation)
                    {
                        if (SystemOption != null)
                        {
                            TextImageRelation textImageRelation = SystemOption.TextImageDir;
                            item.TextImageRelation = textImageRelation;
                        }
                    }
                    if (toolStripPurview.AllowChangeToolItemStyle)
                    {
                        if (SystemOption != null)
                        {
                            ToolStripItemDisplayStyle toolItemDisplayStyle = SystemOption.ToolItemDisplayStyle;
                            item.DisplayStyle = toolItemDisplayStyle;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the status strip's background colour and image with the same
        /// parent-then-SystemOption order; the font flag is not read here.
        /// </summary>
        private static void SetStatusBar(StatusStripPurview statusBarPurview, System.Windows.Forms.Control parentControl)
        {
            if (statusBarPurview == null)
            {
                return;
            }

            if (statusBarPurview.AllowChangeBackColor)
            {
                if (parentControl != null)
                    statusBarPurview.StatusStrip.BackColor = parentControl.BackColor;
                if (SystemOption != null)
                    statusBarPurview.StatusStrip.BackColor = SystemOption.FormBackColor;
            }
            if (statusBarPurview.AllowChangeBackgroundImage)
            {
                if (parentControl != null)
                    statusBarPurview.StatusStrip.BackgroundImage = parentControl.BackgroundImage;
                if (SystemOption != null)
                    statusBarPurview.StatusStrip.BackgroundImage = SystemOption.StatusStripBackgroundImage;
            }
            if (statusBarPurview.AllowChangeStyle)
            {
                foreach (ToolStripItem item in statusBarPurview.StatusStrip.Items)
                {
                    if (statusBarPurview.AllowChangeStyle)
                    {
                    }
                }
            }
        }
    }

    /// <summary>
    /// MenuStrip对象样式权限
    /// </summary>
    public class MenuStripPurview
    {
        /// <summary>
        /// MenuStrip对象
        /// </summary>
        public MenuStrip MenuStrip { get; set; }
        /// <summary>
        /// 允许改变背景颜色
        /// </summary>
        public bool AllowChangeBackColor { get; set; }
        /// <summary>
        /// 允许改变背景图像
        /// </summary>
        public bool AllowChangeBackgroundImage { get; set; }
        /// <summary>
        /// 允许改变字体
        /// </summary>
        public bool AllowChangeFontStyle { get; set; }
    }

    /// <summary>
    /// ToolStrip对象样式权限
    /// </summary>
    public class ToolStripPurview
    {
        /// <summary>
        /// ToolStrip对象
        /// </summary>
        public ToolStrip ToolStrip { get; set; }
        /// <summary>
        /// 允许改变背景颜色
        /// </summary>
        public bool AllowChangeBackColor { get; set; }
        /// <summary>
        /// 允许改变背景图像
        /// </summary>
        public bool AllowChangeBackgroundImage { get; set; }
        /// <summary>
        /// 允许改变字体
        /// </summary>
        public bool AllowChangeFontStyle { get; set; }
        /// <summary>
        /// 允许改变图标与文字放置方式
        /// </summary>
        public bool AllowChangeTextImageRelation { get; set; }
        /// <summary>
        /// 允许改变图标和显示方式
        /// </summary>
        public bool AllowChangeToolItemStyle { get; set; }
        /// <summary>
        /// 是主工具栏还是次工具栏
        /// </summary>
        public bool IsMainToolStrip { get; set; }
    }

    /// <summary>
    /// StatusStrip对象样式权限
    /// </summary>
    public class StatusStripPurview
    {
        /// <summary>
        /// StatusStrip对象
        /// </summary>
        public StatusStrip StatusStrip { get; set; }
        /// <summary>
        /// 允许改变背景颜色
        /// </summary>
        public bool AllowChangeBackColor { get; set; }
        /// <summary>
        /// 允许改变背景图像
        /// </summary>
        public bool AllowChangeBackgroundImage { get; set; }
        /// <summary>
        /// 允许改变字体
        /// </summary>
        public bool AllowChangeFontStyle { get; set; }
        /// <summary>
        /// 允许改变样式
        /// </summary>
        public bool AllowChangeStyle { get; set; }
    }
}
