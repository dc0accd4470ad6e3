// Stand-ins for the ROL server models of task selection: ModelTTaskSelect (task groups, tasks,
// periods and data areas, and the chosen task) and ModelTTaskNoSelect (a task given without the
// dialog). They read SYS_TASK_DEFINE, SYS_TASK_PERIOD_DUR and ROL_DATA_AREA.
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.UI.EntityTree;
using CaltaFen.ROL.UI.EntityTree.New;

namespace ROLServerModels
{
    public class ModelTTaskSelect : ServerModel
    {
        public ListItems TaskItems { get; set; }
        public ListItems PeriodItems { get; set; }
        public ListItems DataAreaItems { get; set; }
        public ListItems TaskChange { get; set; }
        public ListItems TaskGroupItems { get; set; }
        public string TaskId { get; set; }
        public string TaskGroupMember { get; set; }
        public string PeriodKeyData { get; set; }
        public string DataAreaCode { get; set; }
        public string PeriodEntitySelectInfo { get; set; }
        public string DataAreaTitle { get; set; }
        public string PeriodTitle { get; set; }
        public DataInputEntityTreeModel.TaskInfo TaskSelectInfo { get; set; }

        private int SelectedTask()
        {
            int taskId;
            if (TaskChange != null && TaskChange.SelectedIndex > 0)
            {
                return TaskChange.SelectedIndex;
            }
            return int.TryParse(TaskId, out taskId) ? taskId : 0;
        }

        /// <summary>
        /// The task groups (when tasks have groups), the tasks of the first group, and the
        /// periods and data areas of the first task.
        /// </summary>
        public void InitItems()
        {
            List<string> groups = RolData.Tasks(null).Select(t => t.GroupName).Where(g => !string.IsNullOrEmpty(g)).Distinct().ToList();
            TaskGroupItems = new ListItems();
            TaskGroupItems.Items.AddRange(groups);
            TaskGroupItems.Code.AddRange(groups);
            if (groups.Count > 0)
            {
                TaskGroupItems.SelectedIndex = 0;
                TaskGroupMember = groups[0];
            }
            LoadTasks();
        }

        public void TaskGroupChanged()
        {
            LoadTasks();
        }

        public void TaskChanged()
        {
            LoadPeriods(SelectedTask());
        }

        private void LoadTasks()
        {
            TaskItems = new ListItems();
            foreach (TaskDefine task in RolData.Tasks(string.IsNullOrEmpty(TaskGroupMember) ? null : TaskGroupMember))
            {
                TaskItems.Items.Add(task.Title);
                TaskItems.Id.Add(task.ID);
                TaskItems.Code.Add(task.ID.ToString());
            }
            if (TaskItems.Id.Count == 0)
            {
                TaskItems = null;
                return;
            }
            TaskItems.SelectedIndex = 0;
            TaskId = TaskItems.Id[0].ToString();
            LoadPeriods(TaskItems.Id[0]);
        }

        private void LoadPeriods(int taskId)
        {
            PeriodItems = new ListItems();
            foreach (string period in RolData.Periods(taskId))
            {
                PeriodItems.Items.Add(RolData.PeriodTitle(period));
                PeriodItems.KeyData.Add(period);
                PeriodItems.EntitySelectInfo.Add(period);
                PeriodItems.Code.Add(period);
            }
            PeriodItems.SelectedIndex = PeriodItems.Items.Count > 0 ? 0 : -1;
            DataAreaItems = new ListItems();
            foreach (KeyValuePair<string, string> area in RolData.DataAreas(taskId))
            {
                DataAreaItems.Items.Add(area.Value);
                DataAreaItems.Code.Add(area.Key);
            }
            DataAreaItems.SelectedIndex = 0;
        }

        /// <summary>
        /// The chosen task, period and data area, checked against the database.
        /// </summary>
        public void Submit()
        {
            int taskId = SelectedTask();
            TaskDefine task = RolData.Task(taskId);
            if (task == null)
            {
                throw new ArgumentException("没有任务 " + taskId);
            }
            if (!RolData.Periods(taskId).Contains(PeriodKeyData))
            {
                throw new ArgumentException("任务 " + task.Title + " 没有时期 " + PeriodKeyData);
            }
            TaskSelectInfo = new DataInputEntityTreeModel.TaskInfo
            {
                TaskId = taskId,
                TaskTitle = task.Title,
                PeriodKeyData = PeriodKeyData,
                PeriodTitle = RolData.PeriodTitle(PeriodKeyData),
                DataAreaCode = DataAreaCode ?? string.Empty,
            };
        }
    }

    public class ModelTTaskNoSelect : ServerModel
    {
        public int TaskId { get; set; }
        public string Period { get; set; }
        public string Entity { get; set; }
        public string AreaCode { get; set; }
        public DataInputEntityTreeModel.TaskInfo TaskInfo { get; set; }

        /// <summary>
        /// The task info of the given task and period; none when the task or period does not
        /// exist.
        /// </summary>
        public void Submit()
        {
            TaskDefine task = RolData.Task(TaskId);
            if (task == null || !RolData.Periods(TaskId).Contains(Period))
            {
                TaskInfo = null;
                return;
            }
            TaskInfo = new DataInputEntityTreeModel.TaskInfo
            {
                TaskId = TaskId,
                TaskTitle = task.Title,
                PeriodKeyData = Period,
                PeriodTitle = RolData.PeriodTitle(Period),
                DataAreaCode = AreaCode ?? string.Empty,
            };
        }
    }
}
