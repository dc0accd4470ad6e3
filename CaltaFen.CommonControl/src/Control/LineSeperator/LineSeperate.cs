/*
 * Draws a two-pixel sunken line across the top of the control: a dark row at y 0 and a light row
 * at y 1, which together look recessed. ResizeRedraw repaints the full width whenever the control
 * is resized, and the control takes neither focus nor a tab stop.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CaltaFen.CommonControl.Control.LineSeperator
{
    /// <summary>
    /// 分隔线的显示方式
    /// </summary>
    public enum ShowType
    {
        /// <summary>
        /// 凹陷的水平线：上暗下亮
        /// </summary>
        Default
    }

    /// <summary>
    /// 分隔线控件，在控件顶部画一条两像素的凹陷水平线
    /// </summary>
    public class LineSeperate : System.Windows.Forms.Control
    {
        private ShowType _type = ShowType.Default;

        public LineSeperate()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }

        /// <summary>
        /// 显示方式
        /// </summary>
        [DefaultValue(ShowType.Default)]
        public ShowType Type
        {
            get { return _type; }
            set
            {
                _type = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Two pixels high matches the two rows drawn in OnPaint; any extra height the control is
        /// given stays plain background.
        /// </summary>
        protected override Size DefaultSize
        {
            get { return new Size(100, 2); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width - 1, 0);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, 1, Width - 1, 1);
        }
    }
}
