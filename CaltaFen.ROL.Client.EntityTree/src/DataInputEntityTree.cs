/*
 * A user control that puts an entity tree under two buttons: one picks a task and period, the
 * other picks which units the tree shows. An OnInitTree overload creates the tree, wires its
 * select and filter events, gets task info from a dialog or from passed-in values, and hands it to
 * TriggerFlow. TriggerFlow records the task, period and data area, raises TaskSelectEvent, resets
 * the entity cache and reloads the tree. Tree selections update CurrentEntityMember and raise
 * before/after events that carry the entity's select info parsed into a NameValueSet. The *Member
 * properties are named in the designer's provider bindings and are read when button texts and
 * reloads are worked out. EntityTree exists only after an OnInitTree overload has run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using  com.miletra.expression.common;
using CaltaFen.ROL.UI.Window;
using CaltaFen.ROL.UI.Window.Core;
using System.ComponentModel;
using CaltaFen.ROL.Client.Cache.UI;
using CaltaFen.Library.UIClient.TreeControlEx;
using CaltaFen.ROL.UI.EntityTree;
using CaltaFen.ROL.UI.EntityTree.New;
using CaltaFen.CommonControl;
using TreeNodeDataItem = CaltaFen.Library.UIClient.TreeControlEx.TreeNodeDataItem;

namespace CaltaFen.ROL.Client.EntityTree
{
    public partial class DataInputEntityTree : UIControl
    {
        /// <summary>
        /// Together with _oldDataAreaCode and _oldTaskId, this holds the task key last applied by
        /// TriggerFlow; a selection that matches all three makes TriggerFlow return without raising
        /// events or reloading.
        /// </summary>
        private string _oldPeriod = string.Empty;
        private string _oldDataAreaCode = string.Empty;
        /// <summary>
        /// True only while EntityTree.Init runs inside TriggerFlow, so the after-select handler
        /// treats reselecting the same entity during a reload as a change.
        /// </summary>
        private bool isTaskChanged = false;//任务是否变化
        private int _oldTaskId = 0;

        /// <summary>
        /// Together with EntityViewCountMember, this feeds SetEntitySelectButton. When they are
        /// equal the unit button reads as all units.
        /// </summary>
        public int AllEntityCountMember { get; set; }
        public int EntityViewCountMember { get; set; }
        /// <summary>
        /// Kept as a string. TriggerFlow fills it from the period cache when it is empty, and
        /// btnEntitySelect_Click converts it with Convert.ToInt32 for the selection dialog.
        /// </summary>
        public string CurrentEntityViewIdMember { get; set; }
        public DataInputEntityTreeModel.TaskInfo TaskInfoMember { get; set; }
        public bool IsAllMember { get; set; }
        public EntityData CurrentEntityMember { get; set; }
        public string DefaultPathStringMember { get; set; }
        /// <summary>
        /// Set only by the overload that takes explicit task values. While it is non-null,
        /// TriggerFlow replaces the tree's default path with its Entity.
        /// </summary>
        private ModelTaskNoSelect modelTaskSelect;

        //选择的单位 
        public List<string> SelectedEntityKeyDatasMember { get; set; }
        /// <summary>
        /// Null until an OnInitTree overload that builds the tree has run; the handlers below
        /// dereference it without checks.
        /// </summary>
        public EntityTree EntityTree { get; set; }
        public event EventTaskSelect TaskSelectEvent;
        public event EventEntitySelect EntitySelectAfterEvent;
        public event EventEntitySelect EntitySelectBeforeEvent;
        /// <summary>
        /// TaskSelectBefore and EntitySelectshow receive the block flag by ref; a listener that
        /// sets it to false stops the matching button click.
        /// </summary>
        public event DelegateTaskSelectBefore TaskSelectBefore;
        public event DelegateEntitySelectshow EntitySelectshow;

        public DataInputEntityTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the tree's selected node, or null when none is selected. btnEntitySelect_Click
        /// uses it after a reload to replay the after-select handling.
        /// </summary>
        private TreeNode CurrentSelectNode
        {
            get
            {
                if (EntityTree.UserTreeMember.TreeControlBase.TreeViewControl.SelectedNode != null)
                {
                    return EntityTree.UserTreeMember.TreeView.SelectedNode ;
                }
                else
                {
                    return null;
                }
            }
        }


        #region / 初始化 /
        /// <summary>
        /// 按照默认Period、Task、单位初始化
        /// </summary>
        public void OnInitTree()
        {
            // A new tree is created and its events are wired before TriggerFlow calls
            // EntityTree.Init, so selections made by that Init reach the handlers here.
            EntityTree = new EntityTree();
            EntityTree.EntityViewChangedEvent += EntityTree_EntityViewChangedEvent;
            EntityTree.ModelNameBaseMember = "DataInputEntityTree";

            EntityTree.UserTreeMember.TreeViewBeforeSelect += UserTreeMember_TreeViewBeforeSelect;
            EntityTree.UserTreeMember.TreeViewAfterSelect += UserTreeMember_TreeViewAfterSelect;
            // Single selection matches lstFilterResultClick, which reads only items[0].
            EntityTree.UserTreeMember.FilterListSelectionMode = SelectionMode.One;
            EntityTree.UserTreeMember.lstFilterResultClick += new CaltaFen.Library.UIClient.TreeControlEx.DelegateOnFilterListClick(UserTreeMember_lstFilterResultClick);
            EntityTree.Dock = DockStyle.Fill;
            pnlEntityTree.Controls.Add(EntityTree);
            var taskSelInfo = ShowTaskSelect();
            if (taskSelInfo == null)
            {
                // A null task info closes the form instead of loading. ShowTaskSelect returns
                // null when no task is chosen.
                this.FormClose();
                return;
            }
            TriggerFlow(taskSelInfo);
        }

        /// <summary>
        /// Skips the task dialog. ModelTaskNoSelect builds the task info from the given values, and
        /// a null result closes the form.
        /// </summary>
        public void OnInitTree(int task, string period, string entity, string dataArea)
        {
            EntityTree = new EntityTree();
            EntityTree.EntityViewChangedEvent += EntityTree_EntityViewChangedEvent;
            EntityTree.ModelNameBaseMember = "DataInputEntityTree";
            EntityTree.UserTreeMember.TreeViewBeforeSelect += UserTreeMember_TreeViewBeforeSelect;
            EntityTree.UserTreeMember.TreeViewAfterSelect += UserTreeMember_TreeViewAfterSelect;
            EntityTree.UserTreeMember.FilterListSelectionMode = SelectionMode.One;
            EntityTree.UserTreeMember.lstFilterResultClick += new CaltaFen.Library.UIClient.TreeControlEx.DelegateOnFilterListClick(UserTreeMember_lstFilterResultClick);
            EntityTree.Dock = DockStyle.Fill;
            pnlEntityTree.Controls.Add(EntityTree);
            var taskSelInfo = GetTaskInfo(task, period, entity, dataArea);
            if (taskSelInfo == null)
            {
                this.FormClose();
                return;
            }
            TriggerFlow(taskSelInfo);
        }

        private DataInputEntityTreeModel.TaskInfo GetTaskInfo(int task, string period, string entity, string dataArea)
        {
            // Storing the model here also makes TriggerFlow use its Entity as the tree's default
            // path.
            modelTaskSelect = new ModelTaskNoSelect(this, task, period, entity, dataArea);
            return modelTaskSelect.TaskInfo;
        }
        private void TriggerFlow(DataInputEntityTreeModel.TaskInfo taskSelInfo)
        {
            // The wait indicator is closed in the finally block, so it also goes away on the early
            // return below and on any exception.
            ShowGIFProc.Start(string.Empty, "正在加载数据，请稍候");
            try
            {
                // With a stored key of task 5, period P and area A, selecting 5/P/A again returns
                // at once. Changing only the data area counts as a change and reloads.
                if (taskSelInfo.TaskId != _oldTaskId ||
                    !taskSelInfo.PeriodKeyData.Equals(_oldPeriod) ||
                    !taskSelInfo.DataAreaCode.Equals(_oldDataAreaCode))
                {
                    _oldTaskId = taskSelInfo.TaskId;
                    _oldPeriod = taskSelInfo.PeriodKeyData;
                    _oldDataAreaCode = taskSelInfo.DataAreaCode;
                }
                else
                {
                    return;
                }
                // Assigned only after the change check, so an unchanged selection leaves the
                // current task info as it was.
                TaskInfoMember = taskSelInfo;
                if (TaskSelectEvent != null)
                {
                    TaskSelectEvent(Convert.ToInt32(TaskInfoMember.TaskId), TaskInfoMember.PeriodKeyData, TaskInfoMember.DataAreaCode, taskSelInfo);
                }

                btnTaskSelect.Text = TaskInfoMember.PeriodTitle;

                // Besides producing the text, SetEntitySelectButton sets IsAllMember from the two
                // counts.
                btnEntitySelect.Text = SetEntitySelectButton(AllEntityCountMember, EntityViewCountMember);
                //单位的实体视图根据制度进行初始化 
                if (string.IsNullOrEmpty(CurrentEntityViewIdMember))
                    CurrentEntityViewIdMember = EntityTree.EntityViewIdMember = CacheMgr.PeriodCache.GetEntityViewIdOfEntity(Convert.ToInt32(taskSelInfo.TaskId)).ToString();
                else
                    EntityTree.EntityViewIdMember = CurrentEntityViewIdMember;
                // This default path can be overwritten below by modelTaskSelect.Entity.
                EntityTree.UserTreeMember.TreeControlBase.DefaultPathString = DefaultPathStringMember;

                int entityViewId;

                // When the bound view id is not an integer, the id for the cache reset is looked
                // up from the period cache instead; the string member keeps its value.
                if (!int.TryParse(CurrentEntityViewIdMember, out entityViewId))
                {
                    entityViewId = CacheMgr.PeriodCache.GetEntityViewIdOfEntity(taskSelInfo.TaskId);
                }
                // Called before EntityTree.Init below, so the cache is keyed to the new task,
                // period and data area by the time the tree is rebuilt.
                CacheMgr.EntityCache.Reset(entityViewId, taskSelInfo.TaskId, taskSelInfo.PeriodKeyData, taskSelInfo.DataAreaCode);

                if (modelTaskSelect != null)
                {
                    EntityTree.UserTreeMember.TreeControlBase.DefaultPathString = modelTaskSelect.Entity;
                }


                // The flag is cleared only on a normal return from Init. If Init throws, it stays
                // true.
                isTaskChanged = true;
                EntityTree.Init(Convert.ToInt32(TaskInfoMember.TaskId), TaskInfoMember.PeriodKeyData, TaskInfoMember.DataAreaCode);
                isTaskChanged = false; 
            }
            finally
            {
                ShowGIFProc.End();
            }
        }

        /// <summary>
        /// 按照传入的Period、Task、单位初始化
        /// </summary>
        public void OnInitTree(bool isLoadByCfs)
        {
            // Only shows the task dialog and raises TaskSelectEvent. It builds no tree and calls
            // no TriggerFlow; with false it does nothing.
            if (isLoadByCfs)
            {
                DataInputEntityTreeModel.TaskInfo taskSelInfo;
                bool isCanceled = TaskUtil.ShowTaskSelect(this, out taskSelInfo);
                // Despite its name, isCanceled is true when a task was chosen; false closes the
                // form.
                if (!isCanceled)
                {
                    this.FormClose();
                    return;
                }
                TaskInfoMember = taskSelInfo;
                if (TaskSelectEvent != null)
                {
                    TaskSelectEvent(Convert.ToInt32(TaskInfoMember.TaskId), TaskInfoMember.PeriodKeyData, TaskInfoMember.DataAreaCode, taskSelInfo);
                }
            }

        }

        /// <summary>
        /// 传入的Period、Task、单位初始化，并可指定是否从下发cfs初始化
        /// </summary>
        /// <param name="isLoadByCfs">是否从下发CFS进行初始化</param>
        /// <param name="isUploadTree"></param>
        public void OnInitTree(bool isLoadByCfs, bool isUploadTree)
        {
            // Like the parameterless overload, but it first hides toolbar buttons: isLoadByCfs
            // hides refresh and view change, and a false isUploadTree hides refresh.
            EntityTree = new EntityTree();

            if (isLoadByCfs)
            {
                EntityTree.BtnRefreshVisible = false;
                EntityTree.BtnEntityViewChangeVisible = false;
            }

            if (!isUploadTree)
            {
                EntityTree.BtnRefreshVisible = false;
            }

            EntityTree.EntityViewChangedEvent += EntityTree_EntityViewChangedEvent;
            EntityTree.ModelNameBaseMember = "DataInputEntityTree";
            EntityTree.UserTreeMember.TreeViewBeforeSelect += UserTreeMember_TreeViewBeforeSelect;
            EntityTree.UserTreeMember.TreeViewAfterSelect += UserTreeMember_TreeViewAfterSelect;
            EntityTree.UserTreeMember.FilterListSelectionMode = SelectionMode.One;
            EntityTree.UserTreeMember.lstFilterResultClick += new CaltaFen.Library.UIClient.TreeControlEx.DelegateOnFilterListClick(UserTreeMember_lstFilterResultClick);
            EntityTree.Dock = DockStyle.Fill;
            pnlEntityTree.Controls.Add(EntityTree);
            var taskSelInfo = ShowTaskSelect();
            if (taskSelInfo == null)
            {
                FormClose();
                return;
            }

            TriggerFlow(taskSelInfo);
        }

        /// <summary>
        /// Tree刷新监听
        /// </summary>
        /// <param name="entityviewid"></param>
        private void EntityTree_EntityViewChangedEvent(int entityviewid)
        {
            // Refreshes both button texts and the default path from the bound members after the
            // tree reports a view change.
            btnTaskSelect.Text = TaskInfoMember.PeriodTitle;
            btnEntitySelect.Text = SetEntitySelectButton(AllEntityCountMember, EntityViewCountMember);
            EntityTree.UserTreeMember.TreeControlBase.DefaultPathString = DefaultPathStringMember;
        }

        #endregion

        #region 内部事件处理

        /// <summary>
        /// The first entity selection only stores the entity. A later selection of a different
        /// EntityId, or any selection while a task reload runs, stores it and fires the model
        /// action. Example: with EntityId 10 current, clicking the node for 10 outside a reload
        /// returns early, so EntitySelectAfterEvent is not raised; clicking 12 fires both.
        /// </summary>
        private void UserTreeMember_TreeViewAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null)
                return;

            TreeNodeDataItem tag = e.Node.Tag as TreeNodeDataItem;

            // Nodes whose TreeNodeDataItem does not carry EntityData are ignored.
            if (tag != null && tag.Tag != null && tag.Tag is EntityData)
            {
                if (this.CurrentEntityMember == null)
                    CurrentEntityMember = tag.Tag as EntityData;
                else if (isTaskChanged || this.CurrentEntityMember.EntityId != (tag.Tag as EntityData).EntityId)
                {
                    CurrentEntityMember = tag.Tag as EntityData;
                    Action("ModelNDataInputEntityTree.SeletedEntityChange");
                }
                else
                {
                    return;
                }

                if (this.EntitySelectAfterEvent != null && this.CurrentEntityMember != null)
                {
                    NameValueSet nvs = new NameValueSet();
                    nvs.ParseString(CurrentEntityMember.EntitySelectInfo);
                    this.EntitySelectAfterEvent(nvs, e);
                }
            }
        }

        /// <summary>
        /// The cancel args go to listeners unchanged, so they can set e.Cancel. The info passed is
        /// that of the current entity, not of the node about to be selected. Nothing is raised
        /// before the first entity is stored.
        /// </summary>
        private void UserTreeMember_TreeViewBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node == null)
                return;

            if (this.EntitySelectBeforeEvent != null && this.CurrentEntityMember != null)
            {
                NameValueSet nvs = new NameValueSet();
                nvs.ParseString(CurrentEntityMember.EntitySelectInfo);
                this.EntitySelectBeforeEvent(nvs, e);
            }
        }
        /// <summary>
        /// Returns null when the node's Tag is not a TreeNodeDataItem, carries no EntityData, or
        /// has no select info. A null node throws NullReferenceException.
        /// </summary>
        public static NameValueSet GetEntitySelectInfo(TreeNode e)
        {
            TreeNodeDataItem tag = e.Tag as TreeNodeDataItem;

            if (tag != null)
            {
                EntityData nodeTag = tag.Tag as EntityData;
                if (nodeTag == null || nodeTag.EntitySelectInfo == null) return null;
                NameValueSet nvs = new NameValueSet();
                nvs.ParseString(nodeTag.EntitySelectInfo);
                return nvs;
            }
            return null;
        }

        /// <summary>
        /// Returns null when the node's Tag is not a TreeNodeDataItem.
        /// </summary>
        public static string GetEntityKeyData(TreeNode e)
        {
            TreeNodeDataItem tag = e.Tag as TreeNodeDataItem;
            if (tag != null)
            {
                return tag.EntityKeyData;
            }
            return null;
        }
        /// <summary>
        /// 获取单位Title
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static string GetEntityTitle(TreeNode e)
        {
            TreeNodeDataItem tag = e.Tag as TreeNodeDataItem;
            if (tag != null)
            {
                return tag.RowCaption;
            }
            return null;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Makes a click in the filter result list act like a tree click. A detached TreeNode is
        /// built from the chosen item and passed through the same before and after handlers.
        /// </summary>
        void UserTreeMember_lstFilterResultClick(ListBox.SelectedObjectCollection items)
        {//选中search列表中的某项时              
            // Clicking the item that is already current does nothing, unless FilterIndex is -2.
            if (EntityTree.UserTreeMember.FilterIndex == EntityTree.UserTreeMember.FilterSelectedIndex && EntityTree.UserTreeMember.FilterIndex != -2)
                return;//不一致才进行后续操作
            if (items != null && items.Count > 0)
            {
                TreeNodeDataItem EntityModel = (TreeNodeDataItem)items[0];
                
                TreeNode node = new TreeNode();
                node.Name = EntityModel.EntityKeyData;
                node.Text = EntityModel.RowCaption;
                node.Tag = EntityModel;
                
                TreeViewCancelEventArgs te = new TreeViewCancelEventArgs(node, false, TreeViewAction.Unknown);
                UserTreeMember_TreeViewBeforeSelect(this, te);
                // On cancel, FilterSelectedIndex is rolled back to FilterIndex. Otherwise
                // FilterIndex advances before the after-select handler runs.
                if (te.Cancel)
                {
                    EntityTree.UserTreeMember.FilterSelectedIndex = EntityTree.UserTreeMember.FilterIndex;
                    return;
                }
                TreeViewEventArgs tn = new TreeViewEventArgs(te.Node);
                EntityTree.UserTreeMember.FilterIndex = EntityTree.UserTreeMember.FilterSelectedIndex;
                UserTreeMember_TreeViewAfterSelect(this, tn);                
            }
        }

        /// <summary>
        /// With counts 120 and 120 it returns "全部单位(120/120)" and sets IsAllMember true; with 120
        /// and 30 it returns "部分单位(30/120)" and sets it false. btnEntitySelect_Click reads
        /// IsAllMember later.
        /// </summary>
        private string SetEntitySelectButton(int allEntityCount, int entityViewCount)
        {
            if (allEntityCount == entityViewCount)
            {
                IsAllMember = true;
                return "全部单位(" + entityViewCount + "/" + allEntityCount + ")";
            }
            else
            {
                IsAllMember = false;
                return "部分单位(" + entityViewCount + "/" + allEntityCount + ")";
            }
        }

        /// <summary>
        /// Returns null when TaskUtil.ShowTaskSelect reports false. The OnInitTree overloads treat
        /// that null as a reason to close the form.
        /// </summary>
        private DataInputEntityTreeModel.TaskInfo ShowTaskSelect()
        {
            DataInputEntityTreeModel.TaskInfo taskSelInfo;
            bool isCanceled = TaskUtil.ShowTaskSelect(this, out taskSelInfo);
            if (!isCanceled)
            {
                return null;
            }
            return taskSelInfo;
        }
        #endregion
        /// <summary>
        /// Order of gates: TaskSelectBefore may clear isBlock, then EntitySelectBeforeEvent may
        /// cancel, and only then the task dialog opens. Choosing the same task, period and area
        /// again leads to no reload in TriggerFlow.
        /// </summary>
        private void btnTaskSelect_Click(object sender, EventArgs e)
        {
            bool isBlock = true;
            if (this.TaskSelectBefore != null)
            {
                this.TaskSelectBefore(ref isBlock);
            }
            if (!isBlock) return;
            //当点击选择任务时，触发EventEntitySelectBefore,当Cancel为true时，取消点击 
            if (this.EntitySelectBeforeEvent != null && this.CurrentEntityMember != null)
            {
                CancelEventArgs CancelSelect = new CancelEventArgs(false);
                NameValueSet nvs = new NameValueSet();
                // EntitySelectBeforeEvent listeners are asked only once a unit has been
                // selected.
                nvs.ParseString(CurrentEntityMember.EntitySelectInfo);

                this.EntitySelectBeforeEvent(nvs, CancelSelect);

                if (CancelSelect.Cancel) return;
            }

            // A false result here only ends the click; the form stays open.
            DataInputEntityTreeModel.TaskInfo taskSelInfo;
            bool isCanceled = TaskUtil.ShowTaskSelect(this, out taskSelInfo);
            if (!isCanceled)
            {
                return;
            }
            TriggerFlow(taskSelInfo);
        }

        /// <summary>
        /// Gated the same way as the task button, with EntitySelectshow in place of
        /// TaskSelectBefore. The selection dialog is seeded with the current view, data area, task,
        /// selected keys and period.
        /// </summary>
        private void btnEntitySelect_Click(object sender, EventArgs e)
        {
            bool isBlock = true;
            if (this.EntitySelectshow != null)
            {
                this.EntitySelectshow(ref isBlock);
            }
            if (!isBlock) return;
            //当点击选择单位时，触发EventEntitySelectBefore,当Cancel为true时，取消点击 
            if (this.EntitySelectBeforeEvent != null && this.CurrentEntityMember != null)
            {
                CancelEventArgs CancelSelect = new CancelEventArgs(false);
                NameValueSet nvs = new NameValueSet();
                nvs.ParseString(CurrentEntityMember.EntitySelectInfo);
                this.EntitySelectBeforeEvent(nvs, CancelSelect);
                if (CancelSelect.Cancel) return;
            }

            EntitySelectControl es = new EntitySelectControl();
            es.EntitySelect.EntityViewIdMember = Convert.ToInt32(CurrentEntityViewIdMember);

            es.EntitySelect.DataAreaCodeMember = TaskInfoMember.DataAreaCode;
            es.EntitySelect.TaskIdMember = Convert.ToInt32(TaskInfoMember.TaskId);
            es.EntitySelect.SelectedEntityKeyDatasMember = SelectedEntityKeyDatasMember;
            es.EntitySelect.PeriodMember = es.EntitySelect.PeriodStrMember = TaskInfoMember.PeriodKeyData;

            if (OpenModalForm(es, "实体选择", FormBorderStyle.FixedSingle) == DialogResult.OK)
            {
                // The view id is copied back only when the dialog returns a different one, keeping
                // the member and the tree in step.
                if (!es.EntitySelect.EntityViewIdMember.Equals(EntityTree.EntityViewIdMember))
                {
                    CurrentEntityViewIdMember = es.EntitySelect.EntityViewIdMember.ToString();
                    EntityTree.EntityViewIdMember = CurrentEntityViewIdMember;
                }

                // Nothing reloads when IsAllMember is true and the counts are already equal after
                // the dialog.
                if ((!IsAllMember) || (AllEntityCountMember != EntityViewCountMember))
                {
                    // Example: all count 120 and 30 selected keys give 30, text "部分单位(30/120)" and
                    // IsAllMember false. With 120 selected keys, IsAllMember becomes true and the
                    // full tree is loaded below.
                    EntityViewCountMember = IsAllMember ? AllEntityCountMember : SelectedEntityKeyDatasMember.Count;
                    btnEntitySelect.Text = SetEntitySelectButton(AllEntityCountMember, EntityViewCountMember);

                    //在单位树上根据Period、Task、EntityViewId、ModelName重新加载单位树
                    EntityTree.ModelNameBaseMember = "DataInputEntityTree";
                    // A partial tree has no filter search: the filter button is disabled and an
                    // open result panel is closed.
                    if (!IsAllMember)
                    {
                        //不是从单位视图初始化，而是部分单位初始化
                        //屏蔽过滤查询
                        EntityTree.UserTreeMember.picFilterEnabled = false;
                        if (EntityTree.UserTreeMember.IsFilterResultVisible)
                        {
                            EntityTree.UserTreeMember.SetFilterResultPanel(false);
                        }
                    }
                    ShowGIFProc.Start(string.Empty, "正在加载数据，请稍候");
                    try
                    {
                        if (IsAllMember)
                            EntityTree.Init(TaskInfoMember.TaskId, TaskInfoMember.PeriodKeyData, TaskInfoMember.DataAreaCode);
                        else
                        {
                            //按部分单位初始化时，按输入数量判断生成树视图，默认是最多生成50个选中的
                            EntityTree.UserTreeMember.TreeControlBase.GenerateSize = 50;
                            EntityTree.Init(SelectedEntityKeyDatasMember);
                        }
                        // Replays the after-select logic for the node that is selected after the
                        // reload. When none is selected, the node is null and the handler returns
                        // at once.
                        UserTreeMember_TreeViewAfterSelect(this, new TreeViewEventArgs(CurrentSelectNode));
                    }
                    finally
                    {
                        ShowGIFProc.End();
                    }
                }
            }
        }

        /// <summary>
        /// The tooltip mirrors the button text so long titles can be read. Empty text leaves the
        /// previous tooltip in place.
        /// </summary>
        private void btnTaskSelect_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(btnTaskSelect.Text))
            {
                this.tipButtonText.SetToolTip(this.btnTaskSelect, this.btnTaskSelect.Text);
            }
        }

        /// <summary>
        /// Same tooltip mirroring for the unit button, whose text comes from SetEntitySelectButton.
        /// </summary>
        private void btnEntitySelect_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(btnEntitySelect.Text))
            {
                this.tipButtonText.SetToolTip(this.btnEntitySelect, this.btnEntitySelect.Text);
            }
        }
    }
}
