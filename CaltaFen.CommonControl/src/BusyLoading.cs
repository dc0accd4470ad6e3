/*
 * Shows a borderless busy window with a label and a progress bar while work runs. When a progress
 * handler is supplied, the form's Load event starts it asynchronously through the delegate's
 * BeginInvoke. The modal constructors then block in ShowDialog until Finish or the cancel button
 * sets DialogResult and closes the form. Without a handler the bar is block-style and the caller
 * drives its maximum and current step through the internal properties. The five-argument
 * constructor with autoHandler false does not show the window, so the caller calls Start
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;

namespace CaltaFen.CommonControl
{
    /// <summary>
    /// 正在加载状态窗口
    /// </summary>
    public partial class BusyLoading : Form
    {
        /// <summary>
        /// Started asynchronously at Load with this form as sender; null selects the plain mode
        /// with a block bar and no cancel button.
        /// </summary>
        public EventHandler ProgressHandler;

        #region Constructors
        /// <summary>
        /// Non-modal: Show returns at once, so the caller keeps the instance to update the text and
        /// bar and disposes it when done.
        /// </summary>
        internal BusyLoading(string statusText)
        {
            InitializeComponent();
            lblLoadingText.Text = statusText;
            this.Show();
            
        }

        /// <summary>
        /// With show false the window stays hidden until the caller shows it.
        /// </summary>
        internal BusyLoading(string statusText, bool show)
        {
            InitializeComponent();
            lblLoadingText.Text = statusText;
            if (show)
            {
                this.Show();
            }
        }

        /// <summary>
        /// Setting Owner before Show(parentForm) keeps the busy window above its parent.
        /// </summary>
        internal BusyLoading(string statusText, Form parentForm)
        {
            InitializeComponent();
            lblLoadingText.Text = statusText;
            this.Owner = parentForm;
            this.Show(parentForm);
        }

        /// <summary>
        /// Blocks in ShowDialog until the handler finishes; CancelButtonEnabled stays false here,
        /// because the DefaultValue attribute does not initialise the auto-property.
        /// </summary>
        internal BusyLoading(string statusText, EventHandler progressHandler)
        {
            InitializeComponent();
            lblLoadingText.Text = statusText;
            this.ProgressHandler = progressHandler;
            this.ShowDialog();
        }

        /// <summary>
        /// Same modal flow over an owner, with the cancel button forced visible.
        /// </summary>
        public BusyLoading(string statusText, EventHandler progressHandler, Form parentForm)
        {
            InitializeComponent();
            lblLoadingText.Text = statusText;
            this.ProgressHandler = progressHandler;
            this.Owner = parentForm;
            this.CancelButtonEnabled = true;
            this.ShowDialog(parentForm);
        }

        public BusyLoading(string statusText, EventHandler progressHandler, Form parentForm, bool cancelEnabled)
        {
            InitializeComponent();
            lblLoadingText.Text = statusText;
            this.ProgressHandler = progressHandler;
            this.Owner = parentForm;
            this.CancelButtonEnabled = cancelEnabled;
            this.ShowDialog(parentForm);
        }

        /// <summary>
        /// With autoHandler false the constructor returns without showing, and Load, and so the
        /// handler, waits until Start is called.
        /// </summary>
        public BusyLoading(string statusText, EventHandler progressHandler, Form parentForm, bool cancelEnabled, bool autoHandler)
        {
            InitializeComponent();
            lblLoadingText.Text = statusText;
            this.ProgressHandler = progressHandler;
            this.Owner = parentForm;
            this.CancelButtonEnabled = cancelEnabled;
            this.autoHandler = autoHandler;
            if (autoHandler)
            {
                this.ShowDialog(parentForm);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// 是否显示取消按钮
        /// </summary>
        [DefaultValue(true)]
        public bool CancelButtonEnabled { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Completion callback passed to ProgressHandler.BeginInvoke. Setting DialogResult on the
        /// UI thread ends the modal loop, so ShowDialog returns OK, or Abort if the handler threw.
        /// </summary>
        public void Finish(IAsyncResult result)
        {
            // EndInvoke is what surfaces an exception thrown by the handler; any such exception
            // only marks the run as failed.
            bool failed = false;
            try
            {
                ((EventHandler)((AsyncResult)result).AsyncDelegate).EndInvoke(result);
            }
            catch (Exception)
            {
                failed = true;
            }
            // This callback runs off the UI thread; if Cancel already closed and disposed the form
            // or it has no handle, there is nothing to marshal to.
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }
            // DialogResult and Close must run on the UI thread, so they are posted with
            // BeginInvoke; InvalidOperationException from a handle that vanishes between the check
            // and the post is ignored.
            try
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    // Checked again on the UI thread, because Cancel may have closed the form
                    // after the post was queued.
                    if (this.IsDisposed || !this.Visible)
                    {
                        return;
                    }
                    this.DialogResult = failed ? DialogResult.Abort : DialogResult.OK;
                    this.Close();
                }));
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Used after the autoHandler-false constructor: it shows the window modally over the Owner
        /// set there, which raises Load and starts the handler.
        /// </summary>
        public DialogResult Start()
        {
            return this.ShowDialog(this.Owner);
        }
        #endregion

        #region Internal
        internal string StatusText { set { lblLoadingText.Text = value; } }

        internal int BarMaxmium
        {
            get { return progressBarLoadingData.Maximum; }
            set { progressBarLoadingData.Maximum = value; }
        }

        /// <summary>
        /// Values at or above Maximum are clamped, e.g. with Maximum 100 a step of 120 shows a full
        /// bar; no lower bound is applied.
        /// </summary>
        internal int BarCurrentStep
        {
            set
            {
                if (value < progressBarLoadingData.Maximum)
                {
                    progressBarLoadingData.Value = value;
                }
                else
                {
                    progressBarLoadingData.Value = progressBarLoadingData.Maximum;
                }
            }
        }

        /// <summary>
        /// Lets users of the non-modal constructors release the window once their work ends.
        /// </summary>
        internal void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        #region Events

        #region 原有加载过程

        /// <summary>
        /// Widths are 375 when the cancel button is hidden and 335 when it sits to the right of the
        /// bar.
        /// </summary>
        private void StatusLoadingData_Load(object sender, EventArgs e)
        {
            if (this.ProgressHandler == null)
            {
                this.progressBarLoadingData.Size = new Size(375, 16);
                this.lblLoadingText.Size = new Size(375, 12);
                this.progressBarLoadingData.Style = ProgressBarStyle.Blocks;
                this.btnCancel.Visible = false;
            }
            else
            {
                // Finish receives the IAsyncResult so it can call EndInvoke and close the form.
                AsyncCallback complete = new AsyncCallback(Finish);

                if (this.CancelButtonEnabled)
                {
                    this.progressBarLoadingData.Style = ProgressBarStyle.Marquee;
                    this.progressBarLoadingData.MarqueeAnimationSpeed = 20;
                    this.btnCancel.Visible = true;
                    this.progressBarLoadingData.Size = new Size(335, 16);
                    this.lblLoadingText.Size = new Size(335, 12);
                }
                else
                {
                    this.progressBarLoadingData.Style = ProgressBarStyle.Marquee;
                    this.progressBarLoadingData.MarqueeAnimationSpeed = 20;
                    this.btnCancel.Visible = false;
                    this.progressBarLoadingData.Size = new Size(375, 16);
                    this.lblLoadingText.Size = new Size(375, 12);                  
                }

                // The async state is null because Finish gets the delegate back from the
                // AsyncResult instead.
                this.ProgressHandler.BeginInvoke(this, e, complete, null);
            }
        }

        /// <summary>
        /// This ends the modal loop with Cancel but does not stop the handler; when the handler
        /// later ends, Finish finds the form disposed or not visible and does nothing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
        #endregion
    }
}
