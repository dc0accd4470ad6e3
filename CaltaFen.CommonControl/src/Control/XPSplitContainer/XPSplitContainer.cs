/*
 * SplitContainer that paints an arrow button in the middle of its splitter and collapses or
 * restores one chosen panel when the button is clicked. The chosen panel, the collapsed flag and
 * the saved splitter distance are shared state. CollpaseOrExpand and the Panel1Collapsed setter
 * write them, OnPaint reads them to pick the arrow, and the SplitterMoved handler recomputes the
 * flag after every move. Splitter width is pinned at 9 and both panel minimum sizes at 0, so a
 * panel can shrink to nothing. The mouse handlers fix the splitter while the pointer is over the
 * button, so a click there does not start a drag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CaltaFen.CommonControl.Properties;
using System.Drawing;

namespace CaltaFen.CommonControl.Control.XPSplitContainer
{
    /// <summary>
    /// 模仿Xp界面的SplitContainer
    /// 可折叠，通过设置Panel1,Panel2的状态，可完成对窗口内部布局信息以及面积的控制
    /// </summary>
    [ToolboxBitmapAttribute(typeof(SplitContainer))]
    public class XPSplitContainer : SplitContainer
    {
        //提示窗口
        private ToolTip tooltip;

        //定义折叠方式
        public enum SplitterPanelEnum
        {
            Panel1,
            Panel2
        }

        //定义鼠标状态
        private enum MouseState
        {
            Normal,
            Hover
        }

        /// <summary>
        /// The enum default, Panel1, applies until CollpasePanel is set.
        /// </summary>
        private SplitterPanelEnum mCollpasePanel;      //定义可折叠的Panel

        private bool mCollpased = false;                       //是否折叠

        private MouseState mMouseState;                    //鼠标状态

        /// <summary>
        /// ControlRect overwrites this field on every read and returns it by value, so callers get
        /// a snapshot of the current button position.
        /// </summary>
        private Rectangle mRect = new Rectangle();        //控件区域

        //上一次的Distance
        private int _HeightOrWidth = 0;

        //鼠标悬停之后的颜色  
        private Color mouseHoverColor = SystemColors.ControlDark;

        /// <summary>
        /// Records whether the splitter was fixed for real; false means OnMouseMove fixed it only
        /// while the pointer is on the button and must release it when the pointer moves off.
        /// </summary>
        private bool mIsSplitterFixed = true;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public XPSplitContainer()
        {
            tooltip = new ToolTip();
            // UserPaint with double buffering lets OnPaint draw the whole splitter strip itself
            // without flicker.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            // These go through the hiding properties, whose setters ignore the value and write 9
            // and 0.
            SplitterWidth = 9;
            Panel1MinSize = 0;
            Panel2MinSize = 0;
            SplitterMoved += new SplitterEventHandler(XPSplitContainer_SplitterMoved);
            Resize += new EventHandler(XPSplitContainer_Resize);
        }
        #endregion
        public Color MouseHoverColor
        {
            get { return mouseHoverColor; }
            set { mouseHoverColor = value; }
        }

        private void XPSplitContainer_Resize(object sender, EventArgs e)
        {
            // The button is centered on the current Width or Height, so a resize has to repaint
            // the splitter.
            Invalidate(SplitterRectangle);
        }

        private void XPSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The panel counts as collapsed only when the distance sits exactly at CollpasePanel's
            // extreme: 0 for Panel1, or Height minus SplitterWidth for Panel2 (400 - 9 = 391).
            // Collapsing fixes the splitter so it cannot be dragged; any other position clears the
            // flag, unfixes it and raises both Opened events.
            if (Orientation == Orientation.Horizontal)
            {
                if (CollpasePanel == SplitterPanelEnum.Panel1 && SplitterDistance == 0
                    || CollpasePanel == SplitterPanelEnum.Panel2 && SplitterDistance == Height - SplitterWidth)
                {
                    mCollpased = true;
                    IsSplitterFixed = true;
                    // Both Closed events fire here, whichever panel is configured, with null
                    // sender and args.
                    if (OnPanel1Closed != null)
                    {
                        OnPanel1Closed(null, null);
                    }
                    if (OnPanel2Closed != null)
                    {
                        OnPanel2Closed(null, null);
                    }
                }
                else
                {
                    mCollpased = false;
                    IsSplitterFixed = false;
                    if (OnPanel1Opened != null)
                    {
                        OnPanel1Opened(null, null);
                    }
                    if (OnPanel2Opened != null)
                    {
                        OnPanel2Opened(null, null);
                    }
                }
            }
            else if (Orientation == Orientation.Vertical)
            {
                if (CollpasePanel == SplitterPanelEnum.Panel1 && SplitterDistance == 0
                    || CollpasePanel == SplitterPanelEnum.Panel2 && SplitterDistance == Width - SplitterWidth)
                {
                    mCollpased = true;
                    IsSplitterFixed = true;
                    if (OnPanel1Closed != null)
                    {
                        OnPanel1Closed(null, null);
                    }
                    if (OnPanel2Closed != null)
                    {
                        OnPanel2Closed(null, null);
                    }
                }
                else
                {
                    mCollpased = false;
                    IsSplitterFixed = false;
                    if (OnPanel1Opened != null)
                    {
                        OnPanel1Opened(null, null);
                    }
                    if (OnPanel2Opened != null)
                    {
                        OnPanel2Opened(null, null);
                    }
                }
            }
            else
            {
                mCollpased = false;
                IsSplitterFixed = false;
                if (OnPanel1Opened != null)
                {
                    OnPanel1Opened(null, null);
                }
                if (OnPanel2Opened != null)
                {
                    OnPanel2Opened(null, null);
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new int SplitterWidth
        {
            get
            {
                return base.SplitterWidth;
            }
            set
            {
                // The assigned value is ignored; the width stays 9, which matches the 9-pixel
                // thickness ControlRect uses for the button.
                base.SplitterWidth = 9;
            }
        }

        /// <summary>
        /// 只读
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new int Panel1MinSize
        {
            get { return base.Panel1MinSize; }
            // The assigned value is ignored and the minimum stays 0, so the splitter can reach
            // distance 0 or the far edge.
            set { base.Panel1MinSize = 0; }
        }

        /// <summary>
        /// 只读
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new int Panel2MinSize
        {
            get { return base.Panel2MinSize; }
            set { base.Panel2MinSize = 0; }
        }

        /// <summary>
        /// 折叠Panel
        /// </summary>
        [DefaultValue(SplitterPanelEnum.Panel1)]
        public SplitterPanelEnum CollpasePanel
        {
            get { return mCollpasePanel; }
            set
            {
                // The arrow direction depends on this choice, so the button is repainted only when
                // it actually changes.
                if (value != mCollpasePanel)
                {
                    mCollpasePanel = value;
                    Invalidate(ControlRect);
                }
            }
        }

        /// <summary>
        /// 是否折叠
        /// </summary>
        public bool IsCollpased
        {
            // Reflects mCollpased, which collapse/expand calls and the SplitterMoved handler keep
            // up to date.
            get { return mCollpased; }
        }

        #region ControlRect
        /// <summary>
        /// 返回控件绘制区域
        /// </summary>
        private Rectangle ControlRect
        {
            get
            {
                // The button is 80 by 9, centered along the splitter: with Width 300 a horizontal
                // button starts at X 110 (150 - 40), and containers 80 or narrower place it at 0.
                if (Orientation == Orientation.Horizontal)
                {
                    mRect.X = Width <= 80 ? 0 : Width / 2 - 40;
                    // The offset follows SplitterDistance so the button moves with the bar.
                    mRect.Y = SplitterDistance;
                    mRect.Width = 80;
                    mRect.Height = 9;
                }
                else
                {
                    mRect.X = SplitterDistance;
                    mRect.Y = Height <= 80 ? 0 : Height / 2 - 40;
                    mRect.Width = 9;
                    mRect.Height = 80;
                }
                return mRect;
            }
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            //是否收缩
            bool collapse = false;
            // collapse selects the arrow direction, which points toward the side the next click
            // will move the splitter.
            if (CollpasePanel == SplitterPanelEnum.Panel1 && !mCollpased ||
                CollpasePanel == SplitterPanelEnum.Panel2 && mCollpased)
            {
                collapse = true;
            }
            Color c = mMouseState == MouseState.Normal ? SystemColors.ControlDarkDark : Color.Blue;
            // The left arrow is chosen when the next click will collapse Panel1 or expand Panel2.
            // For horizontal layouts, Rotate90FlipX turns a left arrow to point up and a right
            // arrow to point down.
            Bitmap image = this.CreateControlImage(collapse, c);
            if (Orientation == Orientation.Horizontal)
            {
                image.RotateFlip(RotateFlipType.Rotate90FlipX);
            }

            // Clipping to the splitter strip leaves the panels untouched; the strip is cleared and
            // then filled with the hover color while the pointer is over it.
            e.Graphics.SetClip(SplitterRectangle);
            e.Graphics.Clear(BackColor);

            Brush fillBrush;
            if (mMouseState == MouseState.Normal)
            {
                fillBrush = new SolidBrush(SystemColors.Control);
            }
            else
            {
                fillBrush = new SolidBrush(MouseHoverColor);
            }
            e.Graphics.FillRectangle(fillBrush, SplitterRectangle);
            // DrawImage scales the arrow to fit the 80x9 or 9x80 button rectangle.
            e.Graphics.DrawImage(image, ControlRect);
        }

        /// <summary>
        /// Setting true also marks mIsSplitterFixed true, so any explicit fix, including the one
        /// from collapsing, is remembered as real rather than hover-only.
        /// </summary>
        public new bool IsSplitterFixed
        {
            get
            {
                return base.IsSplitterFixed;
            }
            set
            {
                base.IsSplitterFixed = value;
                if (value == true && mIsSplitterFixed == false)
                {
                    mIsSplitterFixed = true;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Rectangle spliterRectange = SplitterRectangle;
            if (spliterRectange.Contains(e.Location))
            {
                if (ControlRect.Contains(e.Location))     //悬停在控制按钮上
                {
                    if (!IsSplitterFixed)
                    {
                        // The setter call marks the fix as real, so the flag has to be cleared
                        // after it, not before, to record this fix as temporary.
                        IsSplitterFixed = true;
                        mIsSplitterFixed = false;
                    }
                    Cursor = Cursors.Hand;
                    mMouseState = MouseState.Hover;
                    Invalidate(ControlRect);
                    // The tooltip text follows the state: one prompt to expand while collapsed,
                    // another to collapse otherwise.
                    tooltip.SetToolTip(this, mCollpased ? "点击展开" : "点击折叠");
                }
                else
                {
                    // Off the button, a hover-only fix is released and the split cursor shown. A
                    // real fix, such as while collapsed, gets the default cursor because the bar
                    // cannot be dragged.
                    if (!mIsSplitterFixed)
                    {
                        IsSplitterFixed = false;
                        if (Orientation == Orientation.Horizontal)
                        {
                            Cursor = Cursors.HSplit;
                        }
                        else
                        {
                            Cursor = Cursors.VSplit;
                        }
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                    }

                    mMouseState = MouseState.Hover;
                    // The whole control is invalidated so the hover fill covers the entire strip.
                    Invalidate();
                    tooltip.RemoveAll();
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Only the hover look is reset; IsSplitterFixed is left alone, so a hover-only fix
            // stays until the pointer next moves over the strip away from the button.
            Cursor = Cursors.Default;
            mMouseState = MouseState.Normal;
            Invalidate();
            base.OnMouseLeave(e);

        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Only clicks inside the button toggle; clicks elsewhere just reach the base handler.
            if (ControlRect.Contains(e.Location))
            {
                CollpaseOrExpand();
            }
            base.OnMouseClick(e);

        }
        /// <summary>
        /// Expanding restores the saved distance (200 if none) and raises both Opened events.
        /// Collapsing saves the current distance and moves the splitter to 0, or to the extent
        /// minus SplitterWidth, raising only the Closed event for CollpasePanel. A vertical
        /// container 500 wide collapsing Panel2 moves to 491.
        /// </summary>
        public void CollpaseOrExpand()
        {
            if (mCollpased)
            {
                mCollpased = false;
                //如果上一次的Height是小于0的，说明以前未设置过Height,默认200
                if (_HeightOrWidth <= 0)
                {
                    _HeightOrWidth = 200;
                }
                SplitterDistance = _HeightOrWidth;
                if (OnPanel1Opened != null)
                {
                    OnPanel1Opened(null, null);
                }
                if (OnPanel2Opened != null)
                {
                    OnPanel2Opened(null, null);
                }
            }
            else
            {
                mCollpased = true;
                // The distance is saved before the splitter moves so that expanding can return to
                // it.
                _HeightOrWidth = SplitterDistance;
                if (CollpasePanel == SplitterPanelEnum.Panel1)
                {
                    SplitterDistance = 0;
                    if (OnPanel1Closed != null)
                    {
                        OnPanel1Closed(null, null);
                    }
                }
                else
                {
                    if (Orientation == Orientation.Horizontal)
                    {
                        SplitterDistance = Height - SplitterWidth;
                    }
                    else
                    {
                        SplitterDistance = Width - SplitterWidth;
                    }
                    if (OnPanel2Closed != null)
                    {
                        OnPanel2Closed(null, null);
                    }
                }
            }
            Invalidate(ControlRect);
        }

        #region CreateControlImage
        /// <summary>
        /// Returns the left arrow bitmap when collapse is true, otherwise the right arrow.
        /// </summary>
        private Bitmap CreateControlImage(bool collapse, Color color)
        {
            if (collapse)
            {
                return Resources.MoveLeft;
            }
            else
            {
                return Resources.MoveRight;
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 在Panel1覆盖的时候触发
        /// </summary>
        public event EventHandler OnPanel1Closed;

        /// <summary>
        /// 在Panel1展开之后触发
        /// </summary>
        public event EventHandler OnPanel1Opened;

        /// <summary>
        /// 在Panel2覆盖的时候触发
        /// </summary>
        public event EventHandler OnPanel2Closed;

        /// <summary>
        /// 在Panel2展开之后触发
        /// </summary>
        public event EventHandler OnPanel2Opened;

        /// <summary>
        /// 如果值为true,则折叠CollpasePanel指定的Panel
        /// 如果为false,则恢复上一次的Distance
        /// </summary>
        public bool Panel1Collapsed
        {
            // Only distance 0 is checked, whatever CollpasePanel or mCollpased say, so a collapsed
            // Panel2 reads as false.
            get
            {
                return SplitterDistance == 0;
            }
            set
            {
                // This does the same moves as CollpaseOrExpand but raises none of the Closed or
                // Opened events.
                if (value)
                {
                    mCollpased = true;
                    _HeightOrWidth = SplitterDistance;
                    if (CollpasePanel == SplitterPanelEnum.Panel1)
                    {
                        SplitterDistance = 0;
                    }
                    else if (Orientation == Orientation.Horizontal)
                    {
                        SplitterDistance = Height - SplitterWidth;
                    }
                    else
                    {
                        SplitterDistance = Width - SplitterWidth;
                    }
                }
                else
                {
                    mCollpased = false;
                    // When nothing has been stored, _HeightOrWidth is 0, so the 200 default is
                    // used instead.
                    if (_HeightOrWidth <= 0)
                    {
                        _HeightOrWidth = 200;
                    }
                    SplitterDistance = _HeightOrWidth;
                }
                Invalidate(ControlRect);
            }
        }
        #endregion
    }
}
