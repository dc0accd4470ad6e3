/*
 * Builds a list of chosen entities, as key and caption pairs, from an entity tree shown beside the
 * list. Each selection action first puts candidates into the staging dictionary AddedItemsMember.
 * AddItems then merges them into the ordered key list SelectedEntityKeyDatasMember and the
 * key-to-caption SelectedEntityKeyDatasHash, and LoadData shows one 50-item page of that list.
 * With UnUseCache set, actions call the bound model through Action("ModelNEntitySelect.…") and
 * then read the bound members. Otherwise they query CacheMgr.EntityCache directly. The Load
 * handler must run first, because InitProperty creates the collections that every handler uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CaltaFen.CommonControl;
using CaltaFen.CommonControl.Control.PageSelect;
using CaltaFen.CommonControl.DataEntity;
using CaltaFen.JavaLib;
using CaltaFen.Library.UIClient.TreeControlEx;
using CaltaFen.ROL.CS.Formula;
using CaltaFen.ROL.Client.Cache.UI;
using CaltaFen.ROL.Client.EntityTree;
using CaltaFen.ROL.Client.EntityTree.EntitySelectCtrl;
using CaltaFen.ROL.Client.EntityTree.Properties;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.UI.EntityTree.New;
using CaltaFen.ROL.UI.Window;
using CaltaFen.ROL.UI.Window.Core;
using CaltaFen.ROL.UI.Window.DataBind;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using com.miletra.text;
using TreeNodeDataItem = CaltaFen.ROL.UI.EntityTree.New.TreeNodeDataItem;

namespace CaltaFen.ROL.Client.EntityTree
{
    /// <summary>
    /// 实体选择窗口
    /// </summary>
    public partial class EntitySelect : UIControl
    {
        /// <summary>
        /// Page size shared by LoadData, RefreshPageSelect, IndexOfKeys and btnDeleteOnePage_Click.
        /// Page 3, for example, covers list indexes 100 to 149.
        /// </summary>
        public const int PerPageCount = 50;
        /// <summary>
        /// 查询月度版本时间
        /// </summary>
        public DateTime QueryVersionDate;

        /// <summary>
        /// Signature of PageSelectFocusEvent: true when the pager gains focus, false when it loses
        /// it.
        /// </summary>
        public delegate void PageSelectFocusHandler(bool isFocus);

        public event PageSelectFocusHandler PageSelectFocusEvent;
        /// <summary>
        /// Set to 1 by the name, report type, upload state and formula actions. AddItems reads it
        /// only while "从已选中挑选" is checked, and then resets it to 0, so any action that does not set
        /// it again merges as a plain union.
        /// </summary>
        private int SelectMode;
        /// <summary>
        /// 不使用缓存
        /// </summary>
        public bool UnUseCache = false;

        #region Property

        /// <summary>
        /// 实体资料视图ID
        /// </summary>
        public int EntityViewIdMember { get; set; }

        /// <summary>
        /// 任务ID
        /// </summary>
        public int TaskIdMember { get; set; }

        /// <summary>
        /// 期间
        /// </summary>
        public string PeriodStrMember { get; set; }

        /// <summary>
        /// 数据分区编码
        /// </summary>
        public string DataAreaCodeMember { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public string PeriodMember { get; set; }

        /// <summary>
        /// 时间列表
        /// </summary>
        public ListItems PeriodItemsMember { get; set; }

        /// <summary>
        /// 查找内容
        /// </summary>
        public string KeyWordsMember { get; set; }

        /// <summary>
        /// 实体总数
        /// </summary>
        public int AllEntityCountMember { get; set; }

        /// <summary>
        /// 是否从树节点中挑选
        /// </summary>
        public bool IsFromCurNode { get; set; }

        /// <summary>
        /// 当前树节点实体键值
        /// </summary>
        public string CurrentEntityKeyDataMember { get; set; }

        /// <summary>
        /// 所有选中的实体键值列表
        /// </summary>
        public List<string> SelectedEntityKeyDatasMember { get; set; }

        /// <summary>
        /// 关键字对应显示列
        /// </summary>
        public Dictionary<string, string> AddedItemsMember { get; set; }

        /// <summary>
        /// 是否全选标识
        /// </summary>
        public bool IsAllCheckedMember { get; set; }

        /// <summary>
        /// 公式
        /// </summary>
        public string FormulaStrMember { get; set; }

        /// <summary>
        /// 报表类型字段编码
        /// </summary>
        public string BBLXFieldCodeMember { get; set; }

        /// <summary>
        /// 提示
        /// </summary>
        public string AlertMessageMember { get; set; }


        /// <summary>
        /// 可用公式列表
        /// </summary>
        public List<FormulaItemInfo> FormulaListMember { get; set; }

        /// <summary>
        /// 从文件导入的数据列表
        /// </summary>
        public static List<string> EntityKeyDataFromFileMember { get; set; }

        /// <summary>
        /// 实体选择操作名称
        /// </summary>
        public string OperateName { get; set; }

        /// <summary>
        /// 已选数量
        /// </summary>
        public int CurrentSelectCount { get; set; }

        /// <summary>
        /// Created in the constructor and docked inside grpTree. Its UserTreeMember supplies the
        /// tree view, the filter list and the events this control handles.
        /// </summary>
        public EntityTree EntityTree { get; set; }

        /// <summary>
        /// Returns the tree view's selected node, or null when no node is selected. btnSelect_Click
        /// and the child buttons use it when filter mode is off.
        /// </summary>
        private TreeNode CurrentSelectNode
        {
            get
            {
                if (EntityTree.UserTreeMember.TreeControlBase.TreeViewControl.SelectedNode != null)
                {
                    return EntityTree.UserTreeMember.TreeControlBase.TreeViewControl.SelectedNode;
                }
                return null;
            }
        }

        /// <summary>
        /// 关键字对应显示列Hash
        /// </summary>
        public Dictionary<string, string> SelectedEntityKeyDatasHash { get; private set; }

        /// <summary>
        /// Write-only switch. Setting it true disables the report type and upload state buttons,
        /// and setting it false enables them again.
        /// </summary>
        public bool IsOtherEntitySelect
        {
            set
            {
                // 判是否把按钮置为不可用
                btnReportType.Enabled = !value;
                btnUploadState.Enabled = !value;
            }
        }

        #endregion Property


        /// <summary>
        /// 实体选择构造函数
        /// </summary>
        public EntitySelect()
        {
            // Must run before the next line, because providerEntitySelect and every child control
            // are created inside InitializeComponent.
            InitializeComponent();
            // After the model writes bound values back, this handler shows any AlertMessageMember
            // text.
            providerEntitySelect.OnSetted += new EventHandler<ProviderSourceEvent>(providerEntitySelect_OnSetted);

            // Layout of the group box is held while the tree is added. The finally block resumes
            // it without forcing an immediate layout pass, even if creating the tree throws.
            grpTree.SuspendLayout();

            try
            {
                EntityTree = new EntityTree();

                // A change of entity view resets the selection. A toggle of code display only
                // redraws the result list.
                EntityTree.EntityViewChangedEvent += EntityTree_EntityViewChangedEvent;
                EntityTree.EntityTreeShowCodeStateChangedEvent += EntityTree_EntityTreeShowCodeStateChangedEvent;

                // 附加项的位置不能改变，屏蔽其搜索面板
                EntityTree.UserTreeMember.SetSearchPanel(false);
                EntityTree.Dock = DockStyle.Fill;
                grpTree.Controls.Add(EntityTree);
                
                // Multi-extended selection lets btnSelect_Click and the child buttons act on
                // several filter results at once.
                EntityTree.UserTreeMember.FilterListSelectionMode = SelectionMode.MultiExtended;
                EntityTree.UserTreeMember.lstFilterResultDoubleClick += UserTreeMember_lstFilterResultDoubleClick;
                EntityTree.UserTreeMember.TreeViewNodeMouseDoubleClick += UserTreeMember_TreeViewNodeMouseDoubleClick;
                EntityTree.UserTreeMember.lstFilterResultClick += UserTreeMember_lstFilterResultClick;
                // Selecting a node turns filter mode off and records the node key. The key is then
                // used by the child buttons and by CheckFromCurNode.
                EntityTree.UserTreeMember.TreeViewAfterSelect += UserTreeMember_TreeViewAfterSelect;
            }
            finally
            {
                grpTree.ResumeLayout(false);
            }
        }

        /// <summary>
        /// The result list shows "key|caption" or only the caption depending on
        /// EntityTree.IsShowCode, so a toggle reloads the current page.
        /// </summary>
        private void EntityTree_EntityTreeShowCodeStateChangedEvent(object sender)
        {
            LoadData();
        }

        /// <summary>
        /// The id is stored before the action runs, so the model reads the new view.
        /// InitEntitySelectItem then rebuilds the combos and empties the current selection.
        /// </summary>
        private void EntityTree_EntityViewChangedEvent(int entityviewid)
        {
            EntityViewIdMember = entityviewid;
            Action("ModelNEntitySelect.EntityViewChanged");

            InitEntitySelectItem();

        }

        /// <summary>
        /// 模型服务端执行异常时弹出提示
        /// </summary>
        void providerEntitySelect_OnSetted(object sender, ProviderSourceEvent e)
        {
            // The message is cleared after it is shown, so the next write-back does not show the
            // same text again.
            if (!string.IsNullOrEmpty(AlertMessageMember))
            {
                CommonMsgDlg.MsgDlg(AlertMessageMember);
                AlertMessageMember = "";
            }
        }

        /// <summary>
        /// Clicking a tree node leaves filter mode, so the buttons act on this node instead of the
        /// filter list. The node's Name serves as the entity key.
        /// </summary>
        void UserTreeMember_TreeViewAfterSelect(object sender, TreeViewEventArgs e)
        {
            EntityTree.IsFilter = false;
            EntityTree.CurrentNodeMember = e.Node.Text;
            CurrentEntityKeyDataMember = e.Node.Name;
        }

        /// <summary>
        /// Clicking in the filter result list switches the buttons to work on the filter selection.
        /// </summary>
        private void UserTreeMember_lstFilterResultClick(ListBox.SelectedObjectCollection items)
        {
            EntityTree.IsFilter = true;
        }

        /// <summary>
        /// Staging is cleared first, so the single Add cannot meet an existing key. The item then
        /// goes through the normal merge-and-show path.
        /// </summary>
        private void UserTreeMember_lstFilterResultDoubleClick(CaltaFen.Library.UIClient.TreeControlEx.TreeNodeDataItem item)
        {
            ClearAddedItems();
            AddedItemsMember.Add(item.EntityKeyData, item.RowCaption);
            AddItems();
            LoadData();
        }

        /// <summary>
        /// 更新按钮状态
        /// </summary>
        private void UpdateBtnState()
        {

            // Setting selection flags needs at least one selected entity.
            btnSetSearchFlag.Enabled = CurrentSelectCount > 0;
        }

        /// <summary>
        /// 设置Label文字
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        private string SetLabelText(int count)
        {
            // For example, 12 gives "共12项".
            return "共" + count + "项";
        }

        /// <summary>
        /// 提交按钮操作
        /// </summary>
        public void Submit()
        {
            // An empty selection and a selection equal to the total both count as "all". With a
            // total of 80, a count of 0 or 80 sets the flag true, while 40 leaves it false. The
            // flag is set before the submit action runs, so the model reads it.
            IsAllCheckedMember = false;
            if (CurrentSelectCount == 0 || CurrentSelectCount == AllEntityCountMember)
            {
                IsAllCheckedMember = true;
            }
            Action("ModelNEntitySelect.OnSubmit");
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void Reload()
        {
            // Runs the full load path again: cache check, tree init, the OnLoad action and a
            // selection reset.
            EntitySelect_Load(this, new EventArgs());
        }

        /// <summary>
        /// 选择界面加载
        /// </summary>
        private void EntitySelect_Load(object sender, EventArgs e)
        {
            //树加载
            ShowGIFProc.Start("", "正在加载实体选择窗口，请稍候");
            // Both the try and the finally run under the wait indicator. The finally makes sure
            // the indicator ends and the parent form is reactivated even if loading throws.
            try
            {
                // When only a task is known, the view id is looked up from the period cache for
                // that task.
                if (EntityViewIdMember == 0 && TaskIdMember != 0)
                {
                    EntityViewIdMember = CacheMgr.PeriodCache.GetEntityViewIdOfEntity(TaskIdMember);
                }
                //resetEntityCache if entityview is not the same
                if (CacheMgr.EntityCache.CurEntityViewId != EntityViewIdMember)
                {
                    // The shared entity cache is rebuilt only when it holds a different view.
                    // Later cache queries therefore answer for EntityViewIdMember.
                    CacheMgr.EntityCache.Reset(EntityViewIdMember, TaskIdMember, PeriodStrMember, DataAreaCodeMember, TableDefine.DateVersionForAll, false);
                }
                // Must come before InitEntitySelectItem, which reads SelectedEntityKeyDatasMember
                // and AddedItemsMember without null checks.
                InitProperty();
                // The checkbox starts checked, so by default searches are limited to the current
                // node's subtree.
                IsFromCurNode = chkFromCurNode.Checked;
                EntityTree.ModelNameBaseMember = "EntitySelect";
                EntityTree.EntityViewIdMember = EntityViewIdMember.ToString();
                // The period used by the model starts as the task period. btnFormulaSubmit_Click
                // may later replace it from the period combo.
                PeriodMember = PeriodStrMember;
                // Without the cache, the tree is initialised with an extra true argument.
                if (UnUseCache)
                    EntityTree.Init(TaskIdMember, PeriodStrMember, DataAreaCodeMember, true);
                else
                    EntityTree.Init(TaskIdMember, PeriodStrMember, DataAreaCodeMember);
                //公式下拉框加载
                Action("ModelNEntitySelect.OnLoad");
                // Runs after the OnLoad action, so the combos and the count label show whatever
                // the members hold once that action returns.
                InitEntitySelectItem();
            }
            finally
            {
                if (ParentForm != null) ParentForm.Activate();
                ShowGIFProc.End();
            }
        }

        /// <summary>
        /// 初始化实体选择界面
        /// 公式 更换实体资料视图
        /// </summary>
        private void InitEntitySelectItem()
        {
            // Rebuilds the formula and period combos, then resets the selection. This is shared by
            // the first load and by entity view changes.
            ReloadFormulaList();
            //期间下拉框加载
            InitPeriodItems();

            // The left label shows the total entity count, not the number of tree nodes drawn.
            lblTreeNodeCount.Text = SetLabelText(AllEntityCountMember);
            CurrentSelectCount = 0;
            // A non-empty selection is discarded. Items still staged in AddedItemsMember are
            // merged back in as the new selection. The list is then reset to page 1 and redrawn.
            if (SelectedEntityKeyDatasMember.Count > 0)
            {
                SelectedEntityKeyDatasMember.Clear();
                if (SelectedEntityKeyDatasHash == null)
                {
                    SelectedEntityKeyDatasHash = new Dictionary<string, string>();
                }
                SelectedEntityKeyDatasHash.Clear();
                if (AddedItemsMember.Count > 0)
                {
                    AddItems();
                }
                // Set before LoadData. RefreshPageSelect inside LoadData moves the index back to 0
                // if nothing was re-added.
                pageSelect.PageIndex = 1;
                CurrentSelectCount = SelectedEntityKeyDatasMember.Count;
                LoadData();
            }
            else
            {
                if (SelectedEntityKeyDatasHash == null)
                {
                    SelectedEntityKeyDatasHash = new Dictionary<string, string>();
                }
                SelectedEntityKeyDatasHash.Clear();
                // With nothing selected, only the hash and the visible list need clearing. The
                // pager is refreshed right after.
                lstSelectResult.Items.Clear();
            }
            // Recomputes the page count and the "已选N项" text for the new count.
            RefreshPageSelect();

            //选中0项设置检验标识不可用。
            if (CurrentSelectCount == 0)
            {
                // Setting flags has no meaning with an empty selection.
                btnSetSearchFlag.Enabled = false;
            }
        }

        /// <summary>
        /// 创建
        /// </summary>
        private void InitProperty()
        {
            // Each collection is created only when null, so a reload keeps the existing instances
            // and anything the model bound into them.
            if (SelectedEntityKeyDatasHash == null)
            {
                SelectedEntityKeyDatasHash = new Dictionary<string, string>();
            }
            if (AddedItemsMember == null)
            {
                AddedItemsMember = new Dictionary<string, string>();
            }
            if (SelectedEntityKeyDatasMember == null)
            {
                SelectedEntityKeyDatasMember = new List<string>();
            }
        }

        /// <summary>
        /// 期间下拉框加载
        /// </summary>
        private void InitPeriodItems()
        {
            // BeginUpdate and EndUpdate stop the combo from repainting for each added item. The
            // finally block still runs on the early returns below.
            cmbPeriod.BeginUpdate();
            try
            {
                cmbPeriod.Items.Clear();
                // With no period data the combo is left empty. btnFormulaSubmit_Click then keeps
                // the current PeriodMember.
                if (PeriodItemsMember == null)
                {
                    return;
                }
                if (PeriodItemsMember.Items.Count == 0)
                {
                    return;
                }
                // The combo order follows PeriodItemsMember.Items. btnFormulaSubmit_Click maps the
                // combo index back to PeriodItemsMember.KeyData, so the two lists must line up.
                foreach (string item in PeriodItemsMember.Items)
                {
                    cmbPeriod.Items.Add(item);
                }
                // With no preselected period, the first entry is chosen.
                if (PeriodItemsMember.SelectedIndex == -1)
                {
                    cmbPeriod.SelectedIndex = 0;
                }
                else
                {
                    cmbPeriod.SelectedIndex = PeriodItemsMember.SelectedIndex;
                }
            }
            finally
            {
                cmbPeriod.EndUpdate();
            }
        }

        /// <summary>
        /// Rebuilds the combo from FormulaListMember and then shows FormulaStrMember as text. A
        /// typed formula therefore stays visible even when it is not in the list. Entries added by
        /// btnFormulaSelect_Click are dropped on each rebuild.
        /// </summary>
        private void ReloadFormulaList()
        {

            cmbFormula.BeginUpdate();
            try
            {
                cmbFormula.Items.Clear();
                // The selection is reset before the text is set, so the text below is not
                // overwritten by a selected item.
                cmbFormula.SelectedIndex = -1;
                if (FormulaListMember != null && FormulaListMember.Count > 0)
                {
                    for (int i = 0; i < FormulaListMember.Count; i++)
                    {
                        FormulaItemInfo info = FormulaListMember.ElementAt(i);
                        cmbFormula.Items.Add(info);
                    }
                }
                cmbFormula.Text = FormulaStrMember;
            }
            finally
            {
                cmbFormula.EndUpdate();
            }
        }

        #region 按钮操作

        private void picSearch_MouseEnter(object sender, EventArgs e)
        {
            // Each hover pair swaps the _02 image in on enter and restores the _01 image on leave.
            picSearch.Image = Resources.l_search_02;
        }

        private void picSearch_MouseLeave(object sender, EventArgs e)
        {
            picSearch.Image = Resources.l_search_01;
        }

        private void picNext_MouseEnter(object sender, EventArgs e)
        {
            picNext.Image = Resources.l_paixu_02;
        }

        private void picNext_MouseLeave(object sender, EventArgs e)
        {
            picNext.Image = Resources.l_paixu_01;
        }

        private void picFilter_MouseEnter(object sender, EventArgs e)
        {
            picFilter.Image = Resources.l_guolv_02;
        }

        private void picFilter_MouseLeave(object sender, EventArgs e)
        {
            picFilter.Image = Resources.l_guolv_01;
        }

        private void picSearch_Click(object sender, EventArgs e)
        {
            // Searches inside the tree control. This does not change the selected entity list.
            EntityTree.UserTreeMember.SearchEntityTree(txtSearchString.Text);
        }

        private void picNext_Click(object sender, EventArgs e)
        {

            // Moves to the next match of the last tree search.
            EntityTree.UserTreeMember.SearchNextNode();
        }

        private void picFilter_Click(object sender, EventArgs e)
        {
            // Filters the tree by the same search text. The result fills the filter list that
            // btnSelect_Click and the child buttons use while filter mode is on.
            EntityTree.UserTreeMember.FilterEntityTree(txtSearchString.Text, 1);
        }

        /// <summary>
        /// Refreshes the pager first, so PageIndex is valid for the current count. Page 0 means
        /// nothing is selected. With 120 keys on page 3, startIndex is 100 and the loop stops at
        /// index 119, showing 20 items.
        /// </summary>
        private void LoadData()
        {
            RefreshPageSelect();
            lstSelectResult.BeginUpdate();
            try
            {
                lstSelectResult.Items.Clear();
                if (pageSelect.PageIndex == 0)
                {
                    return;
                }
                int startIndex = (pageSelect.PageIndex - 1) * PerPageCount;
                for (int i = startIndex; i < (PerPageCount + startIndex) && i < SelectedEntityKeyDatasMember.Count; i++)
                {
                    string key = SelectedEntityKeyDatasMember.ElementAt(i);
                    // Every key in the list must also be in the hash. AddItems, DeleteKeys and the
                    // clear paths always change both together.
                    string value = SelectedEntityKeyDatasHash[key];
                    if (EntityTree.IsShowCode)
                    {
                        // The ListBoxItem is named by the key. IndexOfKeys matches on that name
                        // when deleting.
                        lstSelectResult.Items.Add(new ListBoxItem(key, string.Format("{0}|{1}", key, value)));
                    }
                    else
                    {
                        lstSelectResult.Items.Add(new ListBoxItem(key, value));
                    }
                }
            }
            finally
            {
                lstSelectResult.EndUpdate();
            }
        }

        /// <summary>
        /// 刷新翻页组件
        /// </summary>
        private void RefreshPageSelect()
        {
            // PageCount is the count divided by 50, rounded up. For example, 120 gives 3, 100
            // gives 2 and 0 gives 0. A page index beyond the last page, for instance after a
            // deletion, is pulled back to the last page.
            if (CurrentSelectCount == 0)
            {
                pageSelect.PageIndex = 0;
            }
            if (CurrentSelectCount > 0 && pageSelect.PageIndex == 0)
            {
                pageSelect.PageIndex = 1;
            }
            string countAction = "已选" + CurrentSelectCount + "项";
            if (CurrentSelectCount % PerPageCount == 0)
            {
                pageSelect.PageCount = CurrentSelectCount / PerPageCount;
            }
            else
            {
                pageSelect.PageCount = CurrentSelectCount / PerPageCount + 1;
            }
            if (pageSelect.PageIndex > pageSelect.PageCount && pageSelect.PageCount > 0)
            {
                pageSelect.PageIndex = pageSelect.PageCount;
            }

            // The pager displays "已选N项" as its total text. CheckPageState is then called with the
            // new index and count.
            pageSelect.SetTotalCount(countAction);
            pageSelect.CheckPageState();
        }

        /// <summary>
        /// 删除选中项
        /// </summary>
        private void DeleteItemFromList(ListBoxItem list)
        {
            // The index is found by scanning from the first key of the current page. The flag "all
            // selected" no longer holds after any removal.
            DeleteKeys(IndexOfKeys(list, pageSelect.PageIndex), 1);
            IsAllCheckedMember = false;
            UpdateBtnState();
        }

        /// <summary>
        /// 获取当前选中项的位序
        /// </summary>
        private int IndexOfKeys(ListBoxItem list, int pageIndex)
        {
            // Page 0 scans from index 0. Page 2, for example, scans from index 50. The first key
            // equal to the item's Name wins, and -1 is returned when none matches.
            int startIndex = 0;

            // 根据所在页号确定其起始下表
            if (pageIndex != 0)
            {
                startIndex = (pageIndex - 1) * PerPageCount;
            }
            for (int i = startIndex; i < SelectedEntityKeyDatasMember.Count; i++)
            {
                string key = SelectedEntityKeyDatasMember.ElementAt(i);
                if (key.Equals(list.Name))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 删除指定开始位置和个数的已选列表中的项
        /// </summary>
        /// <param name="index">开始删除项的下标</param>
        /// <param name="count">删除项的个数</param>
        private void DeleteKeys(int index, int count)
        {
            // A start index past the end removes nothing. The count is then clipped to what
            // remains. For example, with 120 keys, DeleteKeys(100, 50) removes 20.
            if (index + 1 > SelectedEntityKeyDatasMember.Count)
            {
                return;
            }
            count = Math.Min(count, SelectedEntityKeyDatasMember.Count - index);
            // The keys are copied out before RemoveRange, so their hash entries can be removed
            // afterwards.
            List<string> keys = SelectedEntityKeyDatasMember.GetRange(index, count);
            SelectedEntityKeyDatasMember.RemoveRange(index, count);
            for (int i = 0; i < keys.Count; i++)
            {
                SelectedEntityKeyDatasHash.Remove(keys.ElementAt(i));
            }
            // The count is recomputed from the list rather than decremented, so it stays exact
            // when fewer items than requested are removed.
            CurrentSelectCount = SelectedEntityKeyDatasMember.Count;
            UpdateBtnState();
        }

        /// <summary>
        /// 选择
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // In filter mode, every highlighted filter result is staged. Otherwise the selected
            // tree node's Tag is staged. AddItems and LoadData run even when nothing was staged.
            AddedItemsMember.Clear();
            if (this.EntityTree.IsFilter && EntityTree.UserTreeMember.FilterSelectedItems.Count > 0)
            {
                foreach (object obj in this.EntityTree.UserTreeMember.FilterSelectedItems)
                {
                    CaltaFen.Library.UIClient.TreeControlEx.TreeNodeDataItem item = (CaltaFen.Library.UIClient.TreeControlEx.TreeNodeDataItem)obj;
                    if (item != null)
                        AddedItemsMember.Add(item.EntityKeyData, item.RowCaption);
                }
            }
            else if (CurrentSelectNode != null)
            {
                CaltaFen.Library.UIClient.TreeControlEx.TreeNodeDataItem item = (CaltaFen.Library.UIClient.TreeControlEx.TreeNodeDataItem)CurrentSelectNode.Tag;
                if (item != null)
                {
                    AddedItemsMember.Add(item.EntityKeyData, item.RowCaption);
                }
            }
            AddItems();
            LoadData();
        }

        /// <summary>
        /// 直接下级
        /// </summary>
        private void btnDirectChild_Click(object sender, EventArgs e)
        {
            // Staging is cleared once, not per iteration. With several filter results, the
            // children found so far accumulate, and each pass re-merges them. The hash check in
            // AddItems skips keys that are already selected.
            ClearAddedItems();
            ShowGIFProc.Start("", "正在加载数据，请稍候");
            try
            {
                if (this.EntityTree.IsFilter && EntityTree.UserTreeMember.FilterSelectedItems.Count > 0)
                {
                    //直接下级操作，只能是在查询出的定位树节点操作，而多选状态下多个定位树节点没有意义，执行只会出现第一个节点的直接下级，这里我将循环一下。
                    foreach (object obj in EntityTree.UserTreeMember.FilterSelectedItems)
                    {

                        CaltaFen.Library.UIClient.TreeControlEx.TreeNodeDataItem item = (CaltaFen.Library.UIClient.TreeControlEx.TreeNodeDataItem)obj;
                        if (item != null)
                        {
                            // CurrentEntityKeyDataMember is set before either branch. The model
                            // action reads it through its binding, and the cache query uses it
                            // directly.
                            CurrentEntityKeyDataMember = item.EntityKeyData;
                            if (UnUseCache)
                                Action("ModelNEntitySelect.DirectChild");
                            else
                            {
                                List<TreeNodeDataItem> addedEntiyItems = CacheMgr.EntityCache.GetChildItems(CurrentEntityKeyDataMember);
                                GetAddItemsByCache(addedEntiyItems);
                            }
                            if (AddedItemsMember.Count > 0)
                            {
                                AddItems();
                                LoadData();
                            }
                        }
                    }
                }
                else
                {
                    if (CurrentSelectNode != null)
                    {
                        // A tree node's Name is its entity key, as in
                        // UserTreeMember_TreeViewAfterSelect.
                        CurrentEntityKeyDataMember = CurrentSelectNode.Name;
                        if (UnUseCache)
                            Action("ModelNEntitySelect.DirectChild");
                        else
                        {
                            List<TreeNodeDataItem> addedEntiyItems = CacheMgr.EntityCache.GetChildItems(CurrentEntityKeyDataMember);
                            GetAddItemsByCache(addedEntiyItems);
                        }
                        if (AddedItemsMember.Count > 0)
                        {
                            AddItems();
                            LoadData();
                        }
                    }
                }
            }
            finally
            {
                if (ParentForm != null) ParentForm.Activate();
                ShowGIFProc.End();
            }
        }

        /// <summary>
        /// 选择
        /// </summary>
        private void AddItems()
        {
            //复制一份历史哈希表用于判断是否为原选中实体
            Dictionary<string, string> tempHash = new Dictionary<string, string>(SelectedEntityKeyDatasHash);

            // The snapshot is taken before the optional clearing, so the "from selected" filter
            // can still see the old selection. Example with a previous selection of {A,B,C} and
            // staged {B,D}: checkbox off gives {A,B,C,D}; checkbox on with SelectMode 1 gives {B};
            // checkbox on with SelectMode 0 gives {B,D}.
            if (chkSelectFromSelected.Checked)
            {
                SelectedEntityKeyDatasMember.Clear();
                SelectedEntityKeyDatasHash.Clear();
            }
            foreach (KeyValuePair<string, string> item in AddedItemsMember)
            {
                //若执行"从已选中挑选"
                if (SelectMode == 1 && chkSelectFromSelected.Checked)
                {
                    // 添加原有选中
                    if (tempHash.ContainsKey(item.Key))
                    {
                        // The key was removed from the hash by the clearing above, so Add cannot
                        // find a duplicate here.
                        SelectedEntityKeyDatasHash.Add(item.Key, item.Value);
                        SelectedEntityKeyDatasMember.Add(item.Key);
                    }
                }
                else if (!SelectedEntityKeyDatasHash.ContainsKey(item.Key))
                {
                    //Hash表中若不存在才进行添加
                    SelectedEntityKeyDatasHash.Add(item.Key, item.Value);
                    // The key is appended at the end of the list, so entities appear in the order
                    // they were added.
                    SelectedEntityKeyDatasMember.Add(item.Key);
                }
            }
            CurrentSelectCount = SelectedEntityKeyDatasMember.Count;
            UpdateBtnState();
            // The flag is true only when the selection covers the whole entity count.
            IsAllCheckedMember = CurrentSelectCount == AllEntityCountMember;
            // Resetting SelectMode makes the next action merge as a union unless that action sets
            // the mode again.
            SelectMode = 0;
        }

        /// <summary>
        /// 所有下级
        /// </summary>
        private void btnAllChild_Click(object sender, EventArgs e)
        {
            ClearAddedItems();
            ShowGIFProc.Start("", "正在加载数据，请稍候");
            try
            {
                if (this.EntityTree.IsFilter && EntityTree.UserTreeMember.FilterSelectedItems.Count > 0)
                {
                    //所有下级操作，只能是在查询出的定位树节点操作，而多选状态下多个定位树节点没有意义，执行只会出现第一个节点的所有下级，这里我将循环一下。
                    foreach (object obj in EntityTree.UserTreeMember.FilterSelectedItems)
                    {
                        CaltaFen.Library.UIClient.TreeControlEx.TreeNodeDataItem item = (CaltaFen.Library.UIClient.TreeControlEx.TreeNodeDataItem)obj;
                        if (item != null)
                        {
                            CurrentEntityKeyDataMember = item.EntityKeyData;
                            if (UnUseCache)
                                Action("ModelNEntitySelect.AllChild");
                            else
                            {
                                // Same flow as btnDirectChild_Click, but it asks the cache for all
                                // descendants instead of direct children.
                                List<TreeNodeDataItem> addedEntiyItems = CacheMgr.EntityCache.GetAllChildItems(CurrentEntityKeyDataMember);
                                GetAddItemsByCache(addedEntiyItems);
                            }
                            if (AddedItemsMember.Count > 0)
                            {
                                AddItems();
                                LoadData();
                            }
                        }
                    }
                }
                else
                {
                    if (CurrentSelectNode != null)
                    {
                        CurrentEntityKeyDataMember = CurrentSelectNode.Name;
                        if (UnUseCache)
                            Action("ModelNEntitySelect.AllChild");
                        else
                        {
                            List<TreeNodeDataItem> addedEntiyItems = CacheMgr.EntityCache.GetAllChildItems(CurrentEntityKeyDataMember);
                            GetAddItemsByCache(addedEntiyItems);
                        }
                        if (AddedItemsMember.Count > 0)
                        {
                            AddItems();
                            LoadData();
                        }
                    }
                }
            }
            finally
            {
                if (ParentForm != null) ParentForm.Activate();
                ShowGIFProc.End();
            }
        }

        /// <summary>
        /// 通过缓存查询并组织Items
        /// </summary>
        /// <param name="addedEntiyItems"></param>
        private void GetAddItemsByCache(List<TreeNodeDataItem> addedEntiyItems)
        {
            // Keys already staged are skipped, so looping over several nodes or search words never
            // calls Dictionary.Add twice with the same key.
            foreach (TreeNodeDataItem item in addedEntiyItems)
            {
                if (!AddedItemsMember.ContainsKey(item.EntityKeyData))
                {
                    AddedItemsMember.Add(item.EntityKeyData, item.RowCaption);
                }
            }
        }

        /// <summary>
        /// 全部选择
        /// </summary>
        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            ClearAddedItems();
            ShowGIFProc.Start("", "正在加载数据，请稍候");
            try
            {
                if (UnUseCache)
                    Action("ModelNEntitySelect.AllSelect");
                else
                {
                    // Calls the cache's formula query with a null formula. The result goes through
                    // the same staging and merge path as the other actions.
                    List<TreeNodeDataItem> addedEntiyItems = CacheMgr.EntityCache.QueryItemByFormula(null);
                    GetAddItemsByCache(addedEntiyItems);
                }
                if (AddedItemsMember.Count > 0)
                {
                    AddItems();
                    LoadData();
                }
            }
            finally
            {
                if (ParentForm != null) ParentForm.Activate();
                ShowGIFProc.End();
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is highlighted. Each highlighted entry is removed
            // from the backing list and hash, and the list box is redrawn only once, after the
            // loop.
            if (lstSelectResult.SelectedIndex != -1)
            {
                foreach (object list in lstSelectResult.SelectedItems)
                {
                    DeleteItemFromList((ListBoxItem)list);
                }
                LoadData();
            }
        }


        /// <summary>
        /// 全部删除
        /// </summary>
        private void btnAllDelete_Click(object sender, EventArgs e)
        {
            // Clears the view, the list and the hash together. RefreshPageSelect then sets the
            // page to 0 and the count text to zero.
            lstSelectResult.Items.Clear();
            CurrentSelectCount = 0;
            UpdateBtnState();
            IsAllCheckedMember = false;
            SelectedEntityKeyDatasMember.Clear();
            SelectedEntityKeyDatasHash.Clear();
            RefreshPageSelect();
        }

        /// <summary>
        /// 按名称查找
        /// </summary>
        private void btnSearchByName_Click(object sender, EventArgs e)
        {
            ClearAddedItems();
            // Nothing is queried unless the dialog returns OK.
            EntitySelectByName entityselectbyname = new EntitySelectByName();
            if (DialogResult.OK == OpenModalForm(entityselectbyname, "按名称查找", FormBorderStyle.FixedSingle))
            {
                ShowGIFProc.Start("", "正在加载数据，请稍候");
                try
                {
                    KeyWordsMember = entityselectbyname.SearchString;
                    //按空格连接的字符进行查找
                    string[] datasArrary = KeyWordsMember.Split(' ');
                    foreach (string data in datasArrary)
                    {
                        // SelectMode is set again for every word, because AddItems resets it to 0
                        // after each merge.
                        SelectMode = 1;
                        KeyWordsMember = data;
                        if (UnUseCache)
                            Action("ModelNEntitySelect.SearchByName");
                        else
                        {
                            List<TreeNodeDataItem> addedEntiyItems = CacheMgr.EntityCache.QueryItemByFilter(KeyWordsMember);
                            //是否按树节点挑选
                            if (!string.IsNullOrEmpty(this.CurrentEntityKeyDataMember) && this.IsFromCurNode)
                            {
                                addedEntiyItems = this.CheckFromCurNode(addedEntiyItems);
                            }
                            GetAddItemsByCache(addedEntiyItems);
                        }
                        if (AddedItemsMember.Count > 0)
                        {
                            AddItems();
                            LoadData();
                        }
                    }
                }
                finally
                {
                    if (ParentForm != null) ParentForm.Activate();
                    ShowGIFProc.End();
                }
            }
        }

        /// <summary>
        /// 从文件导入
        /// </summary>
        private void btnImportFromFile_Click(object sender, EventArgs e)
        {
            ClearAddedItems();
            // The property is static, so all instances of this control share the imported list.
            EntityKeyDataFromFileMember = new List<string>();
            //选择文件导入
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                ShowGIFProc.Start("", "正在加载数据，请稍候");
                try
                {
                    FileType fileType = FileType.None;
                    //判断导入文件格式取值
                    if (ofd.FileName.Length > 3)
                    {
                        string fileName = ofd.FileName.Substring(ofd.FileName.Length - 3);
                        if (fileName == "txt")
                        {
                            fileType = FileType.Txt;
                        }
                        else if (fileName == "xls")
                        {
                            fileType = FileType.Excel;
                        }
                    }
                    //若导入文件格式不正确
                    if (fileType == FileType.None)
                    {
                        CommonMsgDlg.MsgDlg("对不起，文件格式不正确。请选择.txt或.xls文件。");
                        // Returning inside the try still runs the finally block, so the wait
                        // indicator started above is closed.
                        return;
                    }
                    EntityKeyDataFromFileMember.Clear();
                    //若导入文件格式为txt
                    if (fileType == FileType.Txt)
                    {
                        EntityKeyDataFromFileMember = LoadFromTxt(ofd.OpenFile());
                    }
                    //若导入文件格式为Excel
                    else if (fileType == FileType.Excel)
                    {
                        EntityKeyDataFromFileMember = LoadFromExcel(ofd.OpenFile());
                    }
                    if (UnUseCache)
                        Action("ModelNEntitySelect.ImportFromFile");
                    else
                    {
                        // The imported keys are looked up in the cache. Only entities found there
                        // are staged, with their captions.
                        List<TreeNodeDataItem> addedEntiyItems = CacheMgr.EntityCache.QueryItemsByEntityKeys(EntityKeyDataFromFileMember.ToArray());
                        GetAddItemsByCache(addedEntiyItems);
                    }
                    if (AddedItemsMember.Count > 0)
                    {
                        AddItems();
                        LoadData();
                    }
                }
                finally
                {
                    if (ParentForm != null) ParentForm.Activate();
                    ShowGIFProc.End();
                }
            }
        }

        /// <summary>
        /// 清空List
        /// </summary>
        private void ClearAddedItems()
        {
            AddedItemsMember.Clear();
        }

        /// <summary>
        /// Filled by ImportDataItemLoaded while GridTextLoader runs, and replaced at the start of
        /// each import.
        /// </summary>
        List<string> _Datas = new List<string>();
        /// <summary>
        /// 从Txt文件导入
        /// </summary>
        /// <param name="dataStream">文件流</param>
        /// <returns>导入数据</returns>
        private List<string> LoadFromTxt(Stream dataStream)
        {
            _Datas = new List<string>();
            char delimiter = '\t';
            char quotationMark = '"';
            string rowSeperator = "\n\r";
            // Tab-separated values with double-quote quoting. The callback below collects each
            // parsed cell.
            GridTextLoader loader = new GridTextLoader(delimiter, quotationMark, rowSeperator);
            //添加取值事件
            loader.OnDataItemLoaded += new DataItemLoadedEvent(ImportDataItemLoaded);
            // Encoding.Default reads the file in the system's ANSI code page, not as UTF-8.
            loader.loadData(new StreamReader(dataStream, Encoding.Default));
            return _Datas;
        }


        /// <summary>
        /// txt格式导入，取第一列实体键值
        /// </summary>
        private void ImportDataItemLoaded(object sender, int colnum, int rownum, string dataitem)
        {
            // Only the first column is kept. Its values are taken as entity keys.
            if(colnum == 0)
            {
                _Datas.Add(dataitem);
            }
        }

        /// <summary>
        /// Excel文件导入
        /// </summary>
        /// <param name="dataStream">数据流</param>
        /// <returns>导入数据</returns>
        private List<string> LoadFromExcel(Stream dataStream)
        {
            _Datas = new List<string>();
            // HSSFWorkbook reads the binary .xls format, so only that format is handled here. Only
            // the first sheet is read.
            HSSFWorkbook workBook = new HSSFWorkbook(dataStream);
            ISheet sheet = workBook.GetSheetAt(0);
            System.Collections.IEnumerator rows = sheet.GetRowEnumerator();
            while (rows.MoveNext())
            {
                HSSFRow row = (HSSFRow)rows.Current;
                ICell cell = row.GetCell(0);
                if (cell == null)
                {
                    continue;
                }
                // Only the first cell of each row is read. Text is trimmed, and numbers go through
                // double.ToString, so 1001 becomes "1001". Other cell types and missing cells are
                // skipped.
                switch (cell.CellType)
                {
                    case CellType.String:
                        _Datas.Add(cell.StringCellValue.Trim());
                        break;
                    case CellType.Numeric:
                        _Datas.Add(cell.NumericCellValue.ToString());
                        break;
                }
            }
            return _Datas;
        }

        private void lstSelectResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // SelectedItem is the first highlighted entry, so a double click removes one item.
            if (lstSelectResult.SelectedIndex != -1)
            {
                //取消选中选中项
                DeleteItemFromList((ListBoxItem)lstSelectResult.SelectedItem);
                LoadData();
            }

        }

        void UserTreeMember_TreeViewNodeMouseDoubleClick(TreeNode node)
        {
            // Double-clicking a tree node replaces the staging with that node. A node without a
            // Tag stages nothing, but the merge and redraw still run.
            ClearAddedItems();
            //空判断。
            CaltaFen.Library.UIClient.TreeControlEx.TreeNodeDataItem item = (CaltaFen.Library.UIClient.TreeControlEx.TreeNodeDataItem)node.Tag;
            if (item != null)
            {
                AddedItemsMember.Add(item.EntityKeyData, item.RowCaption);
            }
            AddItems();
            LoadData();
        }

        /// <summary>
        /// 按报表类型
        /// </summary>
        private void btnReportType_Click(object sender, EventArgs e)
        {
            ClearAddedItems();
            EntitySelect_BBLX EntitySelect_BBLXm = new EntitySelect_BBLX();
            EntitySelect_BBLXm.EntityViewId = EntityViewIdMember;
            // If the dialog cannot initialise, the action stops before showing it.
            if (!EntitySelect_BBLXm.InitForm())
            {
                return;
            }
            if (DialogResult.OK == OpenModalForm(EntitySelect_BBLXm, "选择报表类型", FormBorderStyle.FixedSingle))
            {
                ShowGIFProc.Start("", "正在加载数据，请稍候");
                try
                {
                    SelectMode = 1;
                    if (!UnUseCache)
                    {
                        if (EntitySelect_BBLXm.SelectKeysMember.Count > 0)
                        {
                            string formula = string.Empty;
                            for (int i = 0; i < EntitySelect_BBLXm.SelectKeysMember.Count; i++)
                            {
                                if (i > 0)
                                {
                                    formula += " OR ";
                                }
                                // One equality test is built per chosen report type, joined with
                                // OR. With table T, code C and keys K1 and K2, the formula is
                                // T[C]="K1" OR T[C]="K2".
                                formula += string.Format("{0}[{1}]=\"{2}\"", EntitySelect_BBLXm.TableName, EntitySelect_BBLXm.BBLXCode, EntitySelect_BBLXm.SelectKeysMember.ElementAt(i));
                            }
                            List<TreeNodeDataItem> addedEntiyItems = CacheMgr.EntityCache.QueryItemByFormula(formula);
                            if (!string.IsNullOrEmpty(this.CurrentEntityKeyDataMember) && this.IsFromCurNode)
                            {
                                addedEntiyItems = this.CheckFromCurNode(addedEntiyItems);
                            }
                            GetAddItemsByCache(addedEntiyItems);
                        }
                    }
                    // With UnUseCache no query runs in this handler, and whatever AddedItemsMember
                    // holds after the dialog is merged.
                    if (AddedItemsMember.Count > 0)
                    {
                        AddItems();
                        LoadData();
                    }
                }
                finally
                {
                    if (ParentForm != null) ParentForm.Activate();
                    ShowGIFProc.End();
                }
            }
        }

        /// <summary>
        /// 设选择标志
        /// </summary>
        private void btnSetSearchFlag_Click(object sender, EventArgs e)
        {
            EntitySelect_Flag entityselectflag = new EntitySelect_Flag();
            entityselectflag.EntityViewIdMember = EntityViewIdMember;
            entityselectflag.ModeMember = 1;
            // The array is filled from the first CurrentSelectCount keys, which equals the whole
            // list. This dialog gets mode 1, while btnSelectByFlag_Click uses mode 0. The dialog
            // result is not used.
            entityselectflag.EntityKeysMember = new string[CurrentSelectCount];
            for (int i = 0; i < CurrentSelectCount; i++)
            {
                entityselectflag.EntityKeysMember[i] = SelectedEntityKeyDatasMember[i];
            }
            OpenModalForm(entityselectflag, "设置标志位", FormBorderStyle.FixedSingle);
        }

        /// <summary>
        /// 按选择标志
        /// </summary>
        private void btnSelectByFlag_Click(object sender, EventArgs e)
        {
            ClearAddedItems();
            EntitySelect_Flag entityselectflag = new EntitySelect_Flag();
            entityselectflag.EntityViewIdMember = EntityViewIdMember;
            entityselectflag.ModeMember = 0;
            if (DialogResult.OK == OpenModalForm(entityselectflag, "按标志位选择", FormBorderStyle.FixedSingle))
            {
                ShowGIFProc.Start("", "正在加载数据，请稍候");
                try
                {
                    // The visible list and the count are reset before merging. AddItems then
                    // recomputes the count from the backing list, so existing selections stay
                    // unless the checkbox clears them.
                    if (AddedItemsMember.Count >= 0)
                    {
                        lstSelectResult.Items.Clear();
                        CurrentSelectCount = 0;
                        AddItems();
                        LoadData();
                    }
                }
                finally
                {
                    if (ParentForm != null) ParentForm.Activate();
                    ShowGIFProc.End();
                }
            }
        }

        private void cmbFormula_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking the first entry clears the combo's selection and text.
            if (cmbFormula.SelectedIndex == 0)
            {
                cmbFormula.SelectedIndex = -1;
                cmbFormula.Text = "";
            }
        }

        private void pageSelect_SelectPage(int index)
        {
            // The pager reports the requested page, which is stored before LoadData reads it.
            pageSelect.PageIndex = index;
            LoadData();
        }

        private void btnDeleteOnePage_Click(object sender, EventArgs e)
        {
            if (lstSelectResult.Items.Count == 0)
            {
                return;
            }
            // Deletes the whole current page. On page 2 this is DeleteKeys(50, 50), and DeleteKeys
            // clips a short last page.
            DeleteKeys((pageSelect.PageIndex - 1) * PerPageCount, PerPageCount);
            LoadData();
        }

        private void btnUploadState_Click(object sender, EventArgs e)
        {
            ClearAddedItems();
            //当前树节点实体键值
            if (EntityTree.UserTreeMember.TreeView.SelectedNode != null)
            {
                // The node's Name serves as the entity key, and the key is cleared when no node is
                // selected. It is set before the dialog opens.
                CurrentEntityKeyDataMember = EntityTree.UserTreeMember.TreeView.SelectedNode.Name;
            }
            else
            {
                CurrentEntityKeyDataMember = string.Empty;
            }
            EntitySelect_UploadState entityselectuploadstate = new EntitySelect_UploadState();
            if (DialogResult.OK == OpenModalForm(entityselectuploadstate, "按上报状态选择", FormBorderStyle.FixedSingle))
            {
                ShowGIFProc.Start("", "正在加载数据，请稍候");
                try
                {
                    // Marks this result for the "from selected" intersection in AddItems.
                    SelectMode = 1;
                    if (AddedItemsMember.Count > 0)
                    {
                        AddItems();
                        LoadData();
                    }
                }
                finally
                {
                    if (ParentForm != null) ParentForm.Activate();
                    ShowGIFProc.End();
                }
            }
        }

        private void btnFormulaSelect_Click(object sender, EventArgs e)
        {
            FormulaBuilder fb = new FormulaBuilder();
            // Opens the formula builder for this task with the current text as its start value.
            bool isOk = fb.getFormulaForm(TaskIdMember,CheckExprType.entity, cmbFormula.Text);
            if (isOk)
            {
                // The new entry's id is the current item count, and element 0 of the builder's
                // return becomes the combo text. ReloadFormulaList drops this entry on the next
                // rebuild.
                FormulaItemInfo info = new FormulaItemInfo(cmbFormula.Items.Count.ToString(),fb.GetReturn()[1],fb.GetReturn()[0]);
                cmbFormula.Items.Add(info);
                cmbFormula.Text = fb.GetReturn()[0];
            }
        }

        private void btnFormulaSubmit_Click(object sender, EventArgs e)
        {
            ClearAddedItems();
            ShowGIFProc.Start("", "正在加载数据，请稍候");
            try
            {
                SelectMode = 1;
                // The period key is taken by the combo box's selected index, so cmbPeriod.Items
                // and PeriodItemsMember.KeyData must line up. When nothing is selected the index
                // is -1 and the current period is kept.
                if (PeriodItemsMember != null && cmbPeriod.SelectedIndex >= 0)
                {
                    PeriodMember = PeriodItemsMember.KeyData[cmbPeriod.SelectedIndex];
                }
                // The typed text is used even when no list entry is selected.
                FormulaStrMember = cmbFormula.Text;
                if (UnUseCache)
                    Action("ModelNEntitySelect.FormulaSubmit");
                else
                {
                    // The query and the loop below add items with plain Dictionary.Add. Any
                    // exception from them, or from the merge, lands in the catch block and is
                    // reported as a formula error.
                    List<CaltaFen.ROL.UI.EntityTree.New.TreeNodeDataItem> addedEntiyItems = CacheMgr.EntityCache.QueryItemByFormula(FormulaStrMember);
                    //是否按树节点挑选
                    if (!string.IsNullOrEmpty(this.CurrentEntityKeyDataMember) && this.IsFromCurNode)
                    {
                        addedEntiyItems = this.CheckFromCurNode(addedEntiyItems);
                    }
                    foreach (CaltaFen.ROL.UI.EntityTree.New.TreeNodeDataItem item in addedEntiyItems)
                    {
                        AddedItemsMember.Add(item.EntityKeyData, item.RowCaption);
                    }
                }
                // The formula combo is rebuilt from FormulaListMember and shows FormulaStrMember
                // again.
                ReloadFormulaList();
                if (AddedItemsMember.Count > 0)
                {
                    AddItems();
                    LoadData();
                }
            }
            catch (Exception)
            {
                CommonMsgDlg.MsgDlg("按公式选择失败，请确认公式是否正确");
            }
            finally
            {
                if (ParentForm != null) ParentForm.Activate();
                ShowGIFProc.End();
            }
        }

        private List<TreeNodeDataItem> CheckFromCurNode(List<TreeNodeDataItem> addedEntiyItems)
        {
            // Builds the set of the current node's key plus all of its descendants. Then, in query
            // order, it keeps only the results found in that set. With node N having children A
            // and B, a query result of {A, X} gives {A}.
            List<TreeNodeDataItem> allChildItems = CacheMgr.EntityCache.GetAllChildItems(this.CurrentEntityKeyDataMember);
            HashSet<string> entityKeyData = new HashSet<string>();
            entityKeyData.Add(this.CurrentEntityKeyDataMember);
            foreach (TreeNodeDataItem item in allChildItems)
            {
                if (!entityKeyData.Contains(item.EntityKeyData))
                {
                    entityKeyData.Add(item.EntityKeyData);
                }
            }
            List<TreeNodeDataItem> items = new List<TreeNodeDataItem>();
            foreach (TreeNodeDataItem item in addedEntiyItems)
            {
                if (entityKeyData.Contains(item.EntityKeyData))
                {
                    items.Add(item);
                }
            }
            return items;
        }
        #endregion 按钮操作


        private void pageSelect_Enter(object sender, EventArgs e)
        {
            // Lets the host react while the pager has keyboard focus, for example so that it does
            // not treat those keys as its own.
            if (PageSelectFocusEvent != null)
            {
                PageSelectFocusEvent(true);
            }
        }

        private void pageSelect_Leave(object sender, EventArgs e)
        {
            if (PageSelectFocusEvent != null)
            {
                PageSelectFocusEvent(false);
            }
        }

        private void chkFromCurNode_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the bound IsFromCurNode flag equal to the checkbox, so both the cache
            // filtering and the model read the current choice.
            this.IsFromCurNode = this.chkFromCurNode.Checked;
        }
    }
}
