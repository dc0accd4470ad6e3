/*
 * A WinForms container that draws a check box, a caption and an etched horizontal line, and whose
 * check state switches its child controls on and off. A click inside the check square toggles
 * ButtonState, which raises CheckChanged, sets every child's Enabled to match and repaints.
 * Hovering and leaving swap the line and caption colors. Setting Text recomputes the inner padding
 * so children sit below the caption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace CaltaFen.CommonControl.Control
{
    [DefaultProperty("Text")]
    [DefaultEvent("CheckChanged")]
    public class CheckGroupLine : ContainerControl
    {
        /// <summary>
        /// Side of the check square in pixels, also used as the caption's x offset and the line's
        /// start offset.
        /// </summary>
        private const int CheckBoxSize = 14;
        private EventHandler _checkChanged;
        public event EventHandler CheckChanged
        {
            add => _checkChanged += value;
            remove => _checkChanged -= value;
        }
        /// <summary>
        /// Clicks and Checked only ever store Normal or Checked here, while Inactive is drawn only
        /// while disabled.
        /// </summary>
        private ButtonState _buttonState;
        private Color _lineColor = SystemColors.ControlDark;
        private Color _foreColor = SystemColors.InfoText;

        public CheckGroupLine()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
            this.FontChanged += MarkLine_FontChanged;
            this.MouseHover += GroupLine_MouseHover;
            this.MouseLeave += GroupLine_MouseLeave;
            this.MouseClick += CheckGroupBox_MouseClick;
            this.BackColor = Color.Transparent;
            _buttonState = ButtonState.Normal;
        }

        /// <summary>
        /// Only grows the height, never shrinks it: with text 15 pixels high, a 10-pixel control
        /// becomes 19, and a 30-pixel one stays 30.
        /// </summary>
        private void AdjustSize()
        {
            Size textSize = TextRenderer.MeasureText(this.Text, this.Font);
            if (this.Size.Height <= textSize.Height + 4)
                this.Size = new Size(this.Size.Width, textSize.Height + 4);
        }
        #region Event
        private void MarkLine_FontChanged(object sender, EventArgs e)
        {
            this.AdjustSize();
        }

        private void GroupLine_MouseLeave(object sender, EventArgs e)
        {
            _lineColor = SystemColors.ControlDark;
            _foreColor = SystemColors.InfoText;
            this.Invalidate(false);
        }
        private void GroupLine_MouseHover(object sender, EventArgs e)
        {
            _lineColor = SystemColors.HotTrack;
            _foreColor = SystemColors.HotTrack;
            this.Invalidate(false);
        }

        private void CheckGroupBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the 14x14 square at the top-left corner reacts, and only while enabled.
            if (this.CheckArea.Contains(e.Location) && this.Enabled)
                this.ButtonState = this._buttonState == ButtonState.Checked ? ButtonState.Normal : ButtonState.Checked;
        }
        #endregion

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ButtonState ButtonState
        {
            get => _buttonState;
            set
            {
                var oldState = _buttonState;
                _buttonState = value;
                // Assigning the current state does nothing, so no event fires and children are
                // untouched.
                if (_buttonState != oldState)
                {
                    // The event fires before children are updated, so handlers see the new state
                    // but the children's old Enabled values.
                    _checkChanged?.Invoke(this, EventArgs.Empty);
                    for (int i = 0; i < this.Controls.Count; i++)
                        this.Controls[i].Enabled = _buttonState == ButtonState.Checked;
                    this.Invalidate();
                }
            }
        }

        public bool Checked
		{
            get
			{
                return this.ButtonState == ButtonState.Checked;
            }
            set
			{
                if (value == true)
                    this.ButtonState = ButtonState.Checked;
                else
                    this.ButtonState = ButtonState.Normal;
            }
		}

        private Rectangle CheckArea => new Rectangle(0, 0, CheckBoxSize, CheckBoxSize);

        protected override void OnPaint(PaintEventArgs e)
        {
            Size textSize = TextRenderer.MeasureText(this.Text, this.Font);
            System.Drawing.Brush textBrush = new System.Drawing.SolidBrush(this.Enabled ? _foreColor : SystemColors.GrayText);
            Font textFont = this.Font;

            // The line starts just after the caption, which begins at x = CheckBoxSize: a
            // 60-pixel-wide caption starts it at 74. Its y is half the text height plus 2.
            using (System.Drawing.Pen linePen = new Pen(_lineColor))
                e.Graphics.DrawLine(linePen, new Point(textSize.Width + CheckBoxSize, textSize.Height / 2 + 2), new Point(this.Size.Width, textSize.Height / 2 + 2));
            // A white line one pixel lower gives the etched look.
            using (System.Drawing.Pen whitePen = new Pen(Color.White))
                e.Graphics.DrawLine(whitePen, new Point(textSize.Width + CheckBoxSize, textSize.Height / 2 + 3), new Point(this.Size.Width, textSize.Height / 2 + 3));
            if (this.Enabled)
            {
                ControlPaint.DrawCheckBox(e.Graphics, 0, 0, CheckBoxSize, CheckBoxSize, this._buttonState);
                e.Graphics.DrawString(this.Text, textFont, textBrush, new PointF(CheckBoxSize, 2));
            }
            else
            {
                // While disabled, the square is drawn as Inactive whatever the stored state.
                ControlPaint.DrawCheckBox(e.Graphics, 0, 0, CheckBoxSize, CheckBoxSize, ButtonState.Inactive);
                ControlPaint.DrawStringDisabled(e.Graphics, this.Text, this.Font, Color.Transparent, new Rectangle(CheckBoxSize, 2, textSize.Width, textSize.Height), TextFormatFlags.Default);
            }
        }

        public override string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                Size textSize = TextRenderer.MeasureText(this.Text, this.Font);
                // Top padding is the text height but at least 21: text 15 high gives 21, text 25
                // high gives 25. It writes base.Padding because the public Padding setter discards
                // values.
                base.Padding = new Padding(16, textSize.Height > 21 ? textSize.Height : 21, 4, 4);
                this.Invalidate();
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComVisible(false)]
        public new Padding Padding
        {
            // Reads pass through, but assignments are ignored, so only the Text setter changes
            // padding.
            get => base.Padding;
            // do not expose Padding property
            // internal for inner usage only
            set
            {

            }
        }

        public bool Enabled
        {
            get => base.Enabled;
            // Pushes the value to every child, so enabling makes children enabled even while
            // unchecked, until the next state change.
            set
            {
                base.Enabled = value;
                for (int i = 0; i < this.Controls.Count; i++)
                    this.Controls[i].Enabled = value;
            }
        }
    }
}
