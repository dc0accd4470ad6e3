using System.Drawing;
using System.Windows.Forms;

namespace CaltaFen.CommonControl.Control.DragPanel
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// 控件项
    /// </summary>
    public class BlockItem
    {
        /// <summary>
        /// 块值
        /// </summary>
        public object Id { get; set; }

        /// <summary>
        /// 控件名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 控件项
        /// </summary>
        public Control Control { get; set; }

        /// <summary>
        /// 块顶栏显示
        /// </summary>
        public bool TopPanelShow { get; set; }

        /// <summary>
        /// 块按钮显示
        /// </summary>
        public bool LeftBtnShow { get; set; }

        /// <summary>
        /// 伸展块
        /// </summary>
        public bool Docks { get; set; }

        /// <summary>
        /// 块最后位置 
        /// </summary>
        public Point OriginalPoint { get; set; }

      /// <summary>
        /// 块最后尺寸
        /// </summary>
        public Size OriginalSize { get; set; }
    }
}
