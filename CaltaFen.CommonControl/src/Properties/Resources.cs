using System.Drawing;

namespace CaltaFen.CommonControl.Properties
{
    /// <summary>
    /// Placeholder for the assembly's image resources, which are not in the tree: each property
    /// returns a new blank (transparent) bitmap, sized for where it is shown.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// MessageDialogEx 的图标
        /// </summary>
        internal static Bitmap ExceptionIcon
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// 竖分隔条的箭头
        /// </summary>
        internal static Bitmap MoveLeft
        {
            get { return new Bitmap(6, 40); }
        }

        internal static Bitmap MoveRight
        {
            get { return new Bitmap(6, 40); }
        }

        /// <summary>
        /// 横分隔条的箭头
        /// </summary>
        internal static Bitmap MoveUp
        {
            get { return new Bitmap(40, 6); }
        }

        internal static Bitmap MoveDown
        {
            get { return new Bitmap(40, 6); }
        }
    }
}
