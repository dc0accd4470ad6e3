/*
 * Describes one block shown in a drag panel: the hosted control, its name, caption and id, whether
 * it is docked, its position and size before docking, and two display switches. Only Caption has
 * logic, falling back to Name.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CaltaFen.CommonControl.Control.DragPanel
{
    /// <summary>
    /// 显示业务块的时候的单元信息
    /// </summary>
    public class BlockItem
    {
        private bool _docks;
        /// <summary>
        /// Starts empty so Caption returns Name until a caption is set.
        /// </summary>
        private string _caption=string.Empty;

        /// <summary>
        /// 添加到BlockPanel中的控件
        /// </summary>
        public System.Windows.Forms.Control Control { get; set; }

        /// <summary>
        /// 控件标题
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 显示标题
        /// 如果没有设置Caption，则取Name
        /// </summary>
        public string Caption
        {
            get
            {
                // Only the empty string falls back to Name; setting Caption to null makes it
                // return null, and setting it back to empty restores the fallback.
                if (_caption == string.Empty)
                {
                    return Name;
                }
                return _caption;
            }
            set { _caption = value; }
        }

        /// <summary>
        /// 每个控件的id
        /// </summary>
        public object  Id { get; set; }

        /// <summary>
        /// 是否停靠在Panel
        /// </summary>
        public bool Docks
        {
            // Docks is a plain flag; nothing in this class moves or resizes the control when it
            // changes.
            set { _docks = value; }
            get { return _docks; }
        }

        /// <summary>
        /// 未停靠前的位置
        /// </summary>
        public Point OriginalPoint { get; set; }

        /// <summary>
        /// 拖动块最初的大小
        /// </summary>
        public Size OriginalSize { get; set; }

        /// <summary>
        /// 左边是否有图片
        /// </summary>
        [DefaultValue(false)]
        public bool LeftBtnShow { get; set; }

        /// <summary>
        /// 是否顶部有标题
        /// </summary>
        [DefaultValue(false)]
        public bool TopPanelShow { get; set; }
    }
}
