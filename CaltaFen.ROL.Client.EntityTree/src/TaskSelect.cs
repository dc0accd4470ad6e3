/*
 * Hosts a TaskSelectControl inside the group box and acts as a task-picker dialog. On OK, it
 * submits the control and passes the chosen task id, period and data area to OnTaskSelected. The
 * hosting form closes with DialogResult.OK only if no callback is set or the callback accepts the
 * choice. On load, it wires the form's Enter and Esc buttons.
 */
using System;
using System.Windows.Forms;
using CaltaFen.ROL.UI.Window;
using CaltaFen.CommonControl;
using CaltaFen.ROL.Client.Cache;
using CaltaFen.ROL.Client.Cache.UI;
using CaltaFen.JavaLib;

namespace CaltaFen.ROL.Client.EntityTree
{
    /// <summary>
    /// Return false and set errorInfo to reject a choice; the message is shown as a warning and the
    /// dialog stays open.
    /// </summary>
    public delegate bool DelegateOnTaskSelected(int taskId, string period, string dataArea, out string errorInfo);
    /// <summary>
    /// 任务选择界面
    /// </summary>
    public partial class TaskSelect : UIControl
    {
        /// <summary>
        /// 任务选择控件
        /// </summary>
        public TaskSelectControl TaskSelectControl
        {
            get;
            set;
        }

        /// <summary>
        /// 指定任务项时触发
        /// </summary>
        public DelegateOnTaskSelected OnTaskSelected = null;

        public TaskSelect()
        {
            InitializeComponent();
            this.TaskSelectControl = new TaskSelectControl();
            this.TaskSelectControl.Dock = DockStyle.Fill;
            grbTaskSelect.Controls.Add(this.TaskSelectControl);
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            this.TaskSelectControl.Submit();
            string error;
            // int.Parse throws if TaskIdMember is null or not a whole number.
            if (OnTaskSelected != null && !OnTaskSelected(int.Parse(this.TaskSelectControl.TaskIdMember), this.TaskSelectControl.PeriodKeyDataMember, this.TaskSelectControl.SelectedDataArea, out error))
            {
                CommonMsgDlg.WarnDlg(error);
                return;
            }
            if (ParentForm != null)
            {
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            }
        }

        private void BtnCancleClick(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                ParentForm.Close();
            }
        }

        /// <summary>
        /// 任务选择界面初始化
        /// </summary>
        private void TaskSelect_Load(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                ParentForm.AcceptButton = btnOk;
                ParentForm.CancelButton = btnCancle;
                // A null item list leaves OK disabled, so nothing can be submitted.
                if (TaskSelectControl.TaskItemsMember == null)
                {
                    this.btnOk.Enabled = false;
                }
            }
        }
    }
}
