/*
 * Shows a modal waiting form with an animated image on a background thread while the caller works,
 * and closes it when asked. Start stores the caption and description in static fields and launches
 * two background threads: one builds and shows the form, the other polls a cancel flag every 100
 * ms and then closes the form through its DialogResult. End sets that flag and waits for both
 * threads. A static counter makes nested Start/End pairs share one form, so every Start needs a
 * matching End.
 */
using System.Drawing;
using System.Threading;

namespace CaltaFen.CommonControl
{
    /// <summary>
    /// 显示进度条等待滚动
    /// </summary>
    public class ShowGIFProc
    {
        /// <summary>
        /// 线程
        /// </summary>
        private static Thread m_ThreadStart;
        /// <summary>
        /// 线程
        /// </summary>
        private static Thread m_ThreadEnd;
        /// <summary>
        /// 标题
        /// </summary>
        private static string m_Caption;
        /// <summary>
        /// 执行过程描述
        /// </summary>
        private static string m_ProcDesc;
        /// <summary>
        /// 窗体
        /// </summary>
        private static ProgressGIFForm m_ProcForm;
        /// <summary>
        /// 是否取消执行
        /// </summary>
        private static bool m_Canceled;
        /// <summary>
        /// 窗体背景色
        /// </summary>
        private static Color m_ProcBackColor = System.Drawing.SystemColors.Control;
        /// <summary>
        /// Read by ProcBar when the form is built, so set it before Start for it to apply.
        /// </summary>
        public static Color ProcBackColor
        {
            get
            {
                return ShowGIFProc.m_ProcBackColor;
            }
            set
            {
                ShowGIFProc.m_ProcBackColor = value;
            }
        }

        /// <summary>
        /// 启动显示过程
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="procDesc"></param>
        public static void Start(string caption, string procDesc)
        {
            // For example, Start, Start, End, End shows the form once and closes it only on the
            // second End.
            _showCount++;
            if (_showCount > 1)
                return;

            // Cleared so that a flag left set by an earlier End does not close the new form at
            // once.
            m_Canceled = false;
            m_Caption = caption;
            m_ProcDesc = procDesc;
            m_ThreadStart = new Thread(ProcBar);
            m_ThreadEnd = new Thread(SetCanceled);
            // Background threads do not keep the process alive if it exits while the form is open.
            m_ThreadStart.IsBackground = m_ThreadEnd.IsBackground = true;
            //以线程方式处理
            m_ThreadEnd.Start();
            m_ThreadStart.Start();

            //因为胡处理 有时候这个GIF就速度太快了，根本看不到，所以这里暂停0.1秒
            System.Threading.Thread.Sleep(100);
        }

        /// <summary>
        /// 结束显示
        /// </summary>
        public static void End()
        {
            _showCount--;
            if (_showCount > 0)
                return;
            // An End without a matching Start would push the count below zero, so it is reset to 0
            // and nothing is closed.
            if (_showCount < 0)
            {
                _showCount = 0;
                return;
            }

            if (m_ProcForm != null)
                m_ProcForm.CanClose = true;
            m_Canceled = true;

            // Polls every 100 ms; once more than 30 polls have passed (about 3.1 s), any thread
            // still alive is aborted and its reference is cleared, which ends the loop.
            int waitCount = 0;
            while ((m_ThreadStart != null && m_ThreadStart.IsAlive) || (m_ThreadEnd != null && m_ThreadEnd.IsAlive))
            {
                System.Threading.Thread.Sleep(100);
                waitCount++;
                if (waitCount > 30)
                {
                    if (m_ThreadStart != null && m_ThreadStart.IsAlive)
                    {
                        m_ThreadStart.Abort();
                        m_ThreadStart = null;
                    }
                    if (m_ThreadEnd != null && m_ThreadEnd.IsAlive)
                    {
                        m_ThreadEnd.Abort();
                        m_ThreadEnd = null;
                    }
                }
            }
            m_ThreadStart = null;
            m_ThreadEnd = null;
        }

        /// <summary>
        /// 设置是否终止
        /// </summary>
        private static void SetCanceled()
        {
            // Waits here until End sets the flag.
            while (!m_Canceled)
            {
                System.Threading.Thread.Sleep(100);
            }
            if (m_ProcForm != null)
            {
                m_ProcForm.CanClose = true;
                m_ProcForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                // Cleared so that a later session does not reach this closed form.
                m_ProcForm = null;
            }
        }

        /// <summary>
        /// 显示进度条
        /// </summary>
        private static void ProcBar()
        {
            try
            {
                ProgressGIFForm form = new ProgressGIFForm(m_Caption, m_ProcDesc);
                m_ProcForm = form;
                //自定义色
                form.BackColor = ProcBackColor;
                form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                //设置铁度条居中并偏上
                int panelTop;
                int panelLeft;
                Rectangle workAreaRect = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                // Centres the form in the work area, then moves it up 100 pixels; for example, a
                // work area 1040 high and a form 140 high give a top of 350.
                panelTop = (workAreaRect.Height - form.Height) / 2 - 100 ;
                panelLeft = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - form.Width) / 2;

                form.DesktopLocation = new Point(panelLeft, panelTop);
                // Handles the flag being set before the form appeared, so it still closes once it
                // is shown.
                form.Shown += (sender, e) =>
                {
                    if (m_Canceled)
                    {
                        form.CanClose = true;
                        form.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                };
                // Blocks this thread in the form's message loop until a DialogResult is set.
                form.ShowDialog();
            }
            catch (System.Threading.ThreadAbortException)
            {
                System.Threading.Thread.Sleep(200);
                // Cancels the abort that End requested, so the thread ends normally after this
                // handler.
                System.Threading.Thread.ResetAbort();
            }
        }
        static int _showCount = 0;
    }
}
