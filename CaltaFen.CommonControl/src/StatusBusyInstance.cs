/*
 * Keeps one shared BusyLoading window in static fields, which other code shows, updates with a
 * status text and progress value, and closes. ShowInstance creates a new window whenever none is
 * visible and shows it. It can make a parent form the owner, and it remembers that parent for
 * later calls. SetCurrentStatus rebuilds and shows the window when it is missing or hidden. It
 * hides the window while the remembered parent is minimized, and otherwise writes the text, the
 * maximum and a clamped step. CloseInstance disposes the window and any BusyLoading forms still
 * owned by the parent, then brings the parent forward. ShowInstance and CloseInstance swallow
 * every exception, while SetCurrentStatus catches only ObjectDisposedException and retries the
 * update with no owner.
 */
using System;
using System.Windows.Forms;

namespace CaltaFen.CommonControl
{
    /// <summary>
    /// 状态忙时实例
    /// </summary>
    public abstract class StatusBusyInstance
    {
        //线程锁
        private static readonly object lockObject = new object();
        //父Form窗体
        private static Form _parentForm;

        /// <summary>
        /// The single shared window; it is null before the first show and after CloseInstance.
        /// </summary>
        private static BusyLoading instance;

        /// <summary>
        /// 创建实例
        /// </summary>
        public static void ShowInstance(Form parentForm)
        {
            try
            {
                // Returning while a window is visible keeps repeated calls from stacking windows;
                // in that case the remembered parent is not changed.
                if (instance != null && instance.Visible)
                {
                    return;
                }
                // An instance that exists but is hidden is replaced by a new window rather than
                // shown again.
                if (instance == null || !instance.Visible)
                {
                    lock (lockObject)
                    {
                        instance = new BusyLoading("正在准备数据，请稍后...", false);
                    }
                }
                // Remembering the parent lets SetCurrentStatus and CloseInstance reuse it for
                // ownership, for hiding while it is minimized, and for refocusing.
                _parentForm = parentForm;
                instance.Owner = parentForm;
                instance.Show(parentForm);
                // DoEvents lets the message loop paint the new window before the caller's work
                // continues on this thread.
                Application.DoEvents();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works like the other overload, but shows the window with no owner and leaves the
        /// remembered parent form unchanged.
        /// </summary>
        public static void ShowInstance()
        {
            try
            {
                if (instance != null && instance.Visible)
                {
                    return;
                }
                if (instance == null || !instance.Visible)
                {
                    lock (lockObject)
                    {
                        instance = new BusyLoading("正在准备数据，请稍后...", false);
                    }
                }
                instance.Show();
                Application.DoEvents();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 释放全局实例
        /// </summary>
        public static void CloseInstance()
        {
            try
            {
                if (instance != null)
                {
                    lock (lockObject)
                    {
                        instance.Dispose();
                        instance = null;
                        if (_parentForm != null)
                        {
                            // Any other BusyLoading still owned by the parent, for example one
                            // replaced while hidden, is disposed here as well.
                            foreach (Form item in _parentForm.OwnedForms)
                            {
                                if (item is BusyLoading)
                                {
                                    item.Dispose();
                                }
                            }
                            // Returns the parent to the front and gives it focus once the busy
                            // window is gone.
                            _parentForm.BringToFront();
                            _parentForm.Focus();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 控制进度条
        /// </summary>
        public static void SetCurrentStatus(string content, int currentStep, int maxStep)
        {
            try
            {
                // A missing or hidden window is rebuilt; the inner check repeats the test after
                // the lock is taken.
                if (instance == null || !instance.Visible)
                {
                    lock (lockObject)
                    {
                        if (instance == null || !instance.Visible)
                        {
                            if (instance != null)
                            {
                                instance.Dispose();
                            }
                            instance = new BusyLoading("正在准备数据，请稍后...", false);
                            if (_parentForm != null)
                            {
                                instance.Owner = _parentForm;
                                // While the parent is minimized, the new window is created and
                                // owned but not shown; the branch below then hides it.
                                if (_parentForm.WindowState != FormWindowState.Minimized)
                                {
                                    instance.Show(_parentForm);
                                    _parentForm.BringToFront();
                                    _parentForm.Focus();
                                }
                            }
                            else
                            {
                                instance.Show();
                            }
                        }
                    }
                }
                // When the parent is minimized the window is hidden and none of the values are
                // written, so text and progress are only updated while the parent is not
                // minimized.
                if (_parentForm != null && _parentForm.WindowState == FormWindowState.Minimized)
                {
                    instance.Hide();
                }
                else
                {
                    instance.StatusText = content;
                    instance.BarMaxmium = maxStep;
                    //如果当前步骤大于或等于最大步骤，则直接等于最大步骤，避免进度条溢出
                    if (currentStep < instance.BarMaxmium)
                    {
                        instance.BarCurrentStep = currentStep;
                    }
                    else
                    {
                        // The step is clamped to the maximum read back from the window. Example:
                        // with maxStep 10, a currentStep of 12 sets the bar to 10, while a
                        // currentStep of 7 sets it to 7.
                        instance.BarCurrentStep = instance.BarMaxmium;
                    }
                    Application.DoEvents();
                }
            }
            catch (ObjectDisposedException)
            {
                // On an ObjectDisposedException the window is detached from its owner and shown
                // unowned, then given the same text and clamped step as the normal path.
                instance.Owner = null;
                instance.Show();
                instance.StatusText = content;
                instance.BarMaxmium = maxStep;
                //如果当前步骤大于或等于最大步骤，则直接等于最大步骤，避免进度条溢出
                if (currentStep < instance.BarMaxmium)
                {
                    instance.BarCurrentStep = currentStep;
                }
                else
                {
                    instance.BarCurrentStep = instance.BarMaxmium;
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 控制进度条
        /// </summary>
        public static void SetCurrentStatus(string content, int currentStep, int maxStep, bool topMost)
        {
            // Works like the three-argument overload, but can also keep the window above other
            // windows.
            try
            {
                if (instance == null || !instance.Visible)
                {
                    lock (lockObject)
                    {
                        if (instance == null || !instance.Visible)
                        {
                            if (instance != null)
                            {
                                instance.Dispose();
                            }
                            instance = new BusyLoading("正在准备数据，请稍后...", false);
                            if (_parentForm != null)
                            {
                                instance.Owner = _parentForm;
                                if (_parentForm.WindowState != FormWindowState.Minimized)
                                {
                                    instance.Show(_parentForm);
                                    _parentForm.BringToFront();
                                    _parentForm.Focus();
                                }
                            }
                            else
                            {
                                instance.Show();
                            }
                        }
                    }
                }
                if (_parentForm != null && _parentForm.WindowState == FormWindowState.Minimized)
                {
                    instance.Hide();
                }
                else
                {
                    instance.StatusText = content;
                    instance.BarMaxmium = maxStep;
                    //如果当前步骤大于或等于最大步骤，则直接等于最大步骤，避免进度条溢出
                    if (currentStep < instance.BarMaxmium)
                    {
                        instance.BarCurrentStep = currentStep;
                    }
                    else
                    {
                        instance.BarCurrentStep = instance.BarMaxmium;
                    }
                    Application.DoEvents();
                }
                if (topMost)
                {
                    // TopMost is only ever set to true in this code, so once set it stays on for
                    // this window until the window is replaced.
                    instance.TopMost = true;
                }
            }
            catch (ObjectDisposedException)
            {
                // This recovery path does not apply the topMost flag.
                instance.Owner = null;
                instance.Show();
                instance.StatusText = content;
                instance.BarMaxmium = maxStep;
                //如果当前步骤大于或等于最大步骤，则直接等于最大步骤，避免进度条溢出
                if (currentStep < instance.BarMaxmium)
                {
                    instance.BarCurrentStep = currentStep;
                }
                else
                {
                    instance.BarCurrentStep = instance.BarMaxmium;
                }
                Application.DoEvents();
            }
        }
    }
}
