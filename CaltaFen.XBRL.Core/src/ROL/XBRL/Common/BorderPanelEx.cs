/*
 * Draws rounded-rectangle borders and gradient backgrounds with GDI+. BorderPanelEx asks
 * GraphicsPathHelper for a closed path around its display area and strokes it.
 * SmoothingModeGraphics raises the smoothing mode for the length of a using block and puts the old
 * mode back on Dispose. GraphicsPathHelper keeps no state: each method builds its own path or
 * bitmap from its arguments. Changing the panel's radius, colour, pen width or size invalidates
 * it, so the next paint rebuilds the path from current values.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace CaltaFen.ROL.XBRL.Common
{
    /// <summary>
    /// A transparent panel that paints only a rounded border; the three fields below are read
    /// afresh on every paint.
    /// </summary>
    public class BorderPanelEx : Panel
    {
        #region Fields
        /// <summary>
        /// Width and height of the square each corner arc is cut from, so it is twice the visible
        /// curve radius: 8 gives corners that bend over about 4 pixels.
        /// </summary>
        private int m_Radius = 8;
        private Color m_BorderColor = Color.FromArgb(255, 68, 68, 68);
        /// <summary>
        /// Pen width in pixels, because OnPaint sets the page unit to pixels.
        /// </summary>
        private float m_BoardWidth = 1f;
        #endregion

        #region Construrctor
        public BorderPanelEx()
        {
            // UserPaint with the double-buffer styles draws the whole control from OnPaint into an
            // off-screen buffer, which avoids flicker on resize. SupportsTransparentBackColor must
            // be set before the next line, because Windows Forms rejects a transparent BackColor
            // on controls without that style.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = System.Drawing.Color.Transparent;
        }
        #endregion

        #region Property

        public int Radius 
        {
            get { return m_Radius; }
            set 
            {
                m_Radius = value;
                // Each setter invalidates the control so the new value shows on the next paint; no
                // range is checked.
                Invalidate();
            }
        }
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set { m_BorderColor = value; Invalidate(); }
        }
        public float BoardWidth
        {
            get { return m_BoardWidth; }
            set { m_BoardWidth = value; Invalidate(); }
        }

        #endregion

        #region Paint
        protected override void OnPaint(PaintEventArgs e)
        {

            try
            {
                // The base call raises the Paint event first, so anything handlers draw ends up
                // under the border.
                base.OnPaint(e);
                Graphics g = e.Graphics;
                // Pixel units keep the radius and pen width in device pixels, whatever page unit
                // the Graphics had before.
                g.PageUnit = GraphicsUnit.Pixel;

                // HighQuality smoothing anti-aliases the arcs, and disposing sg at the end of the
                // block restores the previous mode.
                using (SmoothingModeGraphics sg = new SmoothingModeGraphics(g, SmoothingMode.HighQuality))
                {
                    // All four corner flags are passed with correction on, so the right and bottom
                    // edges sit one pixel inside DisplayRectangle.Right and Bottom and stay
                    // visible.
                    using (GraphicsPath path = GraphicsPathHelper.CreatePath(DisplayRectangle, m_Radius,
                        RoundStyleFlags.LeftTop | RoundStyleFlags.RightTop | RoundStyleFlags.LeftBottom | RoundStyleFlags.RightBottom, true))
                    using (Pen pen = new Pen(m_BorderColor, m_BoardWidth))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
            catch
            {

            }
        }
        #endregion

        #region Event
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // The path is sized from DisplayRectangle, so a resize must force a repaint or the
            // border would keep its old size.
            Invalidate();
        }
        #endregion

    }

    /// <summary>
    /// Helpers for rounded paths, gradient fills and size grips; every returned GraphicsPath
    /// belongs to the caller, who should dispose it as OnPaint does.
    /// </summary>
    public static class GraphicsPathHelper
    {
        /// <summary>
        /// Builds a closed outline for one RoundStyle value. GraphicsPath joins each new arc or
        /// line to the end of the previous one with a straight segment, so only the rounded corners
        /// are added and the straight edges come from those joins and from CloseFigure. A value
        /// matching no case leaves the path empty.
        /// </summary>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            // Rectangle.Right and Bottom lie one past the last pixel, so correction pulls them in
            // by one. For a rectangle at 0,0 with width 100 and radius 8, the top-right arc box
            // runs from x 91 to 99.
            int correct = correction ? 1 : 0;

            switch (style)
            {
                case RoundStyle.None:
                    path.AddRectangle(rect);
                    break;
                case RoundStyle.All:
                    // Angles run clockwise from the positive x axis: 180 starts the top-left
                    // corner, 270 the top-right, 0 the bottom-right and 90 the bottom-left.
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - correct, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - correct, rect.Bottom - radius - correct, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - correct, radius, radius, 90, 90);
                    break;
                case RoundStyle.Left:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    // Only the left corners are rounded here: this line runs down the right edge,
                    // and the joins supply the top and bottom edges.
                    path.AddLine(rect.Right - correct, rect.Y, rect.Right - correct, rect.Bottom - correct);
                    path.AddArc(rect.X, rect.Bottom - radius - correct, radius, radius, 90, 90);
                    break;
                case RoundStyle.Right:
                    path.AddArc(rect.Right - radius - correct, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - correct, rect.Bottom - radius - correct, radius, radius, 0, 90);
                    // The left edge is drawn upward last, so CloseFigure only has to join its top
                    // end to the start of the top-right arc.
                    path.AddLine(rect.X, rect.Bottom - correct, rect.X, rect.Y);
                    break;
                case RoundStyle.Top:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - correct, rect.Y, radius, radius, 270, 90);
                    // The join from the top-right arc forms the right edge, this line runs right
                    // to left along the bottom, and CloseFigure supplies the left edge.
                    path.AddLine(rect.Right - correct, rect.Bottom - correct, rect.X, rect.Bottom - correct);
                    break;
                case RoundStyle.Bottom:
                    path.AddArc(rect.Right - radius - correct, rect.Bottom - radius - correct, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - correct, radius, radius, 90, 90);
                    // The join from the bottom-left arc forms the left edge, and CloseFigure
                    // supplies the right edge back down to the first arc.
                    path.AddLine(rect.X, rect.Y, rect.Right - correct, rect.Y);
                    break;
            }

            // CloseFigure adds the last edge back to the first point, so the stroked outline has
            // no gap.
            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// The flags overload below with the one-pixel correction switched on.
        /// </summary>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyleFlags style)
        {
            return CreatePath(rect, radius, style, true);
        }

        /// <summary>
        /// Builds a closed outline where a corner is rounded only if its flag is set. Corners are
        /// visited clockwise from top-left: a rounded corner adds its arc, and a square one adds
        /// lines through the exact corner point so the path turns sharply there.
        /// </summary>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyleFlags style, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            int correct = correction ? 1 : 0;

            //None
            if ((style | RoundStyleFlags.LeftBottom |
                RoundStyleFlags.LeftTop | RoundStyleFlags.RightTop | RoundStyleFlags.RightBottom) == RoundStyleFlags.None)
            {
                path.AddRectangle(rect);
            }
            else
            {
                //左上
                if ((style & RoundStyleFlags.LeftTop) == RoundStyleFlags.LeftTop)
                {
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                }
                else
                {
                    // A square top-left corner starts the path at the corner itself and runs along
                    // the top edge toward the top-right corner.
                    path.AddLine(rect.X, rect.Y, rect.Right - radius - correct, rect.Y);
                }
                //右上
                if ((style & RoundStyleFlags.RightTop) == RoundStyleFlags.RightTop)
                {
                    path.AddArc(rect.Right - radius - correct, rect.Y, radius, radius, 270, 90);
                }
                else
                {
                    // A square top-right corner goes along the top, into the corner and down the
                    // right edge, so a following bottom-right arc joins with a straight segment.
                    path.AddLines(new Point[]
                    {new Point(rect.Right - radius - correct, rect.Y),
                        new Point(rect.Right - correct,rect.Y),
                        new Point(rect.Right - correct,rect.Bottom - radius - correct)});
                }
                //右下
                if ((style & RoundStyleFlags.RightBottom) == RoundStyleFlags.RightBottom)
                {
                    path.AddArc(rect.Right - radius - correct, rect.Bottom - radius - correct, radius, radius, 0, 90);
                }
                else
                {
                    path.AddLines(new Point[]
                    {new Point(rect.Right - correct,rect.Bottom - radius - correct),
                        new Point(rect.Right - correct,rect.Bottom - correct),
                        new Point(rect.X + radius,rect.Bottom - correct)});
                }

                //左下
                if ((style & RoundStyleFlags.LeftBottom) == RoundStyleFlags.LeftBottom)
                {
                    path.AddArc(rect.X, rect.Bottom - radius - correct, radius, radius, 90, 90);
                }
                else
                {
                    // A square bottom-left corner ends on the left edge, and CloseFigure joins it
                    // back to the first top-left point.
                    path.AddLines(new Point[]
                    {new Point(rect.X + radius, rect.Bottom - correct),
                        new Point(rect.X,rect.Bottom - correct),
                        new Point(rect.X,rect.Y + radius)});
                }
            }

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Fills an area the size of the client area, rounded at the top two corners only, with a
        /// two-band gradient at the given angle. It then draws two one-pixel lines along the
        /// bottom. The quality settings stay changed on the caller's Graphics.
        /// </summary>
        public static void PaintGradientControl(Control control, Graphics graphics,
            System.Drawing.Color colorTopBegin, System.Drawing.Color colorTopEnd,
            System.Drawing.Color colorBottomBegin, System.Drawing.Color colorBottomEnd, System.Drawing.Color colorTopBorder,
            System.Drawing.Color colorBottomBorder, int radius, float angle, float paintRatio)
        {
            // LinearGradientBrush rejects a rectangle with zero width or height, so the method
            // returns before making one.
            if ((control.ClientRectangle.Width == 0) || control.ClientRectangle.Height == 0)
            {
                return;
            }

            // The gradient box starts at 1,1 and takes its size from the whole control, not from
            // the client area.
            System.Drawing.Rectangle fillRectangle = new System.Drawing.Rectangle(1, 1, control.Width - 1, control.Height - 1);

            graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            ColorBlend colorBlend = new ColorBlend();
            colorBlend.Colors = new Color[] { colorTopBegin, colorTopEnd, colorBottomBegin, colorBottomEnd };
            // Positions 0, ratio, ratio, 1 make two bands with a hard switch. With paintRatio 0.4,
            // the first 40% fades from colorTopBegin to colorTopEnd, then jumps to
            // colorBottomBegin and fades to colorBottomEnd. This blend replaces the two colours
            // given to the brush constructor.
            colorBlend.Positions = new float[] { 0f, paintRatio, paintRatio, 1f };

            using (LinearGradientBrush backGroundBrush = new LinearGradientBrush(fillRectangle,
                colorTopBegin, colorBottomEnd, angle))
            {
                backGroundBrush.InterpolationColors = colorBlend;

                GraphicsPath roundPath = new GraphicsPath();

                roundPath.AddArc(0, 0, radius, radius, 180, 90);
                roundPath.AddArc(control.ClientRectangle.Width - radius - 1, 0, radius, radius, 270, 90);
                roundPath.AddLine(control.ClientRectangle.Width - 1, radius, control.ClientRectangle.Width - 1, control.ClientRectangle.Height - 1);
                roundPath.AddLine(control.ClientRectangle.Width - 1, control.ClientRectangle.Height - 1, 0, control.ClientRectangle.Height - 1);
                // Start angle 540 is the same point as 180, so this repeats the top-left arc and
                // carries the outline from the bottom-left corner up the left edge; the bottom
                // corners stay square.
                roundPath.AddArc(0, 0, radius, radius, 540, 90);

                graphics.FillPath(backGroundBrush, roundPath);

                // The two lines cover the bottom two pixel rows, colorTopBorder above
                // colorBottomBorder.
                graphics.DrawLine(new Pen(colorTopBorder), new Point(0, control.ClientRectangle.Height - 2), new Point(control.ClientRectangle.Width, control.ClientRectangle.Height - 2));
                graphics.DrawLine(new Pen(colorBottomBorder), new Point(0, control.ClientRectangle.Height - 1), new Point(control.ClientRectangle.Width, control.ClientRectangle.Height - 1));
            }
        }

        /// <summary>
        /// Paints the same way as the Control overload but uses only the rectangle's Width and
        /// Height, so the shape is placed at the Graphics origin whatever its X and Y are.
        /// </summary>
        public static void PaintGradientControl(System.Drawing.Rectangle rectangle, Graphics graphics,
            System.Drawing.Color colorTopBegin, System.Drawing.Color colorTopEnd,
            System.Drawing.Color colorBottomBegin, System.Drawing.Color colorBottomEnd, System.Drawing.Color colorTopBorder,
            System.Drawing.Color colorBottomBorder, int radius, float angle, float paintRatio)
        {
            if ((rectangle.Width == 0) || rectangle.Height == 0)
            {
                return;
            }

            System.Drawing.Rectangle fillRectangle = new System.Drawing.Rectangle(1, 1, rectangle.Width - 1, rectangle.Height - 1);

            graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            ColorBlend colorBlend = new ColorBlend();
            colorBlend.Colors = new Color[] { colorTopBegin, colorTopEnd, colorBottomBegin, colorBottomEnd };
            colorBlend.Positions = new float[] { 0f, paintRatio, paintRatio, 1f };

            using (LinearGradientBrush backGroundBrush = new LinearGradientBrush(fillRectangle,
                colorTopBegin, colorBottomEnd, angle))
            {
                backGroundBrush.InterpolationColors = colorBlend;

                GraphicsPath roundPath = new GraphicsPath();

                roundPath.AddArc(0, 0, radius, radius, 180, 90);
                roundPath.AddArc(rectangle.Width - radius - 1, 0, radius, radius, 270, 90);
                roundPath.AddLine(rectangle.Width - 1, radius, rectangle.Width - 1, rectangle.Height - 1);
                roundPath.AddLine(rectangle.Width - 1, rectangle.Height - 1, 0, rectangle.Height - 1);
                roundPath.AddArc(0, 0, radius, radius, 540, 90);

                graphics.FillPath(backGroundBrush, roundPath);

                graphics.DrawLine(new Pen(colorTopBorder), new Point(0, rectangle.Height - 2), new Point(rectangle.Width, rectangle.Height - 2));
                graphics.DrawLine(new Pen(colorBottomBorder), new Point(0, rectangle.Height - 1), new Point(rectangle.Width, rectangle.Height - 1));
            }
        }

        /// <summary>
        /// Renders a 16 by 16 size grip into a temporary bitmap and draws it at the bottom-right
        /// corner, one pixel lower than flush; a 200 by 100 client area puts it at 184, 85.
        /// </summary>
        public static void PaintSizeGrip(Control control, Graphics gr, Color color)
        {
            if (gr == null)
            {
                return;
            }
            Size clientSize = control.ClientSize;
            using (Bitmap image = new Bitmap(0x10, 0x10))
            {
                using (Graphics imageGraphics = System.Drawing.Graphics.FromImage(image))
                {
                    ControlPaint.DrawSizeGrip(imageGraphics, color, 0, 0, 0x10, 0x10);
                }
                gr.DrawImage(image, clientSize.Width - 0x10, (clientSize.Height - 0x10) + 1, 16, 16);
            }
        }
    }
    #region SmoothingModeGraphics
    /// <summary>
    /// Changes a Graphics object's SmoothingMode for the life of a using block, writing the saved
    /// mode back in Dispose; nested uses restore correctly when disposed in reverse order.
    /// </summary>
    public class SmoothingModeGraphics : IDisposable
    {
        private SmoothingMode m_OrgMode;
        private Graphics m_Graphics;

        public SmoothingModeGraphics(Graphics graphics)
            : this(graphics, SmoothingMode.AntiAlias)
        {

        }

        public SmoothingModeGraphics(Graphics graphics, SmoothingMode newMode)
        {
            m_Graphics = graphics;

            // The old mode must be read before the new one is assigned, or Dispose would restore
            // the new mode.
            m_OrgMode = graphics.SmoothingMode;
            graphics.SmoothingMode = newMode;
        }

        public void Dispose()
        {
            m_Graphics.SmoothingMode = m_OrgMode;
        }
    }
    #endregion
}
