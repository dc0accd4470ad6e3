/*
 * Shows a small borderless, semi-transparent tip window next to the mouse cursor for whichever
 * control last registered help content. It has two modes chosen by ContentCopyable. In text mode,
 * one string is shown in lblContent and the window is sized by ResizeForm. In list mode,
 * "left|right" entries are laid out by InitializeControls in a two-column table whose right cells
 * are copy links. Both SetHelpString overloads hook an Alt+S key handler onto the control, which
 * toggles DirectShow and shows the tip. Clicks, keys, or copying inside the tip hide it, and
 * hiding returns focus to the form that owns the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using AxJQGridViewControl;
using System.Linq;
namespace CaltaFen.CommonControl
{
    public sealed class TipHelper : Form
    {
        //动态创建对象系统字体对象
        private Graphics g;
        /// <summary>
        /// Font used for all text measurement, taken from the form's own Font at construction.
        /// </summary>
        private Font font;
        private Form parentForm;
        /// <summary>
        /// When true, each SetHelpString call shows the tip immediately; Alt+S flips it.
        /// </summary>
        private bool DirectShow;//直接显示提示内容
        /// <summary>
        /// False means text mode with lblContent, true means list mode built from _items.
        /// </summary>
        private bool ContentCopyable;
        private System.ComponentModel.IContainer components;
        private Panel palBackground;
        private Panel palTools;
        private Label lblContent;
        private LinkLabel linkLabelCopyAll;
        private Label lblTip;
        private CaltaFen.CommonControl.Control.LineSeperator.LineSeperate lineSeperator1;
        private Panel palContents;
        /// <summary>
        /// Entries in "left|right" form for list mode; replaced by the caller's list in the list
        /// overload of SetHelpString.
        /// </summary>
        private List<string> _items = new List<string>();

        public TipHelper()
        {
            InitializeComponent();

            // One graphics context is created here and reused by ResizeForm and InitializeControls
            // for every measurement.
            g = this.CreateGraphics();
            font = this.Font;
        }
        //设置文本框的提示内容,只有设置了提示内容，该(甚少)文本
        //框才会显示，否则不予显示
        public void SetHelpString(System.Windows.Forms.Control ctl, string helpString)
        {
            // Switches to text mode before the label is filled, so ResizeForm below does not
            // return early.
            ContentCopyable = false;

            AxJQGridView gridview = ctl as AxJQGridView;
            if (gridview != null)
            {
                // Removing before adding keeps exactly one handler attached when the same control
                // registers again; removing a handler that is not attached does nothing.
                gridview.OnKeyDown -= new IJQGridViewEvents_OnKeyDownEventHandler(ctl_KeyDown);
                gridview.OnKeyDown += new IJQGridViewEvents_OnKeyDownEventHandler(ctl_KeyDown);
            }
            else
            {
                ctl.KeyDown -= new KeyEventHandler(ctl_KeyDown);
                ctl.KeyDown += new KeyEventHandler(ctl_KeyDown);
            }

            // After list mode the panel holds a table instead of the label, so the table is
            // cleared and the label is put back.
            if (!palContents.Controls.Contains(lblContent))
            {
                palContents.Controls.Clear();
                palContents.Controls.Add(lblContent);
            }

            lblContent.Text = helpString;
            // The size must be updated before ReCalculateLocation, which uses Size to keep the
            // window on screen.
            ResizeForm();

            if (DirectShow)
            {
                this.Location = ReCalculateLocation();
                // An empty help string is never shown, even with DirectShow on.
                if (!this.Visible && !string.IsNullOrEmpty(lblContent.Text))
                {
                    this.Show(ctl.FindForm());
                }

                parentForm = ctl.FindForm();
            }
            else
            {
                // Without DirectShow, a tip still visible from an earlier control is hidden, and
                // the new content waits for Alt+S.
                if (this.Visible)
                {
                    this.Hide();
                }

                parentForm = ctl.FindForm();
            }
        }

        public void SetNullHelperString(System.Windows.Forms.Control ctl)
        {
            AxJQGridView gridview = ctl as AxJQGridView;
            if (gridview != null)
            {
                gridview.OnKeyDown -= new IJQGridViewEvents_OnKeyDownEventHandler(ctl_KeyDown);
            }
            else
            {
                ctl.KeyDown -= new KeyEventHandler(ctl_KeyDown);
            }

            // In list mode the label and size are left alone; only the key handler is removed and
            // the window hidden.
            if (!ContentCopyable)
            {
                lblContent.Text = string.Empty;
                ResizeForm();
            }

            if (this.Visible)
            {
                this.Hide();
            }
        }

        private void ctl_KeyDown(object sender, KeyEventArgs e)
        {
            System.Windows.Forms.Control _sender = sender as System.Windows.Forms.Control;
            if (_sender == null)
                return;

            // Alt+S
            if (e.Alt && (e.KeyCode == Keys.S))
            {
                // Turning DirectShow off does not hide the tip here; the next SetHelpString or
                // SetNullHelperString call, or a click or key press on the tip, does that.
                DirectShow = !DirectShow;
                if (DirectShow)
                {
                    this.Location = ReCalculateLocation();
                    if (!this.Visible)
                    {
                        // Whether there is anything to show depends on the mode: the label text in
                        // text mode, the entry count in list mode.
                        if (!ContentCopyable)
                        {
                            if (!string.IsNullOrEmpty(lblContent.Text))
                            {
                                this.Show(_sender.FindForm());
                            }
                        }
                        else
                        {
                            if (_items.Count > 0)
                            {
                                this.Show(_sender.FindForm());
                            }
                        }
                    }
                }

                parentForm = _sender.FindForm();
            }
        }

        /// <summary>
        /// Alt+S显示提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctl_KeyDown(object sender, AxJQGridViewControl.IJQGridViewEvents_OnKeyDownEvent e)
        {

            // The grid's key event carries only an integer key code, so the Alt state is read from
            // Control.ModifierKeys instead of from the event arguments.
            AxJQGridView _sender = sender as AxJQGridView;
            if (_sender == null)
                return;

            // Alt+S
            if (((ModifierKeys & Keys.Alt) != 0) && (e.key == (int)Keys.S))
            {
                DirectShow = !DirectShow;
                if (DirectShow)
                {
                    this.Location = ReCalculateLocation();
                    if (!this.Visible)
                    {
                        if (!ContentCopyable)
                        {
                            if (!string.IsNullOrEmpty(lblContent.Text))
                            {
                                this.Show(_sender.FindForm());
                            }
                        }
                        else
                        {
                            if (_items.Count > 0)
                            {
                                this.Show(_sender.FindForm());
                            }
                        }
                    }
                }

                parentForm = _sender.FindForm();
            }
        }

        private void lblContent_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void linkLabelCopy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel link = (sender as LinkLabel);
            if (link != null)
            {
                // The footer link copies everything; any other link is a per-row link from
                // InitializeControls and copies only its own text.
                if (link.Name == "linkLabelCopyAll")
                {
                    StringBuilder builder = new StringBuilder();

                    if (ContentCopyable)
                    {
                        foreach (string item in _items)
                        {
                            // Each whole entry, including its "|" and left part, is followed by
                            // CRLF; ["a|b", "c|d"] copies "a|b\r\nc|d\r\n".
                            builder.Append(item).Append("\r\n");
                        }
                    }
                    else
                    {
                        builder.Append(lblContent.Text);
                    }

                    // Clipboard.SetText rejects an empty string, so nothing is copied when there
                    // is no content.
                    if (builder.Length > 0)
                    {
                        Clipboard.SetText(builder.ToString());
                    }
                }
                else
                {
                    Clipboard.SetText(link.Text);
                }
            }

            // The tip closes after any link click, copied or not.
            this.Hide();
        }

        private void TipHelper_KeyDown(object sender, KeyEventArgs e)
        {
            this.Hide();
        }

        private void TipHelper_MouseDown(object sender, MouseEventArgs e)
        {
            this.Hide();
        }

        private void TipHelper_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                // Focus returns to the form that owns the control that last set the content.
                if (parentForm != null)
                {
                    parentForm.BringToFront();
                    parentForm.Focus();
                }
            }
        }

        private void ResizeForm()
        {
            // List mode is sized by InitializeControls, so this sizing would only overwrite that
            // result.
            if (ContentCopyable)
                return;

            // Blank lines are dropped, so "a\r\n\r\nb" measures as two lines.
            string[] array = lblContent.Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

            try
            {
                int w = 0;
                int h = 0;

                int itemWidth;
                foreach (string item in array)
                {
                    itemWidth = (int)g.MeasureString(item, font).Width;
                    h += (int)g.MeasureString(item, font).Height;
                    if (w < itemWidth)
                    {
                        w = itemWidth;
                    }
                }

                // Minimums keep a tiny tip readable. Example: lines measuring 90 and 60 wide and
                // 12 high each give w = 114 and h = 24, so Size becomes (116, 54).
                if (w <= (114))
                    w = (114);
                if (h <= (20))
                    h = (20);

                //由内容长度和行数计算内容宽度和行数
                //size高程应该加上图标的高度
                this.Size = new Size(w + (1 * 2), h + ((20) * 2 - 10));
            }
            catch (Exception)
            {
                // Any measuring failure falls back to a fixed 120 by 50 window.
                this.Size = new Size(120, 50);
            }

        }

        private Point ReCalculateLocation()
        {
            Point point;

            // Default placement is 20 pixels right of and below the cursor.
            Point currentPoint = Cursor.Position;
            point = new Point(currentPoint.X + 20, Cursor.Position.Y + 20);

            //右边超出
            if (((point.X + this.Size.Width) >= SystemInformation.WorkingArea.Width))
            {
                // Example with a 1920 by 1040 working area, a 200 by 100 tip and the cursor at
                // (1800, 1000): both edges overflow, giving (1580, 880).
                if (((point.Y + this.Size.Height) >= SystemInformation.WorkingArea.Height))
                {
                    point = new Point((Cursor.Position.X) - (this.Size.Width) - 20, (Cursor.Position.Y) - (this.Size.Height) - 20);//左上

                    return point;
                }
            }
            //右下
            if (((point.X + this.Size.Width) >= SystemInformation.WorkingArea.Width))
            {
                // Only the right edge overflows: the tip moves left of the cursor and stays below
                // it. With the cursor at (1800, 500) this gives (1580, 520).
                if (((point.Y + this.Size.Height) < SystemInformation.WorkingArea.Height))
                {
                    point = new Point((Cursor.Position.X) - (this.Size.Width) - 20, (Cursor.Position.Y) + 20 );//左下

                    return point;
                }
            }

            if (((point.X + this.Size.Width) < SystemInformation.WorkingArea.Width))
            {
                // Only the bottom edge overflows: the tip stays right of the cursor but moves
                // above it.
                if (((point.Y + this.Size.Height) >= SystemInformation.WorkingArea.Height))
                {
                    point = new Point((Cursor.Position.X) + 20, (Cursor.Position.Y) - (this.Size.Height) - 20);//右上

                }
            }

            return point;
        }

        public bool Contains(string item)
        {
            return _items.Contains(item);
        }

        /// <summary>
        /// 自定义动态样式的内容
        /// </summary>
        /// <param name="ctl">调用帮助的控件</param>
        /// <param name="tipList">字符串列表用"|"分割，例如"客户端|RD"</param>
        public void SetHelpString(System.Windows.Forms.Control ctl, List<string> tipList)
        {
            ContentCopyable = true;

            // Passing the same list again keeps its entries; a different list causes the old one
            // to be emptied before the reference is replaced.
            if (!object.ReferenceEquals(_items, tipList))
            {
                _items.Clear();
            }
            _items = tipList;


            AxJQGridView gridview = ctl as AxJQGridView;
            if (gridview != null)
            {
                gridview.OnKeyDown -= new IJQGridViewEvents_OnKeyDownEventHandler(ctl_KeyDown);
                gridview.OnKeyDown += new IJQGridViewEvents_OnKeyDownEventHandler(ctl_KeyDown);
            }
            else
            {
                ctl.KeyDown -= new KeyEventHandler(ctl_KeyDown);
                ctl.KeyDown += new KeyEventHandler(ctl_KeyDown);
            }

            // The table must be built and the window sized before ReCalculateLocation uses Size.
            InitializeControls();

            if (DirectShow)
            {
                this.Location = ReCalculateLocation();
                if (!this.Visible)
                {
                    // ContentCopyable was just set to true, so the entry count decides whether the
                    // tip is shown.
                    if (!ContentCopyable)
                    {
                        if (!string.IsNullOrEmpty(lblContent.Text))
                        {
                            this.Show(ctl.FindForm());
                        }
                    }
                    else
                    {
                        if (_items.Count > 0)
                        {
                            this.Show(ctl.FindForm());
                        }
                    }
                }

                parentForm = ctl.FindForm();
            }
            else
            {
                if (this.Visible)
                {
                    this.Hide();
                }

                parentForm = ctl.FindForm();
            }
           
        }

        private void InitializeControls()
        {
            try
            {
                // The previous table or the text label is discarded, and a fresh table is built on
                // every call.
                palContents.Controls.Clear();
                palContents.Dock = DockStyle.Fill;
                palContents.Controls.Remove(lblContent);
                //-初始化TableLayoutPanel面板
                TableLayoutPanel layoutBackground = new TableLayoutPanel();
                layoutBackground.ColumnCount = 2;

                layoutBackground.BackColor = Color.Transparent;
                layoutBackground.Dock = DockStyle.Fill;
                layoutBackground.Name = "layoutBackground";
                layoutBackground.Text = "layoutBackground";
                layoutBackground.Click += new EventHandler(lblContent_Click);
                palContents.Controls.Add(layoutBackground);

                layoutBackground.Controls.Clear();
                layoutBackground.RowStyles.Clear();

                // i is the table row for the current entry; c1w and c2w track the widest left and
                // right text. The row percentage is a float division, so an empty list yields
                // infinity instead of throwing, and no row is added.
                int i = 0;
                int c1w = 0, c2w = 0;//Column1 Width,Column2 Width
                int itemHeight = 0;
                int height = 0;
                int itemWidth;
                float rowPercent;
                string[] item;
                //row percent
                rowPercent = 100f / _items.Count;
                //开始循环添加行，一行一行的绘制
                foreach (string itemText in _items)
                {

                    // The row count grows with each entry, so entries that do not split into
                    // exactly two parts still take an empty row.
                    layoutBackground.RowCount += 1;//每循环一次添加一行
                    layoutBackground.RowStyles.Add(new RowStyle(SizeType.Percent, rowPercent));//100/count
                    // "客户端|RD" splits into a left label "客户端" in column 0 and a link "RD" in
                    // column 1; any other number of "|" parts adds no cells.
                    item = itemText.Split('|');//分割字符串为左右两条内容
                    //添加列
                    if (item.Length == 2)
                    {
                        if (!string.IsNullOrEmpty(item[0]))
                        {
                            string leftText = item[0];
                            Label leftLabel = new Label();
                            layoutBackground.Controls.Add(leftLabel, 0, i);
                            leftLabel.Font = new Font("宋体", 7F);
                            leftLabel.BackColor = Color.Transparent;
                            leftLabel.Dock = DockStyle.Fill;
                            leftLabel.Name = leftText + i;
                            leftLabel.Text = leftText;
                            leftLabel.TextAlign = ContentAlignment.MiddleLeft;
                            leftLabel.Click += new EventHandler(lblContent_Click);
                            //计算列的宽度
                            itemWidth = (int)g.MeasureString(leftText, font).Width;
                            // The widest left text becomes the absolute width of the first column.
                            if (c1w < itemWidth)
                                c1w = itemWidth;
                        }

                        if (!string.IsNullOrEmpty(item[1]))
                        {
                            string rightText = item[1];
                            LinkLabel link = new LinkLabel();
                            layoutBackground.Controls.Add(link, 1, i);
                            link.Dock = DockStyle.Fill;
                            link.BackColor = Color.Transparent;
                            link.Name = rightText + i;
                            link.Text = rightText;
                            link.TextAlign = ContentAlignment.MiddleRight;
                            link.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelCopy_LinkClicked);
                            //计算列的宽度行的高度
                            itemWidth = (int)g.MeasureString(rightText, font).Width;
                            if (c2w < itemWidth)
                                c2w = itemWidth;

                            // Only right-hand texts add to the height, so a row with only left
                            // text adds nothing.
                            height += (int)g.MeasureString(rightText, font).Height;
                        }
                    }

                    i++;
                }
                // The first column is fixed to the widest left text and the second takes the rest.
                layoutBackground.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, c1w));
                layoutBackground.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                // Example: c1w 40, c2w 20 and two link rows 12 high each give a window of 90 by
                // 54.
                this.Size = new Size(c1w + c2w + 30, height + 30);
            }
            catch
            {
                // On failure an empty table replaces the contents and the window falls back to 120
                // by 50.
                palContents.Controls.Clear();
                palContents.Dock = DockStyle.Fill;
                palContents.Controls.Remove(lblContent);
                //-初始化TableLayoutPanel面板
                TableLayoutPanel layoutBackground = new TableLayoutPanel();
                layoutBackground.ColumnCount = 2;
              
                layoutBackground.BackColor = Color.Transparent;
                layoutBackground.Dock = DockStyle.Fill;
                layoutBackground.Name = "layoutBackground";
                layoutBackground.Text = "layoutBackground";
                layoutBackground.Click += new EventHandler(lblContent_Click);
                palContents.Controls.Add(layoutBackground);

                layoutBackground.Controls.Clear();
                
                layoutBackground.RowStyles.Clear();

                this.Size = new Size(120, 50);
            }
            
        }



        protected override void Dispose(bool disposing)
        {
            // The measuring graphics and font are released together with the designer components,
            // only when disposing and components is non-null.
            if (disposing && (components != null))
            {
                if (g != null)
                {
                    g.Dispose();
                }

                if (font != null)
                {
                    font.Dispose();
                }

                components.Dispose();
            }
            base.Dispose(disposing);
        }




        /// <summary>
        /// 初始化这个窗体
        /// </summary>
        private void InitializeComponent()
        {
            this.palBackground = new System.Windows.Forms.Panel();
            this.palContents = new System.Windows.Forms.Panel();
            this.lblContent = new System.Windows.Forms.Label();
            this.lineSeperator1 = new CaltaFen.CommonControl.Control.LineSeperator.LineSeperate();
            this.palTools = new System.Windows.Forms.Panel();
            this.lblTip = new System.Windows.Forms.Label();
            this.linkLabelCopyAll = new System.Windows.Forms.LinkLabel();
            this.palBackground.SuspendLayout();
            this.palContents.SuspendLayout();
            this.palTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // palBackground
            // 
            this.palBackground.BackColor = System.Drawing.Color.Transparent;
            this.palBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.palBackground.Controls.Add(this.palContents);
            this.palBackground.Controls.Add(this.lineSeperator1);
            this.palBackground.Controls.Add(this.palTools);
            this.palBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palBackground.Location = new System.Drawing.Point(0, 0);
            this.palBackground.Name = "palBackground";
            this.palBackground.Size = new System.Drawing.Size(116, 48);
            this.palBackground.TabIndex = 0;
            // 
            // palContents
            // 
            this.palContents.Controls.Add(this.lblContent);
            this.palContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palContents.Location = new System.Drawing.Point(0, 0);
            this.palContents.Name = "palContents";
            this.palContents.Size = new System.Drawing.Size(114, 19);
            this.palContents.TabIndex = 0;
            // 
            // lblContent
            // 
            this.lblContent.BackColor = System.Drawing.Color.Transparent;
            this.lblContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContent.Location = new System.Drawing.Point(47, 2);
            this.lblContent.Margin = new System.Windows.Forms.Padding(10);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(49, 19);
            this.lblContent.TabIndex = 2;
            this.lblContent.Text = "Content";
            this.lblContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblContent.Click += new System.EventHandler(this.lblContent_Click);
            // 
            // lineSeperator1
            // 
            this.lineSeperator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lineSeperator1.Location = new System.Drawing.Point(0, 19);
            this.lineSeperator1.Name = "lineSeperator1";
            this.lineSeperator1.Size = new System.Drawing.Size(114, 2);
            this.lineSeperator1.TabIndex = 3;
            this.lineSeperator1.Type = CaltaFen.CommonControl.Control.LineSeperator.ShowType.Default;
            // 
            // palTools
            // 
            this.palTools.BackColor = System.Drawing.SystemColors.Control;
            this.palTools.Controls.Add(this.lblTip);
            this.palTools.Controls.Add(this.linkLabelCopyAll);
            this.palTools.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palTools.Location = new System.Drawing.Point(0, 21);
            this.palTools.Name = "palTools";
            this.palTools.Size = new System.Drawing.Size(114, 25);
            this.palTools.TabIndex = 0;
            // 
            // lblTip
            // 
            this.lblTip.BackColor = System.Drawing.Color.Transparent;
            this.lblTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTip.Location = new System.Drawing.Point(0, 0);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(85, 25);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "[ALT+S]关闭";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLabelCopyAll
            // 
            this.linkLabelCopyAll.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelCopyAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabelCopyAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.linkLabelCopyAll.Location = new System.Drawing.Point(85, 0);
            this.linkLabelCopyAll.Name = "linkLabelCopyAll";
            this.linkLabelCopyAll.Size = new System.Drawing.Size(29, 25);
            this.linkLabelCopyAll.TabIndex = 0;
            this.linkLabelCopyAll.TabStop = true;
            this.linkLabelCopyAll.Text = "复制";
            this.linkLabelCopyAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabelCopyAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCopy_LinkClicked);
            // 
            // TipHelper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(116, 48);
            this.ControlBox = false;
            this.Controls.Add(this.palBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TipHelper";
            this.Opacity = 0.95;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.VisibleChanged += new System.EventHandler(this.TipHelper_VisibleChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TipHelper_MouseDown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TipHelper_KeyDown);
            this.palBackground.ResumeLayout(false);
            this.palContents.ResumeLayout(false);
            this.palTools.ResumeLayout(false);
            this.ResumeLayout(false);

        }


    }
}
