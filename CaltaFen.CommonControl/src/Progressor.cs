/*
 * Shows a progress dialog while a caller-supplied ThreadTaskMethod runs on a worker thread started
 * by Progressor_Shown, using the caption, title and maximum stored by Initialize. The worker
 * reports through SetStep, AddStep and SetHint, which pass themselves to the UI thread with
 * BeginInvoke. The dialog closes by itself once the bar is full and the thread has stopped,
 * checked on Application.Idle and on WM_ACTIVATEAPP. The terminate button and closing the window
 * both suspend the worker, ask for confirmation, then abort or resume it; ForceExit ends it
 * without asking.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace CaltaFen.CommonControl
{
    public class Progressor : System.Windows.Forms.Form
    {
        private delegate void SetStepDelegate(int curStep);
        private delegate void AddStepDelegate(int val);
        private delegate void SetHintDelegate(string hint);
        private delegate void ForceExitDelegate();
        /// <summary>
        /// Worker thread, null until Shown first starts it; the close logic reads its ThreadState
        /// to tell whether the task has ended.
        /// </summary>
        Thread Tsk;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btTerminate;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbHint;
        private int _MaxVal;
        private string _Caption;
        private string _Title;
        /// <summary>
        /// True once the bar has reached Maximum or termination has begun; while true, the close
        /// handlers no longer ask for confirmation.
        /// </summary>
        private bool _mClose;

        /// <summary>
        /// Work run on the worker thread; it must be assigned before the form is shown, since
        /// Progressor_Shown wraps it in a ThreadStart.
        /// </summary>
        public ThreadTaskMethod ThrdTskMethod;

        public Progressor()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Idle drives the automatic close check; the handler is detached in
            // Progressor_FormClosing.
            System.Windows.Forms.Application.Idle += new EventHandler(ProgressProc);
        }

        public Progressor(bool canTerminal)
            : this()
        {
            // Without termination the user has neither the button nor the window's close box to
            // stop the task.
            if (!canTerminal)
            {
                this.btTerminate.Visible = false;
                this.ControlBox = false;
            }
        }

        private void ProgressProc(object sender, EventArgs e)
        {
            // The form closes only when the bar is full and the worker has stopped; ThreadState is
            // a flag set, so the Stopped bit is tested with a mask.
            if ((progressBar.Value == progressBar.Maximum) && ((Tsk.ThreadState & System.Threading.ThreadState.Stopped) != 0))
            {
                this.Close();
                this.Invalidate();
            }
        }

        public void SetStep(int curStep)
        {
            // Called from the worker, this posts the same call to the UI thread and returns at
            // once; the posted call then takes the else branch. The step must lie between 0 and
            // Maximum, or setting Value throws.
            if (progressBar.InvokeRequired)
            {
                SetStepDelegate del = new SetStepDelegate(this.SetStep);
                this.BeginInvoke(del, curStep);
            }
            else
            {
                progressBar.Value = curStep;
            }
        }

        public void AddStep(int val)
        {
            if (progressBar.InvokeRequired)
            {
                AddStepDelegate del = new AddStepDelegate(this.AddStep);
                this.BeginInvoke(del, val);
            }
            else
            {
                progressBar.Value += val;
            }
            // When the bar reaches Maximum the button becomes a close button; for example with
            // Maximum 100 and Value 95, AddStep(5) gives 100 and sets _mClose.
            _mClose = progressBar.Value == progressBar.Maximum;
            if (_mClose)
            {
                this.btTerminate.Text = "关闭(&C)";
            }
        }

        public void SetHint(string hint)
        {
            if (this.lbHint.InvokeRequired)
            {
                SetHintDelegate del = new SetHintDelegate(this.SetHint);
                this.BeginInvoke(del, hint);
            }
            else
            {
                this.lbHint.Text = hint; 
            }
        }

        public void Initialize(string caption, string title, int maxVal)
        {
            _Caption = caption;
            _Title = title;
            // A non-positive maximum falls back to 100, so Initialize(c, t, 0) gives a 0..100 bar.
            // The values reach the controls only in Progressor_Shown.
            _MaxVal = maxVal > 0 ? maxVal : 100;
            this._mClose = false;            
        }

        public void ForceExit()
        {
            try
            {
                // Set first so Progressor_FormClosing closes without the confirmation prompt.
                this._mClose = true;
                if (this.InvokeRequired)
                {
                    ForceExitDelegate del = new ForceExitDelegate(this.ForceExit);
                    this.BeginInvoke(del);//如果用Invoke，会产生异常
                }
                else//如果是在测试的时候，或是前台启动此方法时，this.InvokeRequired = false，那么不会把窗体给关闭掉，需要后台线程也关闭。
                {
                    this.Close();
                }
                // Aborting a suspended thread throws ThreadStateException; the handler then
                // resumes the thread so the pending abort can take effect.
                Tsk.Abort();
            }
            catch (ThreadAbortException)
            { }
            catch (System.Threading.ThreadStateException)
            {
                Tsk.Resume();
            }
        }

        private void btTerminate_Click(object sender, System.EventArgs e)
        {
            if (_mClose && ((Tsk.ThreadState & System.Threading.ThreadState.Stopped) != 0))
            {
                this.Close();
            }
            if (_mClose || (Tsk.ThreadState & System.Threading.ThreadState.Stopped) != 0)
            {
                return;
            }
            // The worker is paused while the prompt is open so it does not advance or finish
            // meanwhile; No resumes it unchanged.
            Tsk.Suspend();
            if (MessageBox.Show("正在" + _Title + ",是否确定终止？", _Title, MessageBoxButtons.YesNo) ==
                DialogResult.No)
            {
                Tsk.Resume();
                return;
            }
            try
            {
                // Set before Close so Progressor_FormClosing does not show the prompt a second
                // time.
                _mClose = true;
                this.Close();
                Tsk.Abort();
            }
            catch (ThreadAbortException)
            { }
            catch (System.Threading.ThreadStateException)
            {
                Tsk.Resume();
            }
        }

        private void Progressor_Shown(object sender, System.EventArgs e)
        {
            this.Text = _Caption;
            lbTitle.Text = "正在进行" + _Title + " ......";
            progressBar.Maximum = _MaxVal;
            progressBar.Value = 0;
            // A background thread does not keep the process alive if the application exits while
            // the task runs.
            Tsk = new Thread(new ThreadStart(ThrdTskMethod.Invoke));
            Tsk.IsBackground = true;
            Tsk.Start();
        }

        private void Progressor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Idle handler is removed on every closing attempt, even one cancelled at the
            // prompt below; after that only WM_ACTIVATEAPP triggers the automatic close.
            System.Windows.Forms.Application.Idle -= new EventHandler(ProgressProc);

            if (_mClose && ((Tsk.ThreadState & System.Threading.ThreadState.Stopped) != 0))
            {
                e.Cancel = false;
            }
            // A finished task or a stopped thread closes without asking; only a running,
            // unfinished task reaches the prompt.
            if (_mClose || (Tsk.ThreadState & System.Threading.ThreadState.Stopped) != 0)
            {
                return;
            }
            Tsk.Suspend();
            if (MessageBox.Show("正在" + _Title + ",是否确定终止？", _Title, MessageBoxButtons.YesNo) ==
                DialogResult.No)
            {
                e.Cancel = true;
                Tsk.Resume();
                return;
            }
            try
            {
                _mClose = true;
                Tsk.Abort();
            }
            catch (ThreadAbortException)
            { }
            catch (System.Threading.ThreadStateException)
            {
                Tsk.Resume();
            }
        }

        /*
        通过System.Windows.Forms.Application的Idle事件来调用ProgressProc，会存在两个问题，
        是ProgressProc需要同时满足(progressBar.Value == progressBar.Maximum)与(Tsk.ThreadState==Stopped)时会调用
         1、当处理进行的速度比较快时，ProgressProc没来得及被调用，在任务完成后，进行块的关闭，这时在WndProc中人工调用ProgressProc，以解决这个问题
         2、当在Shown事件中，设置进度块为自动关闭时，此时之前进行块的任务进来，还未来得及关闭，在Shown事件中，会对Tsk进行设置，在WndProc中会出现得不到想要的结果
         所以在Tsk存在时，才调用ProgressProc
         
           */
        protected override void WndProc(ref Message m)
        {
            // Sent when the application is activated or deactivated; used here as a second trigger
            // for the same check as ProgressProc.
            const int WM_ACTIVATEAPP = 0x001C;
            switch (m.Msg)
            {
                case WM_ACTIVATEAPP:
                    if (Tsk != null)
                    {
                        if ((progressBar.Value == progressBar.Maximum)
                            &&
                            ((Tsk.ThreadState & System.Threading.ThreadState.Stopped) != 0))
                        {
                            Close();
                            //WM_PAINT消息强制窗体从内存画图区刷新到前台
                            this.Invalidate();
                        }
                    }
                    else
                    {
                        base.WndProc(ref m);
                        return;
                    }
                    // Once the worker exists, this message is handled here and not passed to the
                    // base procedure.
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        private void Progressor_Load(object sender, EventArgs e)
        {

        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the bar, the terminate button and the title and hint labels, and wires the Load,
        /// Shown and FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btTerminate = new System.Windows.Forms.Button();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbHint = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 48);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(400, 23);
            this.progressBar.TabIndex = 0;
            // 
            // btTerminate
            // 
            this.btTerminate.Location = new System.Drawing.Point(337, 15);
            this.btTerminate.Name = "btTerminate";
            this.btTerminate.Size = new System.Drawing.Size(75, 23);
            this.btTerminate.TabIndex = 1;
            this.btTerminate.Text = "终止(&T)";
            this.btTerminate.UseVisualStyleBackColor = true;
            this.btTerminate.Click += new System.EventHandler(this.btTerminate_Click);
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Location = new System.Drawing.Point(10, 16);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(0, 12);
            this.lbTitle.TabIndex = 2;
            // 
            // lbHint
            // 
            this.lbHint.AutoSize = true;
            this.lbHint.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.lbHint.Location = new System.Drawing.Point(10, 88);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(0, 12);
            this.lbHint.TabIndex = 3;
            // 
            // Progressor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 117);
            this.Controls.Add(this.lbHint);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.btTerminate);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Progressor";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.Progressor_Load);
            this.Shown += new System.EventHandler(this.Progressor_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Progressor_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
