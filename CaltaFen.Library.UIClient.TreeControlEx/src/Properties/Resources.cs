using System.Drawing;

namespace CaltaFen.Library.UIClient.TreeControlEx.Properties
{
    /// <summary>
    /// Placeholder for the assembly's resources, which are not in the tree: the loading caption,
    /// and a new blank (transparent) bitmap, of the size of its picture box, for each button image.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// 等待窗口的标题
        /// </summary>
        internal static string RTE_LoadingData
        {
            get { return "加载数据"; }
        }

        internal static Bitmap SearchNormal
        {
            get { return new Bitmap(18, 18); }
        }

        internal static Bitmap SearchHover
        {
            get { return new Bitmap(18, 18); }
        }

        internal static Bitmap DownNormal
        {
            get { return new Bitmap(18, 18); }
        }

        internal static Bitmap DownHover
        {
            get { return new Bitmap(18, 18); }
        }

        internal static Bitmap FilterNormal
        {
            get { return new Bitmap(18, 18); }
        }

        internal static Bitmap FilterHover
        {
            get { return new Bitmap(18, 18); }
        }

        internal static Bitmap FilterDisabled
        {
            get { return new Bitmap(18, 18); }
        }

        internal static Bitmap Close
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
