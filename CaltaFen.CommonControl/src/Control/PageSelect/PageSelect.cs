/*
 * A paging bar with four buttons, a current/total page label and an item-count label, laid out in
 * one row. A button click only raises SelectPage with a page number computed from the stored index
 * and count; it never moves the index itself. The setters for PageIndex and PageCount update only
 * the label text, so which buttons are enabled changes only when CheckPageState runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CaltaFen.CommonControl.Control.PageSelect
{
    /// <summary>
    /// 翻页事件，index 为要转到的页号（从 1 开始）
    /// </summary>
    public delegate void DelegatePageSelect(int index);

    /// <summary>
    /// 翻页控件：首页、上页、下页、末页按钮，页号和总数提示。
    /// 按钮只发出 SelectPage，由使用者设置 PageIndex 并调用 CheckPageState。
    /// </summary>
    public class PageSelect : UserControl
    {
        private int _pageCount;
        private int _pageIndex;
        private int _totalCount;

        private FlowLayoutPanel pnlButtons;
        private Button btnFirst;
        private Button btnPrev;
        private Label lblPage;
        private Button btnNext;
        private Button btnLast;
        private Label lblTotal;

        /// <summary>
        /// 选择页事件
        /// </summary>
        public event DelegatePageSelect SelectPage;

        public PageSelect()
        {
            InitializeComponent();
            ShowPage();
            // With index and count both 0, this shows 0/0 and disables all four buttons, since 0 >
            // 1 and 0 < 0 are both false.
            CheckPageState();
        }

        /// <summary>
        /// 总页数
        /// </summary>
        [DefaultValue(0)]
        public int PageCount
        {
            get { return _pageCount; }
            set
            {
                _pageCount = value;
                ShowPage();
            }
        }

        /// <summary>
        /// 当前页号，从 1 开始，0 表示没有页
        /// </summary>
        [DefaultValue(0)]
        public int PageIndex
        {
            get { return _pageIndex; }
            set
            {
                _pageIndex = value;
                ShowPage();
            }
        }

        /// <summary>
        /// 总条数，大于 0 时显示为"共N条"
        /// </summary>
        [DefaultValue(0)]
        public int TotalCount
        {
            get { return _totalCount; }
            set
            {
                _totalCount = value;
                // For example, 25 shows 共25条, while 0 or a negative value clears the label.
                lblTotal.Text = value > 0 ? "共" + value + "条" : string.Empty;
            }
        }

        /// <summary>
        /// 设置总数提示文字
        /// </summary>
        public void SetTotalCount(string text)
        {
            // Sets only the label text; TotalCount keeps its old value.
            lblTotal.Text = text;
        }

        /// <summary>
        /// 按当前页号和总页数设置各按钮是否可用
        /// </summary>
        public void CheckPageState()
        {
            // For example, page 1 of 3 turns First and Prev off and Next and Last on; page 3 of 3
            // is the reverse; page 2 of 3 turns all four on.
            btnFirst.Enabled = btnPrev.Enabled = _pageIndex > 1;
            btnNext.Enabled = btnLast.Enabled = _pageIndex < _pageCount;
            ShowPage();
        }

        private void ShowPage()
        {
            lblPage.Text = _pageIndex + "/" + _pageCount;
        }

        private void OnSelectPage(int index)
        {
            // With no subscriber, a click does nothing.
            if (SelectPage != null)
            {
                SelectPage(index);
            }
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            OnSelectPage(1);
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            OnSelectPage(_pageIndex - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            OnSelectPage(_pageIndex + 1);
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            OnSelectPage(_pageCount);
        }

        /// <summary>
        /// The order in AddRange is the left-to-right order in the flow panel, and WrapContents set
        /// to false keeps all six controls on one row.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new FlowLayoutPanel();
            this.btnFirst = new Button();
            this.btnPrev = new Button();
            this.lblPage = new Label();
            this.btnNext = new Button();
            this.btnLast = new Button();
            this.lblTotal = new Label();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();

            this.pnlButtons.Dock = DockStyle.Fill;
            this.pnlButtons.WrapContents = false;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { btnFirst, btnPrev, lblPage, btnNext, btnLast, lblTotal });

            InitButton(btnFirst, "btnFirst", "首页", btnFirst_Click);
            InitButton(btnPrev, "btnPrev", "上页", btnPrev_Click);
            InitButton(btnNext, "btnNext", "下页", btnNext_Click);
            InitButton(btnLast, "btnLast", "末页", btnLast_Click);

            this.lblPage.Name = "lblPage";
            this.lblPage.AutoSize = true;
            this.lblPage.Margin = new Padding(2, 7, 2, 0);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.AutoSize = true;
            this.lblTotal.Margin = new Padding(4, 7, 2, 0);

            this.Controls.Add(this.pnlButtons);
            this.Name = "PageSelect";
            this.Size = new Size(225, 29);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Gives each of the four buttons the same 40×23 size and margin, and wires its click
        /// handler.
        /// </summary>
        private static void InitButton(Button button, string name, string text, EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            button.Size = new Size(40, 23);
            button.Margin = new Padding(1, 3, 1, 0);
            button.UseVisualStyleBackColor = true;
            button.Click += click;
        }
    }
}
