/*
 * A WinForms user control that lets the user pick a task group, a task, a year and period, and a
 * data partition from chained combo boxes. Each ...ItemsMember list holds both what a combo shows
 * and the model's selected index, and model actions fill these lists. OnLoad runs InitItems and
 * then fills the combos in order. The change handlers call a model action and then refill the
 * dependent combos, with the _inited counter keeping those code-driven changes from looping back.
 * Submit turns the selected titles into key data and codes, runs the Submit action, resets the
 * entity cache and sets the tree date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using CaltaFen.JavaLib;
using CaltaFen.ROL.UI.EntityTree;
using CaltaFen.ROL.UI.Window.DataBind;

using System.Drawing.Imaging;
using CaltaFen.ROL.UI.Window;
using com.miletra.period;
using CaltaFen.ROL.UI.Window.Core;
using CaltaFen.ROL.Client.Cache.UI;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.Client.EntityTree
{
    /// <summary>
    /// Panel for choosing task group, task, period and data partition. The item lists arrive
    /// through the provider bindings set up in InitializeComponent, and Submit pushes the picked
    /// values back out the same way.
    /// </summary>
    public class TaskSelectControl : UIControl
    {
        #region 绑定的子项集合

        /// <summary>
        /// Re-entrancy counter. While it is above zero the SelectedIndexChanged handlers return at
        /// once, so filling one combo in code does not set off the chained reloads meant for user
        /// picks.
        /// </summary>
        private int _inited;

        /// <summary>
        /// Items holds task titles and Id holds task ids at the same positions.
        /// CmbTaskListSelectedIndexChanged and Submit map a selected title back to its id through
        /// this pairing. SelectedIndex is the list position InitTask selects.
        /// </summary>
        public CaltaFen.ROL.UI.EntityTree.New.ListItems TaskItemsMember { get; set; }

        /// <summary>
        /// Items, KeyData and EntitySelectInfo are read at the same index. Each KeyData starts with
        /// a four-character year, and its fifth character is tested for "N" in InitPeriod.
        /// </summary>
        public CaltaFen.ROL.UI.EntityTree.New.ListItems PeriodItemsMember { get; set; }

        /// <summary>
        /// Items holds partition titles and Code holds the codes at the same positions.
        /// </summary>
        public CaltaFen.ROL.UI.EntityTree.New.ListItems DataAreaItemsMember { get; set; }

        // 改变的任务
        public CaltaFen.ROL.UI.EntityTree.New.ListItems TaskChangeMember { get; set; }

        // 任务组
        public CaltaFen.ROL.UI.EntityTree.New.ListItems TaskGroupItemsMember { get; set; }

        #endregion

        #region 绑定的数据

        // 任务组WORKGROUP选中的任务
        public string TaskIdMember { get; set; }

        // 保存任务组
        public string TaskGroupMember { get; set; }

        // 选中时期的KeyData
        public string PeriodKeyDataMember { get; set; }

        // 选中数据分区的代码值
        public string DataAreaCodeMember { get; set; }

        // 选中时期的EntitySelectInfo
        public string PeriodEntitySelectInfoMember { get; set; }

        // 选中数据分区的标题
        public string DataAreaTitleMember { get; set; }

        // 选中时期的标题
        public string PeriodTitleMember { get; set; }

        // 将选择的任务/状态等作为结果传出
        public DataInputEntityTreeModel.TaskInfo TaskSelectInfo { get; set; }

        // 选中时期的规格--总是返年月
        public TaskPeriodDurDefine PeriodDurDefine { get; set; }

        // 选中的任务
        public string SelectedTask { get; set; }

        // 选中时期
        public string SelectedPeriod { get; set; }

        // 选中数据分区
        public string SelectedDataArea { get; set; }

        #endregion

        #region 方法        
        /// <summary>
        /// cmbYear is forced to DropDownList here, so the year can only be picked from the list and
        /// never typed.
        /// </summary>
        public TaskSelectControl()
        {
            // Registers the provider bindings and the model named ModelNTaskSelect that every
            // Action call in this class refers to, so it must run before any of them.
            InitializeComponent();
            this.cmbYear.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        ///     提交
        /// </summary>
        public void Submit()
        {
            // TaskChangeMember is only built here when the user never changed the task. Otherwise
            // the value set in CmbTaskListSelectedIndexChanged is kept.
            if (this.TaskChangeMember == null)
            {
                // SelectedIndex here holds the task id taken from Id, not the list position. For
                // example, a title at position 2 with Id[2] = 105 gives SelectedIndex 105.
                TaskChangeMember = new CaltaFen.ROL.UI.EntityTree.New.ListItems();
                TaskChangeMember.SelectedIndex = TaskItemsMember.Id[this.cmbTaskList.SelectedIndex];
                TaskChangeMember.Value = this.cmbTaskList.SelectedItem.ToString();
            }

            // 选中的时期信息
            int periodIndex = this.PeriodItemsMember.Items.IndexOf(this.cmbPeriodList.SelectedItem.ToString());
            // The index comes from a text lookup in Items, so it assumes period titles are unique.
            // A title that is not found gives -1 and the lookup throws.
            this.PeriodKeyDataMember = this.PeriodItemsMember.KeyData[periodIndex];
            // EntitySelectInfo is read at the same position as KeyData, so the two lists must stay
            // parallel to Items.
            this.PeriodEntitySelectInfoMember = this.PeriodItemsMember.EntitySelectInfo[periodIndex];
            this.PeriodTitleMember = this.cmbPeriodList.SelectedItem.ToString();

            // 选中的数据分区信息
            int areaIndex = this.DataAreaItemsMember.Items.IndexOf(this.cmbDataArea.SelectedItem.ToString());
            // Code is looked up the same way, so partition titles must be unique and Code must
            // stay parallel to Items.
            this.DataAreaCodeMember = this.DataAreaItemsMember.Code[areaIndex];
            this.DataAreaTitleMember = this.cmbDataArea.SelectedItem.ToString();

            // This order matters. The action must run before TaskSelectInfo is read, because the
            // TaskId and DataAreaCode used below come from the values that action fills in.
            this.Action("ModelNTaskSelect.Submit");

			// TaskSelectInfo reaches this control through its provider binding while the Submit
			// action runs.
			int taskID = this.TaskSelectInfo.TaskId;
            // The entity view id comes from the period cache, keyed by the task id, and is what
            // Reset expects as its first argument.
            int entityViewID = CacheMgr.PeriodCache.GetEntityViewIdOfEntity(taskID);

            // Resets the entity cache for the new task, period and partition, so the tree does not
            // show entities left over from the previous selection.
            CacheMgr.EntityCache.Reset(entityViewID, this.TaskSelectInfo.TaskId, this.PeriodKeyDataMember, this.TaskSelectInfo.DataAreaCode);
            // The tree's current date is the latest date inside the chosen period.
            StaticTreeClass.Time = new PeriodWrapper(this.PeriodKeyDataMember).GetLastestDate();
        }

        /// <summary>
        ///     提交
        /// </summary>
        public void Submit(string task, string period,string dataArea)
        {
            // 选中的时期信息
            int periodIndex = this.PeriodItemsMember.Items.IndexOf(this.cmbPeriodList.SelectedItem.ToString());
            // Unlike the parameterless overload, this one does not build TaskChangeMember. The
            // action sees whatever value the task handler or an earlier Submit left there.
            this.PeriodKeyDataMember = this.PeriodItemsMember.KeyData[periodIndex];
            this.PeriodEntitySelectInfoMember = this.PeriodItemsMember.EntitySelectInfo[periodIndex];
            this.PeriodTitleMember = this.cmbPeriodList.SelectedItem.ToString();

            // 选中的数据分区信息
            int areaIndex = this.DataAreaItemsMember.Items.IndexOf(this.cmbDataArea.SelectedItem.ToString());
            this.DataAreaCodeMember = this.DataAreaItemsMember.Code[areaIndex];
            this.DataAreaTitleMember = this.cmbDataArea.SelectedItem.ToString();

            // This overload ignores its task, period and dataArea arguments and reads the combos,
            // the same way the parameterless Submit does.
            this.Action("ModelNTaskSelect.Submit");

            int taskID = this.TaskSelectInfo.TaskId;
            int entityViewID = CacheMgr.PeriodCache.GetEntityViewIdOfEntity(taskID);

            // Same cache reset and tree date as the other overload, keyed by the values the Submit
            // action returned.
            CacheMgr.EntityCache.Reset(entityViewID, this.TaskSelectInfo.TaskId, this.PeriodKeyDataMember, this.TaskSelectInfo.DataAreaCode);
            StaticTreeClass.Time = new PeriodWrapper(this.PeriodKeyDataMember).GetLastestDate();
        }

		/// <summary>
		/// The keys are cleared before InitItems so the provider does not see values from an
		/// earlier load. If no task list comes back, the combos are left empty.
		/// </summary>
		protected override void OnLoad(EventArgs e)
        {
            // The base class raises Load first, so its handlers run before the model is asked for
            // items.
            base.OnLoad(e);
            this.TaskIdMember = "";
            this.PeriodKeyDataMember = "";
            this.DataAreaCodeMember = "";

            // InitItems fills the ...ItemsMember properties through the bindings, working from the
            // three keys just cleared.
            this.Action("ModelNTaskSelect.InitItems");

            // Only the task list is checked here. A missing group, period or partition list is
            // handled by an early return inside its own Init method.
            if (this.TaskItemsMember == null)
            {
                return;
            }

            try
            {
                // The whole fill runs with the counter raised, so setting SelectedIndex on each
                // combo does not trigger the change handlers.
                this._inited++;

                // Fill order is group, task, period, partition. InitTask already calls InitPeriod,
                // so the period combos are filled twice during load.
                this.InitTaskGroup();

                this.InitTask();
                this.InitPeriod();
                this.InitDataArea();

                this.CheckCmbEnable();
            }
            finally
            {
                // Being in finally, the counter drops back even if a fill throws. Otherwise every
                // change handler would stay muted for the life of the control.
                this._inited--;
            }
        }

        // 任务分组
        private void cmbTaskGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only user-driven changes go past this point. A group change reloads the task and
            // period lists but not the data partitions.
            if (this._inited > 0)
            {
                return;
            }

            // The item at the found index is the selected title itself, so TaskGroupMember ends up
            // as that title. Its binding carries it to the action.
            int Index = this.TaskGroupItemsMember.Items.IndexOf(this.cmbTaskGroup.SelectedItem.ToString());

            TaskGroupMember = this.TaskGroupItemsMember.Items[Index];

            // InitTask and InitPeriod below read TaskItemsMember and PeriodItemsMember after this
            // action, so they show whatever lists it leaves behind.
            this.Action("ModelNTaskSelect.TaskGroupChanged");

            try
            {
                this._inited++;

                // Cleared so the next parameterless Submit rebuilds it from whichever task is then
                // selected.
                this.TaskChangeMember = null;

                // InitTask calls InitPeriod itself, so the next line fills the period combos a
                // second time.
                this.InitTask();
                this.InitPeriod();

                this.CheckCmbEnable();
            }
            finally
            {
                this._inited--;
            }
        }

        //任务切换
        private void CmbTaskListSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._inited > 0)
            {
                return;
            }

            // The task id is looked up through the Items position, so Items and Id must stay
            // parallel lists of equal length.
            int Index = this.TaskItemsMember.Items.IndexOf(this.cmbTaskList.SelectedItem.ToString());

            // A fresh object on each change. Its SelectedIndex holds the task id, as in Submit.
            this.TaskChangeMember = new CaltaFen.ROL.UI.EntityTree.New.ListItems();
            this.TaskChangeMember.SelectedIndex = TaskItemsMember.Id[Index];
            this.TaskChangeMember.Value = this.cmbTaskList.SelectedItem.ToString();
            // The id in string form, carried by the TaskId binding to the TaskChanged action.
            TaskIdMember = TaskItemsMember.Id[Index].ToString();

            this.Action("ModelNTaskSelect.TaskChanged");

            try
            {
                this._inited++;
                // The data partition combo is not refilled on a task change; only the periods are.
                this.InitPeriod();
                this.CheckCmbEnable();
            }
            finally
            {
                this._inited--;
            }
        }

        //年份切换
        private void cmbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Count check covers the case where InitPeriod found no year-style periods and
            // left cmbYear empty.
            if (this._inited > 0 || cmbYear.Items.Count == 0 )
            {
                return;
            }

            this.cmbPeriodList.BeginUpdate();
            this.cmbPeriodList.Items.Clear();
            try
            {
                // The first four characters of both the year entry and each KeyData are taken as
                // the year. For example, "2023年" gives "2023", which matches KeyData entries
                // starting with "2023".
                string Year = this.cmbYear.SelectedItem.ToString().Substring(0, 4);

                int periodIndex = 0;
                //按年份筛选时期
                foreach (string t in PeriodItemsMember.KeyData)
                {
                    // Each KeyData entry needs at least four characters, or Substring throws.
                    string Temp = t.Substring(0, 4);
                    if (Temp == Year)
                    {
                            // periodIndex tracks the position in KeyData, so Items[periodIndex] is
                            // the matching title. With KeyData entries at positions 0, 1 and 2
                            // starting "2022", "2023" and "2023", picking 2023 adds Items[1] and
                            // Items[2].
                            this.cmbPeriodList.Items.Add(this.PeriodItemsMember.Items[periodIndex]);
                    }
                    periodIndex++;
                }

                // When no period belongs to the year, the list stays empty and nothing is
                // selected.
                if (this.cmbPeriodList.Items.Count > 0)
                {
                    // Only the combo changes. PeriodItemsMember.SelectedIndex is left as it was,
                    // and Submit reads the period from the combo text.
                    this.cmbPeriodList.SelectedIndex = 0;
                }
            }
            finally
            {
                // In finally, so the combo repaints even if a KeyData entry is too short.
                this.cmbPeriodList.EndUpdate();
            }
        }
        
        // 初始化任务分组
        private void InitTaskGroup()
        {
            // On an empty or missing list the combo keeps whatever it showed before.
            if (this.TaskGroupItemsMember == null || this.TaskGroupItemsMember.Items.Count == 0)
            {
                return;
            }

            this.cmbTaskGroup.BeginUpdate();
            this.cmbTaskGroup.Items.Clear();
            try
            {
                // The combo shows the group titles straight from the model's list.
                this.cmbTaskGroup.DataSource = this.TaskGroupItemsMember.Items;

                if (this.TaskGroupItemsMember.SelectedIndex == -1)
                {
                    this.TaskGroupItemsMember.SelectedIndex = 0;
                }
            }
            finally
            {
                // This runs in finally, so the combo's selection always mirrors the model's
                // SelectedIndex. It defaults to 0 when that index is -1.
                this.cmbTaskGroup.SelectedIndex = this.TaskGroupItemsMember.SelectedIndex;
                // In finally so drawing resumes even after a failure above.
                this.cmbTaskGroup.EndUpdate();
            }
        }

        // 初始化任务
        private void InitTask()
        {
            // This return also skips setting SelectedTask, which keeps its earlier value.
            if (this.TaskItemsMember == null || this.TaskItemsMember.Items.Count == 0)
            {
                return;
            }

            this.cmbTaskList.BeginUpdate();

            try
            {
                this.cmbTaskList.DataSource = this.TaskItemsMember.Items;

                if (this.TaskItemsMember.SelectedIndex == -1)
                {
                    this.TaskItemsMember.SelectedIndex = 0;
                }

                // This raises SelectedIndexChanged. Every caller in this class raises _inited
                // first, so the handler returns at once.
                this.cmbTaskList.SelectedIndex = this.TaskItemsMember.SelectedIndex;

                // InitPeriod also runs here, so a task change always refreshes the periods. OnLoad
                // then calls it a second time.
                this.InitPeriod();


                // The drop-down widens to fit the longest task title but never shrinks below its
                // designed width.
                int DropDownWidthCmbTaskList = 0;
                // Text is measured in the combo's own font, and the width is cut to a whole pixel
                // count.
                Graphics g = this.cmbTaskList.CreateGraphics();

                foreach (string s in this.cmbTaskList.Items)
                {
                    // For example, titles measuring 180.6 and 240.2 pixels give 240. If
                    // DropDownWidth is already 266, it stays 266.
                    if ((int)g.MeasureString(s.Trim(), this.cmbTaskList.Font).Width > DropDownWidthCmbTaskList)
                    {
                        DropDownWidthCmbTaskList = (int)g.MeasureString(s.Trim(), this.cmbTaskList.Font).Width;
                    }
                }

                if (DropDownWidthCmbTaskList > this.cmbTaskList.DropDownWidth)
                {
                    this.cmbTaskList.DropDownWidth = DropDownWidthCmbTaskList;
                }
            }
            finally
            {
                this.cmbTaskList.EndUpdate();
                // This runs in finally and needs a selected item. The early return above is what
                // keeps it away from an empty list.
                SelectedTask = this.cmbTaskList.SelectedItem.ToString();
            }
        }

        // 初始化时期
        private void InitPeriod()
        {

            // On an empty or missing list, the year and period combos and their layout are left as
            // they were.
            if (this.PeriodItemsMember == null || this.PeriodItemsMember.Items.Count == 0)
            {
                return;
            }

            if (this.PeriodItemsMember.SelectedIndex == -1)
            {
                this.PeriodItemsMember.SelectedIndex = 0;
            }

            // Both combos are locked from repainting while they are rebuilt together.
            this.cmbYear.BeginUpdate();
            this.cmbPeriodList.BeginUpdate();
            try
            {
                this.cmbYear.Items.Clear();
                this.cmbPeriodList.Items.Clear();

                // Year filtering is based on the selected period. A fifth character of "N" turns
                // filtering off: every period is listed and no year entries are added, so cmbYear
                // stays hidden.
                string Year = PeriodItemsMember.KeyData[PeriodItemsMember.SelectedIndex].Substring(0, 4);

                // KeyData needs at least five characters here, or Substring throws.
                bool isYear = (PeriodItemsMember.KeyData[PeriodItemsMember.SelectedIndex].Substring(4, 1) != "N");
                
                int periodIndex = 0;
                // index counts distinct years, which is each year's position in cmbYear.
                // periodIndex counts every KeyData entry.
                int index = 0;

                // Used only as a set of seen years; the stored values are null.
                Dictionary<string, string> yearDictionary = new Dictionary<string, string>();

                foreach (string t in PeriodItemsMember.KeyData)
                {
                    string curYear = t.Substring(0, 4);

                    if (isYear)
                    {
                        // The dictionary only removes duplicate years. It keeps them in first-seen
                        // order so each year appears once in cmbYear.
                        if (!yearDictionary.ContainsKey(curYear))
                        {
                            yearDictionary.Add(curYear, null);
                            cmbYear.Items.Add(curYear + "年");

                            if (curYear == Year)
                            {
                                // Setting the year fires cmbYear_SelectedIndexChanged, which
                                // returns at once because every caller has raised _inited.
                                cmbYear.SelectedIndex = index;
                            }
                            index++;
                        }
                    }
                    // With KeyData starting "2022", "2023", "2023" and selected index 1, cmbYear
                    // gets "2022年" and "2023年" with index 1 selected, and the period list gets
                    // Items[1] and Items[2].
                    if (!isYear || curYear == Year)
                    {
                        this.cmbPeriodList.Items.Add(this.PeriodItemsMember.Items[periodIndex]);
                    }
                    periodIndex++;
                }

                // This reselects the model's period in the filtered list. The selected year's
                // entries always include it.
                cmbPeriodList.SelectedItem = PeriodItemsMember.Items[PeriodItemsMember.SelectedIndex];
            }
            finally
            {
                // Locks are released in the reverse order from how they were taken.
                this.cmbPeriodList.EndUpdate();
                this.cmbYear.EndUpdate();
            }
            // With a year combo, the period combo moves 77 pixels right to sit beside it and
            // narrows by the same amount. Without one, it takes the year combo's spot at full
            // task-list width.
            if (cmbYear.Items.Count > 0)
            {
                cmbYear.Visible = true;
                // With the designer's values this gives X = 103 + 77 = 180 and width 266 - 77 =
                // 189, which are the period combo's designed bounds.
                cmbPeriodList.Location = new Point(cmbYear.Location.X + 77, cmbYear.Location.Y);
                cmbPeriodList.Width = cmbTaskList.Width - 77;
            }
            else 
            {
                cmbYear.Visible = false;
                // X becomes 103, lining the period combo up under the task list.
                cmbPeriodList.Location = cmbYear.Location;
                cmbPeriodList.Width = cmbTaskList.Width;
            }
        }

        // 初始化数据分区
        private void InitDataArea()
        {
            // On an empty or missing list, the combo and SelectedDataArea keep their earlier
            // values.
            if (this.DataAreaItemsMember == null || this.DataAreaItemsMember.Items.Count == 0)
            {
                return;
            }

            this.cmbDataArea.BeginUpdate();

            try
            {
                // The combo shows the partition titles straight from the model's list, as
                // cmbTaskGroup and cmbTaskList do.
                this.cmbDataArea.DataSource = this.DataAreaItemsMember.Items;

                if (this.DataAreaItemsMember.SelectedIndex == -1)
                {
                    this.DataAreaItemsMember.SelectedIndex = 0;
                }

                this.cmbDataArea.SelectedIndex = this.DataAreaItemsMember.SelectedIndex;
            }
            finally
            {
                this.cmbDataArea.EndUpdate();
                // Needs a selected item; the early return above keeps this away from an empty
                // list.
                SelectedDataArea = this.cmbDataArea.SelectedItem.ToString();
            }
        }
        private void CheckCmbEnable()
        {
        }

        #endregion

        #region Control 生成的代码

        /// <summary>
        /// Owns TaskSelectProvider, which is created with it, so Dispose releases the provider too.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Every property binding and the ModelNTaskSelect model attach to this provider. The
        /// Action calls move values through it.
        /// </summary>
        private CaltaFen.ROL.UI.Window.DataBind.ProviderSource TaskSelectProvider;
        private System.Windows.Forms.Label lblDataArea;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.ComboBox cmbDataArea;
        private System.Windows.Forms.ComboBox cmbPeriodList;
        private System.Windows.Forms.Label lblTaskList;
        private System.Windows.Forms.ComboBox cmbTaskList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTaskGroup;
        private System.Windows.Forms.ComboBox cmbYear;

        /// <summary>
        /// Disposing the container also disposes the provider registered in it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each PropertyBinding pairs a property of this control, named in Member, with a name the
        /// provider uses. Most names drop the Member suffix, but TaskGroupMember keeps it. Only the
        /// group, task and year combos get change handlers. The model definition links the name
        /// ModelNTaskSelect, which the Action strings use, to the provider and provider type.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding componentsPropertyBinding29 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding componentsPropertyBinding30 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding componentsPropertyBinding31 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding componentsPropertyBinding32 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding componentsPropertyBinding33 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding componentsPropertyBinding34 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding componentsPropertyBinding35 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding componentsPropertyBinding36 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding componentsPropertyBinding37 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding componentsPropertyBinding38 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding componentsPropertyBinding39 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding componentsPropertyBinding40 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding componentsPropertyBinding41 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding componentsPropertyBinding42 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.Core.ModelDefine modelDefine2 = new CaltaFen.ROL.UI.Window.Core.ModelDefine();
            this.TaskSelectProvider = new CaltaFen.ROL.UI.Window.DataBind.ProviderSource(this.components);
            this.lblDataArea = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.cmbDataArea = new System.Windows.Forms.ComboBox();
            this.cmbPeriodList = new System.Windows.Forms.ComboBox();
            this.lblTaskList = new System.Windows.Forms.Label();
            this.cmbTaskList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTaskGroup = new System.Windows.Forms.ComboBox();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // TaskSelectProvider
            // 
            componentsPropertyBinding29.Control = this;
            componentsPropertyBinding29.Member = "TaskItemsMember";
            componentsPropertyBinding29.Name = "TaskItems";
            componentsPropertyBinding30.Control = this;
            componentsPropertyBinding30.Member = "PeriodItemsMember";
            componentsPropertyBinding30.Name = "PeriodItems";
            componentsPropertyBinding31.Control = this;
            componentsPropertyBinding31.Member = "DataAreaItemsMember";
            componentsPropertyBinding31.Name = "DataAreaItems";
            componentsPropertyBinding32.Control = this;
            componentsPropertyBinding32.Member = "TaskChangeMember";
            componentsPropertyBinding32.Name = "TaskChange";
            componentsPropertyBinding33.Control = this;
            componentsPropertyBinding33.Member = "TaskIdMember";
            componentsPropertyBinding33.Name = "TaskId";
            componentsPropertyBinding34.Control = this;
            componentsPropertyBinding34.Member = "PeriodKeyDataMember";
            componentsPropertyBinding34.Name = "PeriodKeyData";
            componentsPropertyBinding35.Control = this;
            componentsPropertyBinding35.Member = "DataAreaCodeMember";
            componentsPropertyBinding35.Name = "DataAreaCode";
            componentsPropertyBinding36.Control = this;
            componentsPropertyBinding36.Member = "PeriodEntitySelectInfoMember";
            componentsPropertyBinding36.Name = "PeriodEntitySelectInfo";
            componentsPropertyBinding37.Control = this;
            componentsPropertyBinding37.Member = "DataAreaTitleMember";
            componentsPropertyBinding37.Name = "DataAreaTitle";
            componentsPropertyBinding38.Control = this;
            componentsPropertyBinding38.Member = "PeriodTitleMember";
            componentsPropertyBinding38.Name = "PeriodTitle";
            componentsPropertyBinding39.Control = this;
            componentsPropertyBinding39.Member = "TaskSelectInfo";
            componentsPropertyBinding39.Name = "TaskSelectInfo";
            componentsPropertyBinding40.Control = this;
            componentsPropertyBinding40.Member = "PeriodDurDefine";
            componentsPropertyBinding40.Name = "PeriodDurDefine";
            componentsPropertyBinding41.Control = this;
            componentsPropertyBinding41.Member = "TaskGroupItemsMember";
            componentsPropertyBinding41.Name = "TaskGroupItems";
            componentsPropertyBinding42.Control = this;
            componentsPropertyBinding42.Member = "TaskGroupMember";
            componentsPropertyBinding42.Name = "TaskGroupMember";
            this.TaskSelectProvider.Bindings.Add(componentsPropertyBinding29);
            this.TaskSelectProvider.Bindings.Add(componentsPropertyBinding30);
            this.TaskSelectProvider.Bindings.Add(componentsPropertyBinding31);
            this.TaskSelectProvider.Bindings.Add(componentsPropertyBinding32);
            this.TaskSelectProvider.Bindings.Add(componentsPropertyBinding33);
            this.TaskSelectProvider.Bindings.Add(componentsPropertyBinding34);
            this.TaskSelectProvider.Bindings.Add(componentsPropertyBinding35);
            this.TaskSelectProvider.Bindings.Add(componentsPropertyBinding36);
            this.TaskSelectProvider.Bindings.Add(componentsPropertyBinding37);
            this.TaskSelectProvider.Bindings.Add(componentsPropertyBinding38);
            this.TaskSelectProvider.Bindings.Add(componentsPropertyBinding39);
            this.TaskSelectProvider.Bindings.Add(componentsPropertyBinding40);
            this.TaskSelectProvider.Bindings.Add(componentsPropertyBinding41);
            this.TaskSelectProvider.Bindings.Add(componentsPropertyBinding42);
            this.TaskSelectProvider.CanSetNull = false;
            // 
            // lblDataArea
            // 
            this.lblDataArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDataArea.AutoSize = true;
            this.lblDataArea.Location = new System.Drawing.Point(41, 146);
            this.lblDataArea.Name = "lblDataArea";
            this.lblDataArea.Size = new System.Drawing.Size(53, 12);
            this.lblDataArea.TabIndex = 14;
            this.lblDataArea.Text = "数据分区";
            // 
            // lblPeriod
            // 
            this.lblPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(41, 110);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(53, 12);
            this.lblPeriod.TabIndex = 13;
            this.lblPeriod.Text = "时    期";
            // 
            // cmbDataArea
            // 
            this.cmbDataArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDataArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataArea.FormattingEnabled = true;
            this.cmbDataArea.Location = new System.Drawing.Point(103, 142);
            this.cmbDataArea.Name = "cmbDataArea";
            this.cmbDataArea.Size = new System.Drawing.Size(266, 20);
            this.cmbDataArea.TabIndex = 4;
            // 
            // cmbPeriodList
            // 
            this.cmbPeriodList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPeriodList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriodList.FormattingEnabled = true;
            this.cmbPeriodList.Location = new System.Drawing.Point(180, 107);
            this.cmbPeriodList.Name = "cmbPeriodList";
            this.cmbPeriodList.Size = new System.Drawing.Size(189, 20);
            this.cmbPeriodList.TabIndex = 3;
            // 
            // lblTaskList
            // 
            this.lblTaskList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTaskList.AutoSize = true;
            this.lblTaskList.Location = new System.Drawing.Point(41, 71);
            this.lblTaskList.Name = "lblTaskList";
            this.lblTaskList.Size = new System.Drawing.Size(53, 12);
            this.lblTaskList.TabIndex = 12;
            this.lblTaskList.Text = "任务列表";
            // 
            // cmbTaskList
            // 
            this.cmbTaskList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaskList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTaskList.FormattingEnabled = true;
            this.cmbTaskList.Location = new System.Drawing.Point(103, 67);
            this.cmbTaskList.Name = "cmbTaskList";
            this.cmbTaskList.Size = new System.Drawing.Size(266, 20);
            this.cmbTaskList.TabIndex = 1;
            this.cmbTaskList.SelectedIndexChanged += new System.EventHandler(this.CmbTaskListSelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "任务分组";
            // 
            // cmbTaskGroup
            // 
            this.cmbTaskGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaskGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTaskGroup.FormattingEnabled = true;
            this.cmbTaskGroup.Location = new System.Drawing.Point(103, 27);
            this.cmbTaskGroup.Name = "cmbTaskGroup";
            this.cmbTaskGroup.Size = new System.Drawing.Size(266, 20);
            this.cmbTaskGroup.TabIndex = 0;
            this.cmbTaskGroup.SelectedIndexChanged += new System.EventHandler(this.cmbTaskGroup_SelectedIndexChanged);
            // 
            // cmbYear
            // 
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Location = new System.Drawing.Point(103, 107);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(71, 20);
            this.cmbYear.TabIndex = 2;
            this.cmbYear.SelectedIndexChanged += new System.EventHandler(this.cmbYear_SelectedIndexChanged);
            // 
            // TaskSelectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbYear);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbTaskGroup);
            this.Controls.Add(this.lblDataArea);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.cmbDataArea);
            this.Controls.Add(this.cmbPeriodList);
            this.Controls.Add(this.lblTaskList);
            this.Controls.Add(this.cmbTaskList);
            modelDefine2.IsPostBack = false;
            modelDefine2.ModelType = "ModelTTaskSelect";
            modelDefine2.Name = "ModelNTaskSelect";
            modelDefine2.Provider = this.TaskSelectProvider;
            modelDefine2.ProviderType = "TaskSelectWindow.TaskSelect.Provider";
            modelDefine2.References = null;
            modelDefine2.State = CaltaFen.ROL.UI.Window.Core.ModelStateCode.Normal;
            this.Models.Add(modelDefine2);
            this.Name = "TaskSelectControl";
            this.Size = new System.Drawing.Size(411, 192);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
