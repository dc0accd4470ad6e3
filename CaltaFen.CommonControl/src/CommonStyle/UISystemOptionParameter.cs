/*
 * Holds theme display settings for the main window: back color, theme name, background images for
 * the window and its menu, tool and status strips, a font, and how tool strip items lay out image
 * and text. Every member is a plain property except FormBackgroundImage, which loads its image
 * from the theme resources on first read and keeps it.
 */
using System.Drawing;
using System.Windows.Forms;
using CaltaFen.ROL.ResourceManager;

namespace CaltaFen.CommonControl.CommonStyle
{
    /// <summary>
    /// UISystemOption的设置
    /// </summary>
    public class UISystemOptionParameter
    {
        /// <summary>
        /// Cache behind FormBackgroundImage; null means the image is loaded on the next read.
        /// </summary>
        private Image _backgroundImage;

        /// <summary>
        /// 界面主题名称
        /// </summary>
        public string ThemeName { set; get; }

        /// <summary>
        /// 界面主窗体背景色
        /// </summary>
        public Color FormBackColor { set; get; }

        /// <summary>
        /// 界面主窗体背景图片名称
        /// </summary>
        public string FormBackroundImageFileName { set; get; }

        /// <summary>
        /// 界面主窗体背景图片
        /// </summary>
        public Image FormBackgroundImage
        {
            set
            {
                _backgroundImage = value;
            }
            get
            {
                // Once an image is cached, later changes to ThemeName or
                // FormBackroundImageFileName are ignored until the property is set to null. If
                // loading yields null, the load is tried again on the next read.
                if (_backgroundImage == null)
                {
                    if (string.IsNullOrEmpty(ThemeName) || string.IsNullOrEmpty(FormBackroundImageFileName))
                    {
                        return null;
                    }
                    // The theme must be set on ResourceManage before GetImage so the file name is
                    // looked up in this theme; the setting stays on ResourceManage after this
                    // call.
                    ResourceManage.ThemeName = ThemeName;
                    _backgroundImage = ResourceManage.GetImage(FormBackroundImageFileName);
                }
                return _backgroundImage;
            }
        }

        /// <summary>
        /// 菜单条背景图片
        /// </summary>
        public Image MenuStripBackgroundImage { get; set; }

        /// <summary>
        /// 主工具条背景图片
        /// </summary>
        public Image MainToolStripBackgroundImage { set; get; }

        /// <summary>
        /// 次工具条背景图片
        /// </summary>
        public Image SecondaryToolStripBackgroundImage { set; get; }

        /// <summary>
        /// 状态条背景图片
        /// </summary>
        public Image StatusStripBackgroundImage { set; get; }

        /// <summary>
        /// 字体
        /// Font.Size:主动设置字体时，将字体大小设为窗体字体的大小
        /// Font.IsSystemFonts:告诉此系统Font属性是否设置
        /// </summary>
        public Font Font { set; get; }

        /// <summary>
        /// ITem上图片与文本的摆放位置
        /// </summary>
        public TextImageRelation TextImageDir { set; get; }

        /// <summary>
        /// Item的显示样式
        /// </summary>
        public ToolStripItemDisplayStyle ToolItemDisplayStyle { set; get; }
    }
}
