/*
 * Draws the control's Text as a caption, with a two-tone horizontal rule running from the end of
 * the text to the right edge, placed along the top or the bottom edge depending on IsTop. The
 * hover and leave handlers swap the line and text colours and then repaint. A click inside the
 * caption rectangle raises LabelClicked and then opens WebUrl through Process.Start when WebUrl is
 * set. Setting Text reserves room for the caption through base Padding, and a font change makes
 * the control taller if the text no longer fits. The public Padding setter ignores its value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CaltaFen.CommonControl.Control
{
    /// <summary>
    /// 提供带分隔线的标题文本， 不需任何设计器的支持。
    /// </summary>
    [DefaultProperty("Text")]
    [DefaultEvent("Click")]
    public class GroupLine : ContainerControl
    {
        public GroupLine()
        {
            // UserPaint hands all drawing to OnPaint. SupportsTransparentBackColor must be enabled
            // before the Transparent BackColor below is assigned, because WinForms throws
            // ArgumentException for a transparent BackColor without this style.
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.SupportsTransparentBackColor, true);
            UpdateStyles();

            this.FontChanged += new EventHandler(MarkLine_FontChanged);
            this.MouseHover += new EventHandler(GroupLine_MouseHover);
            this.MouseLeave += new EventHandler(GroupLine_MouseLeave);
            this.MouseMove += new MouseEventHandler(GroupLine_MouseMove);
            this.MouseClick += new MouseEventHandler(GroupLine_MouseClick);
            base.BackColor = Color.Transparent;

            _isTop = true;
        }

        void GroupLine_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks outside the caption text, or on a disabled control, do nothing. LabelClicked
            // subscribers run before any URL is launched.
            if (CheckArea.Contains(e.Location))
                if (this.Enabled)
                {
                    if (_labelClicked != null)
                        _labelClicked.Invoke(sender, e);

                    if (string.IsNullOrEmpty(_webUrl))
                        return;
                    // Any exception from starting the URL is swallowed, so a failed launch never
                    // escapes the click handler.
                    try
                    {
                        System.Diagnostics.Process.Start(_webUrl);
                    }
                    catch
                    {
                    }
                }
        }

        /// <summary>
        /// The caption's hit rectangle, measured with the current Font each time it is read. In the
        /// bottom layout its lower edge sits on the control's bottom. Example: text measuring 60x15
        /// in a control 40 high gives (0, 25, 60, 15).
        /// </summary>
        Rectangle CheckArea
        {
            get
            {
                Size sz = TextRenderer.MeasureText(Text, this.Font);
                if (_isTop)
                    return new Rectangle(0, 0, sz.Width, sz.Height);
                else
                    return new Rectangle(
                        0, this.Size.Height - sz.Height,
                        sz.Width, sz.Height);
            }
        }

        void GroupLine_MouseLeave(object sender, EventArgs e)
        {
            // Restores the same default colours the fields start with. Invalidate(false) repaints
            // this control without invalidating its children.
            _lineColor = SystemColors.ControlDark;
            _foreColor = SystemColors.InfoText;
            this.Invalidate(false);
        }

        void GroupLine_MouseHover(object sender, EventArgs e)
        {
            _lineColor = SystemColors.HotTrack;
            _foreColor = SystemColors.HotTrack;

            this.Invalidate(false);
        }

        void GroupLine_MouseMove(object sender, MouseEventArgs e)
        {
            // The hand cursor appears only when the pointer is over the caption, the control is
            // enabled and WebUrl is non-empty. Every other case falls through to the arrow.
            if (CheckArea.Contains(e.Location))
                if (this.Enabled)
                {
                    if (!string.IsNullOrEmpty(_webUrl))
                    {
                        Cursor.Current = Cursors.Hand;
                        return;
                    }
                }
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// 在 Font 变化时检查控件高度，
        /// 如果高度已不够显示文字，则调大控件高度。
        /// </summary>
        void AdjustSize()
        {
            Size sz = TextRenderer.MeasureText(Text, this.Font);
            Size sc = this.Size;
            // Example: text 15 high needs at least 19. A control 12 high grows to 19, and one 30
            // high is left alone.
            if (sc.Height <= (sz.Height + 4))
            {
                this.Size = new Size(sc.Width, sz.Height + 4);	// 高度已不够
            }
        }

        void MarkLine_FontChanged(object sender, EventArgs e)
        {
            AdjustSize();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Size sz = TextRenderer.MeasureText(Text, this.Font);
            // A disabled control draws its text in GrayText. A non-empty WebUrl forces blue text
            // whether or not the control is enabled.
            Brush brush = new SolidBrush(this.Enabled ? _foreColor : SystemColors.GrayText);
            Font font = this.Font;
            if (!string.IsNullOrEmpty(_webUrl))
            {
                brush = new SolidBrush(Color.Blue);
            }
            if (_isTop)
            {
                // Text is drawn at y = 2, and both rules start at x equal to the text width.
                // Example: text 15 high puts the dark rule at y = 9 and the white rule at y = 10,
                // which gives an etched look.
                e.Graphics.DrawString(Text, font, brush,
                    new PointF(0, 2));

                Point start = new Point(sz.Width, sz.Height / 2 + 2);
                Point end = new Point(Size.Width, sz.Height / 2 + 2);

                Point whiteStart = new Point(sz.Width, sz.Height / 2 + 3);
                Point whiteEnd = new Point(Size.Width, sz.Height / 2 + 3);

                Pen pen = new Pen(_lineColor);
                try
                {
                    e.Graphics.DrawLine(pen, start, end);
                }
                finally
                {
                    if (pen != null)
                        pen.Dispose();
                }

                Pen whitePen = new Pen(Color.White);
                try
                {
                    e.Graphics.DrawLine(whitePen, whiteStart, whiteEnd);
                }
                finally
                {
                    if (whitePen != null)
                        whitePen.Dispose();
                }
                brush.Dispose();
            }
            else
            {
                // The mirror of the top layout, measured up from the bottom edge. Example: control
                // 40 high with text 15 high draws the text at y = 23, the dark rule at y = 31 and
                // the white rule one pixel above it, at y = 30.
                e.Graphics.DrawString(Text, font, brush,
                    new PointF(0, Size.Height - sz.Height - 2));

                Point start = new Point(sz.Width, Size.Height - sz.Height / 2 - 2);
                Point end = new Point(Size.Width, Size.Height - sz.Height / 2 - 2);

                Point whiteStart = new Point(sz.Width, Size.Height - sz.Height / 2 - 3);
                Point whiteEnd = new Point(Size.Width, Size.Height - sz.Height / 2 - 3);

                Pen pen = new Pen(_lineColor);
                try
                {
                    e.Graphics.DrawLine(pen, start, end);
                }
                finally
                {
                    if (pen != null)
                        pen.Dispose();
                }

                Pen whitePen = new Pen(Color.White);
                try
                {
                    e.Graphics.DrawLine(whitePen, whiteStart, whiteEnd);
                }
                finally
                {
                    if (whitePen != null)
                        whitePen.Dispose();
                }
                brush.Dispose();
            }
        }

        #region 公共属性或事件
        /// <summary>
        /// Backing delegate for LabelClicked. It is invoked only from the click handler, and its
        /// EventArgs is the MouseEventArgs of the click.
        /// </summary>
        private EventHandler _labelClicked;
        /// <summary>
        /// 设置组件的文本单击事件
        /// </summary>
        [Description("设置组件的文本单击事件")]
        public event EventHandler LabelClicked
        {
            add { _labelClicked += value; }
            remove { _labelClicked -= value; }
        }

        /// <summary>
        /// A non-empty value turns the caption into a link: blue text, a hand cursor over the
        /// caption, and launch on click.
        /// </summary>
        private string _webUrl;
        /// <summary>
        /// 设置链接的网址
        /// </summary>
        [Description("设置链接的网址")]
        [Category("链接")]
        public string WebUrl
        {
            get { return _webUrl; }
            set { _webUrl = value; }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Padding is recomputed on the side IsTop selects at this moment, leaving the text
                // height plus 10 on that side. Example: text 15 high gives a top padding of 25.
                Size sz = TextRenderer.MeasureText(Text, this.Font);

                if (_isTop)
                    base.Padding = new Padding(4, sz.Height + 10, 4, 4);
                else
                    base.Padding = new Padding(4, 4, 4, sz.Height + 10);
                this.Invalidate();
            }
        }



        /// <summary>
        /// Hidden from the designer and from serialization. The empty setter discards assignments,
        /// so only the Text setter changes padding, through base.Padding.
        /// </summary>
        [ComVisible(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Padding Padding
        {
            get
            {
                return base.Padding;
            }
            set
            {
            }
        }

        /// <summary>
        /// The current line and text colours, changed by the hover and leave handlers and read by
        /// OnPaint.
        /// </summary>
        private Color _lineColor = SystemColors.ControlDark;
        private Color _foreColor = SystemColors.InfoText;
        #endregion

        #region 特殊属性
        private bool _isTop;
        /// <summary>
        /// 设置分割线的类型
        /// </summary>
        [Description("设置分割线的类型")]
        [ComVisible(true)]
        [Category("链接")]
        public bool IsTop
        {
            get { return _isTop; }
            set
            {
                // Repaints only when the value actually changes.
                if (_isTop != value)
                {
                    _isTop = value;
                    this.Invalidate();
                }
            }
        }
        #endregion
    }
}
