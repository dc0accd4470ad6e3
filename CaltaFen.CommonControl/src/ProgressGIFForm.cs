/*
 * Small progress dialog showing an animated image and a description; its close is blocked until
 * CanClose is set true. The optional caption and description replace the designer text only when
 * they are non-empty.
 */
using System.Windows.Forms;

namespace CaltaFen.CommonControl
{
   /// <summary>
   /// 进度跳转对话框
   /// </summary>
    internal partial class ProgressGIFForm : Form
    {
        /// <summary>
        /// Checked on every close attempt; while false, closing by the user or by code is
        /// cancelled.
        /// </summary>
        private bool m_CanClose = false;

        /// <summary>
        /// 进度跳转对话框构臣器
        /// </summary>
        internal ProgressGIFForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 进度跳转对话框构臣器
        /// </summary>
        internal ProgressGIFForm(string caption, string procDesc): this()
        {
            if (!string.IsNullOrEmpty(caption))
            {
                this.Text = caption;
            }
            if (!string.IsNullOrEmpty(procDesc))
            {
                this.label1.Text = procDesc;
            }
        }

        /// <summary>
        /// 说明该窗体是否能够关闭
        /// </summary>
        public bool CanClose
        {
            get { return this.m_CanClose; }
            set { this.m_CanClose = value; }
        }

        /// <summary>
        /// Caption
        /// </summary>
        public string Caption 
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// ProcDesc
        /// </summary>
        public string ProcDesc
        {
            get { return this.label1.Text; }
            set { this.label1.Text = value; }
        }

        private void ProgressGIFForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.m_CanClose)
            {
                e.Cancel = !this.m_CanClose;
                // The flag is not reset after a permitted close, so once CanClose is true later
                // closes also succeed.
                this.m_CanClose = false;
            }
        }
    }
}
