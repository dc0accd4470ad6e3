/*
 * Opens a modal task-selection form over a parent control. When the user confirms with OK, it
 * returns the chosen task info and stores the task's period and that period's latest date in the
 * static StaticTreeClass fields.
 */
using System;
using System.Windows.Forms;
using CaltaFen.ROL.UI.Window;
using CaltaFen.ROL.UI.Window.Core;
using com.miletra.period;
using CaltaFen.ROL.UI.EntityTree;

namespace CaltaFen.ROL.Client.EntityTree
{
    public class TaskUtil
    {
        public static bool ShowTaskSelect(Control parentControl, int taskId, string period, string areaCode, out DataInputEntityTreeModel.TaskInfo taskInfo)
        {
            taskInfo = null;
            TaskSelect taskSelect = new TaskSelect();
            // The cast through object throws InvalidCastException unless parentControl is actually
            // a UIControl.
            DialogResult result = ((UIControl)(object)parentControl).OpenModalForm(taskSelect, "任务选择", FormBorderStyle.FixedSingle);
            if (result == DialogResult.OK)
            {
                taskInfo = taskSelect.TaskSelectControl.TaskSelectInfo;

                //实体树记录时期、实体
                PeriodWrapper periodWrapper = new PeriodWrapper(taskInfo.PeriodKeyData);
                DateTime time = periodWrapper.GetLastestDate();
                StaticTreeClass.CurPeriod = taskInfo.PeriodKeyData;
                StaticTreeClass.Operation = -1;
                StaticTreeClass.Time = time;
                return true;
            }
            else
            {
                // On any result other than OK, taskInfo stays null and StaticTreeClass is not
                // changed.
                return false;
            }
        }
        public static bool ShowTaskSelect(Control parentControl, out DataInputEntityTreeModel.TaskInfo taskInfo)
        {
            return ShowTaskSelect(parentControl, 0, "", "", out taskInfo);
        }
    }
}
