/*
 * Splitter that draws a centered arrow image and treats clicks on that image as an arrow click
 * rather than a drag. The Dock setter records whether the bar runs left/right or top/bottom, and
 * that flag picks both the image and the hit-test rule in IsMousePositionInImageArea. The mouse
 * move, hover and click handlers all use that hit test. Inside the image the cursor becomes an
 * arrow and the tooltip is armed; outside it the split cursor shows. Hosts subscribe to
 * OnArrowClick to react, and ArrowLeft/ArrowDown swap the image afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CaltaFen.CommonControl.Properties;

namespace CaltaFen.CommonControl.Control.XPSplitContainer
{
    /// <summary>
    /// SplitterEx 分隔条操作
    /// 
    /// 用于最大化/最小化的运算，通过设置Background图片并判断鼠标悬浮位置确定何时可悬浮
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class SplitterEx : Splitter
    {
        public SplitterEx()
        {
            BackgroundImage = Resources.MoveLeft;
            BackgroundImageLayout = ImageLayout.Center;
            Click += new EventHandler(SplitterEx_Click);
            // The bar is made exactly as wide as the left-arrow picture it centers.
            Width = Resources.MoveLeft.Width;
            MouseHover += new EventHandler(SplitterEx_MouseHover);
            MouseMove += new MouseEventHandler(SplitterEx_MouseMove);
            MouseLeave += new EventHandler(SplitterEx_MouseLeave);
        }

        public new DockStyle Dock
        {
            get
            {
                return base.Dock;
            }
            set
            {
                // Only Top and Bottom give a horizontal bar; every other value, including Fill and
                // None, is treated as left/right.
                if (value == DockStyle.Top || value == DockStyle.Bottom)
                {
                    _isLeftRight = false;
                    BackgroundImage = Resources.MoveDown;            // Current Horizontal
                    BackgroundImageLayout = ImageLayout.Center;
                }
                else
                {
                    _isLeftRight = true;
                    BackgroundImage = Resources.MoveLeft;                    // Current Vertical
                    BackgroundImageLayout = ImageLayout.Center;
                }
                base.Dock = value;
            }
        }

        private void SplitterEx_MouseLeave(object sender, EventArgs e)
        {
            _toolTip.Active = false;
        }

        private void SplitterEx_MouseMove(object sender, MouseEventArgs e)
        {
            // The pointer comes from MousePosition converted to client coordinates, the same way
            // the hover and click handlers get it, since their EventArgs carry no location.
            Point ptClient = PointToClient(MousePosition);
            if (IsMousePositionInImageArea(ptClient))
            {
                Cursor = Cursors.Arrow;
                // The tooltip is armed only when there is text; the hover handler shows it only
                // while Active, so entering the image area is what enables it.
                if (!string.IsNullOrEmpty(ToolTipText))
                {
                    _toolTip.Active = true;
                }
            }
            else
            {
                Cursor = _isLeftRight ? Cursors.VSplit : Cursors.HSplit;
                _toolTip.Active = false;
            }
        }

        private string _toolTipText;
        public string ToolTipText
        {
            get { return _toolTipText; }
            set
            {
                _toolTipText = value;
                // Changing the text disarms the tooltip until the next mouse move over the image
                // arms it again.
                _toolTip.Active = false;
            }
        }

        private readonly ToolTip _toolTip = new ToolTip();
        private void SplitterEx_MouseHover(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ToolTipText)
                && _toolTip.Active)
            {
                Point ptClient = PointToClient(MousePosition);
                if (IsMousePositionInImageArea(ptClient))
                {
                    // The tip appears one pixel right of and below the pointer.
                    _toolTip.Show(ToolTipText, this, new Point(ptClient.X + 1, ptClient.Y + 1));
                }
            }
        }

        private void SplitterEx_Click(object sender, EventArgs e)
        {
            // In the designer, clicks are ignored so the arrow does nothing.
            if (DesignMode)
                return;

            Point ptClient = PointToClient(MousePosition);
            // With no OnArrowClick subscriber a click does nothing; after a handled click the
            // tooltip stays disarmed until the mouse moves again.
            if (IsMousePositionInImageArea(ptClient) && OnArrowClick != null)
            {
                OnArrowClick(sender, e);
                _toolTip.Active = false;
            }
        }

        /// <summary>
        /// For a left/right bar only Y is checked: with Height 100 and a 20-pixel-tall image, rows
        /// 40 through 60 count, at any X. For a horizontal bar X must fall within the image width
        /// centered in Width, and Y within 0..Height. Both use integer division.
        /// </summary>
        private bool IsMousePositionInImageArea(Point clientPos)
        {
            if (_isLeftRight)
            {
                if (clientPos.Y >= (Height - Resources.MoveLeft.Height) / 2
                    && clientPos.Y <= (Height + Resources.MoveLeft.Height) / 2)
                {
                    return true;
                }
            }
            else
            {
                if (clientPos.Y >= 0
                    && clientPos.Y <= Height
                    && clientPos.X >= (Width - Resources.MoveDown.Width) / 2
                    && clientPos.X <= (Width + Resources.MoveDown.Width) / 2)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// ArrowLeft and ArrowDown share this backing field, so reading either returns the last
        /// value set through either.
        /// </summary>
        private bool _arrowLeft = true;
        private bool _isLeftRight = true;
        /// <summary>
        /// Only the image changes; _isLeftRight is untouched, so hit testing still follows the last
        /// Dock value.
        /// </summary>
        public bool ArrowLeft
        {
            get { return _arrowLeft; }
            set
            {
                if (value)
                {
                    BackgroundImage = Resources.MoveLeft;
                }
                else
                {
                    BackgroundImage = Resources.MoveRight;
                }

                _arrowLeft = value;
            }
        }

        public bool ArrowDown
        {
            get { return _arrowLeft; }
            set
            {
                if (value)
                {
                    BackgroundImage = Resources.MoveDown;
                }
                else
                {
                    BackgroundImage = Resources.MoveUp;
                }

                _arrowLeft = value;
            }
        }

        public event EventHandler OnArrowClick;
    }
}
