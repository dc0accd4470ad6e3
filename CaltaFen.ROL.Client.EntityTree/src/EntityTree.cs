/*
 * Shows entities as a tree in a WinForms user control, colouring each node by its reporting state
 * and optionally prefixing entity codes. An Init overload hands callbacks for roots, children,
 * filtering and expanding to the embedded tree control. Those callbacks fill ChildNodesMember
 * either from CacheMgr.EntityCache or by running named actions of the bound "ModelNEntityTree"
 * model, which reads and writes the *Member properties through the bindings set up in
 * InitializeComponent. SetNodesToList then turns the items into TreeNodes. The selection-mode Init
 * builds the whole tree at once with BuildTree, using only the given keys. The toolbar buttons
 * refresh the states from the cache, or switch the entity view by resetting the caches and running
 * Init again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using CaltaFen.CommonControl;
using CaltaFen.Library.UIClient.TreeControlEx;
using CaltaFen.ROL.UI.EntityTree.New;
using CaltaFen.ROL.UI.Window;
using CaltaFen.ROL.Client.Cache.UI;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.ResourceManager;
using CaltaFen.ROL.UI.Window.Core;
using CaltaFen.ROL.UI.Window.DataBind;
using Converter = CaltaFen.ROL.Client.EntityTree.Converter;
using TreeNodeDataItem = CaltaFen.ROL.UI.EntityTree.New.TreeNodeDataItem;
using ControlTreeNodeDataItem = CaltaFen.Library.UIClient.TreeControlEx.TreeNodeDataItem;
namespace CaltaFen.ROL.Client.EntityTree
{
	/// <summary>
	/// The property names are bound to the model by the strings in InitializeComponent, so renaming
	/// a bound property breaks the data flow without any compiler error.
	/// </summary>
	public class EntityTree : UIControl
	{
		public delegate void EntityTreeShowCodeStateChangedHandler(object sender);

		public delegate void EntityTreeAfterSelectHandler(object sender, TreeViewEventArgs e);

        /// <summary>
        /// Holds the key of the node whose children are being requested. It is set before the model
        /// action runs, so the action can read it through the CurrentNode binding.
        /// </summary>
        public string CurrentNodeMember { get; set; }

		/// <summary>
		/// Holds the page of items being turned into nodes. SetLoadTreeProperty empties it, then
		/// the cache or a model action replaces it; a null or empty list makes SetNodesToList
		/// return null.
		/// </summary>
		public List<TreeNodeDataItem> ChildNodesMember { get; set; }

        /// <summary>
        /// Filled by the Filter model action. FilterTreeNodes enumerates it directly, so it must be
        /// non-null after that action.
        /// </summary>
        public List<TreeNodeDataItem> FilterResultMember { get; set; }

        public string KeyWordsMember { get; set; }

        /// <summary>
        /// Set to "EntityGroupTree" by the entity-group Init and to "LoadTreeRoots" by GetAllRoots
        /// when TreeRoots has keys; the model reads it as ModelNameBase.
        /// </summary>
        public string ModelNameBaseMember { get; set; }

        /// <summary>
        /// The view id kept as text. It is compared with int.ToString() results, so it must hold
        /// the plain decimal form: "12" matches view 12, while "012" does not.
        /// </summary>
        public string EntityViewIdMember { get; set; }

		/// <summary>
		/// Task, period and area are passed to the model through bindings and to EntityCache.Reset
		/// when the view changes.
		/// </summary>
		public int TaskIdMember { get; set; }

        public string PeriodIdMember { get; set; }

        public string AreaCodeMember { get; set; }

        /// <summary>
        /// Page index of the current load. SetLoadTreeProperty keeps the old value when it is given
        /// -1.
        /// </summary>
        public int IndexMember { get; set; }

		/// <summary>
		/// SetLoadTreeProperty sets this to true. SetNodesToList copies the value it has at that
		/// moment, after any model action, into TreeControlBase.IsLoadedAllNodes.
		/// </summary>
		public bool IsLoadedAllNodesMember { get; set; }

		/// <summary>
		/// Page size requested by the tree control. GetAllRootsByEntitySelect forces it to 0.
		/// </summary>
		public int GenerateSizeMember { get; set; }

        /// <summary>
        /// Key of the node being located by GetFilterNodePath.
        /// </summary>
        public string FilterNodeNameMember { get; set; }

		/// <summary>
		/// 选择实体来源，存储选择主键数据
		/// </summary>
        public List<string> SelectedEntityKeyDatasMember { get; set; }

		/// <summary>
		/// Filter page requested; together with KeyWordsMember it is input to the Filter action.
		/// </summary>
		public int FilterIndex { get; set; }

		/// <summary>
		/// Written by the Filter action and handed back to the tree control through
		/// FilterTreeNodes' ref parameter.
		/// </summary>
		public int FilterPageCount { get; set; }

		/// <summary>
		/// The three-argument and four-argument Init overloads reset this to 0 unless
		/// HasEntityGroup is set, which happens only inside the entity-group Init.
		/// </summary>
		public int EntityGroupId { get; set; }

		/// <summary>
		/// Maps a view id to its display name. GetAllEntityViews fills it, and btnChangeView_Click
		/// turns each entry into a popup node.
		/// </summary>
		public Dictionary<int, string> AllEntityViews { get; set; }

		/// <summary>
		/// Recorded by GetExpandNodes before the cache is queried.
		/// </summary>
		public string ExpandNodeKey { get; set; }

        public List<string> ExpandNodesPath { get; set; }

        public DateTime QueryVersionDate { get; set; }

        /// <summary>
        /// 树根节点
        /// </summary>
       public List<string> TreeRoots { get; set; }

       public bool IsFilter { get; set; }
        /// <summary>
        /// Returns the same embedded control that the private userTreeControl field refers to, so
        /// both names reach the same TreeControlBase.
        /// </summary>
        public TreeControlEx UserTreeMember
        {
            get { return userTreeControl; }
        }
        /// <summary>
        /// 树上的代选实体
        /// </summary>
        protected List<TreeNodeDataItem> EntitySelectItems { get; set; }

		/// <summary>
		/// While true, GetAllRootsByEntitySelect queries the items and their states from the cache.
		/// The selection-mode Init sets it back to true.
		/// </summary>
		protected bool IsFirstLoad = true;

		/// <summary>
		/// The static colours are shared by every instance, and InitColor may replace them from
		/// uploadColor.cfg.
		/// </summary>
		private static Color ULUploadColor = Color.Blue;

		private static Color ULConfirmColor = Color.Red;

		private static Color ULRejectColor = Color.Black;

		/// <summary>
		/// When false, BuildTree puts every selected item at the top level without nesting.
		/// </summary>
		private bool HasTreeStructure = true;

		/// <summary>
		/// Key of the node to select after BuildTree. When it is empty or not found, the first
		/// top-level node is selected.
		/// </summary>
		private string EntityKeyData = "";

		/// <summary>
		/// When true, roots and children come from model actions instead of CacheMgr.
		/// GetFilterNodePath uses the cache in either case.
		/// </summary>
		private bool IsCacheUnUsed;
		/// <summary>
		/// Set by the selection-mode Init. While it is true, SetMsdNodeText compares the shown
		/// children with NodesCount in the tooltip.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		private bool IsLoadFromEntitySelect;

        //当前树实体组管理界面用到，为了实体权限要过滤实体
		private bool HasEntityGroup;

        /// <summary>
        /// Write-only; the value goes straight to TreeControlBase.HasRoot.
        /// </summary>
        public bool HasRoot
        {
            set { UserTreeMember.TreeControlBase.HasRoot = value; }
        }

        public bool IsUploadTree
        {
            get
            {
                return UserTreeMember.IsUploadTree;
            }
            set
            {
                UserTreeMember.IsUploadTree = value;
            }
        }

		/// <summary>
		/// Mirrors chkCode.Checked and is updated only in chkCode_CheckedChanged.
		/// </summary>
		public bool IsShowCode { get; private set; }

		/// <summary>
		/// Backing delegates for the two custom events below, invoked directly by the handlers.
		/// </summary>
		private EntityTreeShowCodeStateChangedHandler showCodeStateChangedHandler;

		private EntityTreeAfterSelectHandler afterSelectHandler;

		/// <summary>
		/// Static, so the colour file is read by the first instance only.
		/// </summary>
		private static bool _colorInited;

		/// <summary>
		/// True while btnChangeView_Click fills the popup and selects its current node.
		/// </summary>
		private bool isInitViewTree;

		/// <summary>
		/// 刷新树状态按钮可见性
		/// </summary>
		[DefaultValue(true)]
		[Description("刷新树状态按钮可见性")]
		public bool BtnRefreshVisible
		{
			get { return btnRefresh.Visible; }
			set { btnRefresh.Visible = value; }
		}

		/// <summary>
		/// 切换实体视图按钮可见性
		/// </summary>
		[DefaultValue(true)]
		[Description("切换视图按钮可见性")]
		public bool BtnEntityViewChangeVisible
		{
			// GetAllEntityViews sets this to false when there are fewer than two views.
			get { return btnChangeView.Visible; }
			set { btnChangeView.Visible = value; }
		}

		/// <summary>
		/// One popup per control; each opening clears its items and hosts a new TreeView.
		/// </summary>
		private ToolStripDropDown dropDown = new ToolStripDropDown();

		/// <summary>
		/// Raised with the new view id after the ChangeEntityView action and before Init runs
		/// again.
		/// </summary>
		public event EntityViewChangedHandler EntityViewChangedEvent;

		public EntityTree()
		{
			InitializeComponent();
            // Needed for the ToolTipText that SetMsdNodeText writes on every node.
            userTreeControl.TreeControlBase.TreeViewControl.ShowNodeToolTips = true;
            userTreeControl.HighLightSelection = true;
            userTreeControl.UseCustomForeColor = true;


			// Double-buffered user painting, applied by UpdateStyles, lets the control repaint on
			// resize without drawing the background separately.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			UpdateStyles();
			//刷新树状态
			btnRefresh.Click += RefreshEntityTreeState;
			// Runs once per process; later instances reuse the static colours.
			InitColor();

            // The library loads lazily only when the new GenerateSize is above 0 and above the
            // previous one, so it is first reset to 0; setting 1000 directly when a larger value
            // was already set would leave the first node without children.
            userTreeControl.TreeControlBase.GenerateSize = 0; //设置成0值，否则第一个节点就没有子节点，无法触发懒加载。有个必备条件是generateSize<newGenerateSize,newGenerateSize大于0.

            // Lazy-load page size; must stay greater than 0 and greater than the value set just
            // above.
            userTreeControl.TreeControlBase.GenerateSize = 1000;
            // Wired here rather than in Init, so it is in place for every Init overload, selection
            // mode included.
            userTreeControl.OnGetFilterNodePath = GetFilterNodePath;
		}

		/// <summary>
		/// Asks the cache to reload every entity's state, then updates the matching nodes in place:
		/// their data item, colour, text and tooltip.
		/// </summary>
		private void RefreshEntityTreeState(object sender, EventArgs e)
		{
			// Only nodes already created in the tree are updated; keys not yet loaded are skipped.
			// The node text is rebuilt so the ◆ marker follows the new IsMsdSever value.
			List<TreeNodeDataItem> result = CacheMgr.EntityCache.UpdateAllEntityState();

		    foreach (TreeNodeDataItem item in result)
		    {
		        String nodeKey = item.EntityKeyData;
		        TreeNode tn;
		        TreeControlBase tcb = userTreeControl.TreeControlBase;
                if (tcb.EntityTreeNodes.TryGetValue(nodeKey, out tn))
                {
                    // The Tag holds the control-side item set by SetNodesToList or
                    // DataItem2TreeNode. With another Tag type only the colour, text and tooltip
                    // change.
                    ControlTreeNodeDataItem tndi = tn.Tag as ControlTreeNodeDataItem;

                    if (tndi != null)
                    {
                        tndi.State = item.State;
                        tndi.IsMsdServer = item.IsMsdSever;
                        tndi.LastMsdTime = item.LastMsdTime;
                        // Server and RootEntity are copied only when both tags are EntityData, so
                        // other tag types are left alone.
                        if (tndi.Tag != null && tndi.Tag is EntityData &&
                            item.Tag != null && item.Tag is EntityData)
                        {
                            ((EntityData)tndi.Tag).Server = ((EntityData)item.Tag).Server;
                            ((EntityData)tndi.Tag).RootEntity = ((EntityData)item.Tag).RootEntity;
                        }
                    }
                    // Runs even when the Tag is not a control item, so the colour always follows
                    // the refreshed state.
                    SetTreeNodeFontColor(tn, item.State);
                    SetMsdNodeText(tn, item);
                }
		    }
	      
		    // Shown after the loop, also when no node was updated.
		    CommonMsgDlg.MsgDlg("刷新上报状态完成。");

		}

		/// <summary>
		/// Rebuilds the node text and tooltip from dataItem. It is called for each new node and
		/// again after a state refresh.
		/// </summary>
		private void SetMsdNodeText(TreeNode node, TreeNodeDataItem dataItem)
		{
		    // With codes shown, the text is "key|caption"; the ◆ marker below is prefixed after
		    // this.
		    node.Text = chkCode.Checked ? $"{dataItem.EntityKeyData}|{dataItem.RowCaption}" : dataItem.RowCaption;
            if (IsLoadFromEntitySelect)
            {
                // In selection mode unselected children are absent. When the counts differ, the
                // tooltip shows "shown/total"; for example, 3 of 5 children gives 3/5.
                if (dataItem.NodesCount == node.Nodes.Count || node.Nodes.Count == 0)
                {
                    // The tooltip has three lines: caption, level and child count.
                    node.ToolTipText = dataItem.RowCaption + "\n第" + dataItem.Level + "级\n子节点个数:" + node.Nodes.Count + "";;
                }
                else //有子节点被删除
                {
                    node.ToolTipText = dataItem.RowCaption + "\n第" + dataItem.Level + "级\n子节点个数:" + node.Nodes.Count + "/" + dataItem.NodesCount + "";
                }
            }
            else
            {
                // Outside selection mode the count comes from NodesCount, so it is correct even
                // before the children are lazily loaded.
                node.ToolTipText = dataItem.RowCaption + "\n第" + dataItem.Level + "级\n子节点个数:" + dataItem.NodesCount + "";
            }

		    // The marker goes in front of any code prefix, giving text such as "◆001|Caption".
		    if (dataItem.IsMsdSever)
		    {
		        node.Text = "◆" + node.Text;
		        node.ToolTipText += "\n下级部署单位";
		        if (!string.IsNullOrEmpty(dataItem.LastMsdTime))
		        {
		            node.ToolTipText += "\n最近同步时间:" + dataItem.LastMsdTime;
		        }
		    }
		}


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Hooked in OnLoad, so afterSelectHandler only receives selections made after the
			// control has loaded.
			userTreeControl.TreeViewAfterSelect += userTreeControl_TreeViewAfterSelect;
		}

		/// <summary>
		/// Forwards the tree control's AfterSelect to subscribers of EntityTreeAfterSelectEvent.
		/// </summary>
		private void userTreeControl_TreeViewAfterSelect(object sender, TreeViewEventArgs e)
		{
			if (afterSelectHandler != null)
			{
				afterSelectHandler(sender, e);
			}
		}

		/// <summary>
		/// 初始化ImageList
		/// </summary>
		private void InitImageList()
		{
			// Runs on every Init call and adds the same ten keys each time.
			ilsEntityTree.TransparentColor = Color.White;
			ilsEntityTree.Images.Add("BBLX_0", ResourceManage.GetImage("BBLX_0.gif"));
			ilsEntityTree.Images.Add("BBLX_1", ResourceManage.GetImage("BBLX_1.gif"));
			ilsEntityTree.Images.Add("BBLX_2", ResourceManage.GetImage("BBLX_2.gif"));
			ilsEntityTree.Images.Add("BBLX_3", ResourceManage.GetImage("BBLX_3.gif"));
			ilsEntityTree.Images.Add("BBLX_4", ResourceManage.GetImage("BBLX_4.gif"));
			ilsEntityTree.Images.Add("BBLX_5", ResourceManage.GetImage("BBLX_5.gif"));
			ilsEntityTree.Images.Add("BBLX_7", ResourceManage.GetImage("BBLX_7.gif"));
			ilsEntityTree.Images.Add("BBLX_9", ResourceManage.GetImage("BBLX_9.gif"));
			ilsEntityTree.Images.Add("BBLX_H", ResourceManage.GetImage("BBLX_H.gif"));
			ilsEntityTree.Images.Add("Root", ResourceManage.GetImage("Root.gif"));
			try
			{
				// The list is attached first and taken away only when the current view is found to
				// have no icon.
				UserTreeMember.TreeControlBase.TreeViewControl.ImageList = ilsEntityTree;
               
				if (!string.IsNullOrEmpty(EntityViewIdMember))
				{
					int id;
					if (int.TryParse(EntityViewIdMember,out id))
					{
						// A non-numeric or empty view id skips the query and keeps the images.
						var data = CacheMgr.RuntimeViewController.QueryEntityView(id);
					
						// An entity view without an icon (IconId <= 0) shows no images. Any
						// failure while querying also falls back to no images.
						if (data !=null && data.IconId <= 0) 
						{
								UserTreeMember.TreeControlBase.TreeViewControl.ImageList = null;
						}
					}
				}
			}
            catch (Exception)
			{
               UserTreeMember.TreeControlBase.TreeViewControl.ImageList = null;
			}
		}

		/// <summary>
		/// An index of -1 keeps the current IndexMember. IsLoadedAllNodesMember is always set to
		/// true here.
		/// </summary>
		private void SetLoadTreeProperty(int index, int generateSize)
		{
            // Empties the previous page's list before the next one is fetched.
            if (ChildNodesMember != null)
            {
                ChildNodesMember.Clear();
            }
            if (index != -1)
            {
                IndexMember = index;
            }
            GenerateSizeMember = generateSize;
            IsLoadedAllNodesMember = true;
		}

		/// <summary>
		/// Puts a child named "FlagNode" with text "true" under the given placeholder node.
		/// </summary>
		private void AddFlagNode(TreeNode pNode)
		{
			TreeNode flagNode = new TreeNode {Name = "FlagNode", Text = "true"};
			pNode.Nodes.Add(flagNode);
		}

		/// <summary>
		/// Converts ChildNodesMember into TreeNodes that carry converted items and EntityData tags.
		/// It returns null when there are no items.
		/// </summary>
		private List<TreeNode> SetNodesToList(bool isLoadFromEntitySelect)
		{
            List<TreeNode> nodes = new List<TreeNode>();
			// Copied before the nodes are built, so the tree control sees the flag for this page.
			UserTreeMember.TreeControlBase.IsLoadedAllNodes = IsLoadedAllNodesMember;
			// The designer sets BaTree, which is the only load type that gets placeholder children
			// here.
			TreeControlBase.LoadType loadType = UserTreeMember.TreeControlBase.CurrentLoadType;

            if (ChildNodesMember != null && ChildNodesMember.Count != 0)
            {
                foreach (var tndi in ChildNodesMember)
                {
                var conItem = Converter.TreeNodeDataItemConvertToControl(tndi);
                // Count holds the size of the whole page and not the child count. Server is taken
                // from the source Tag when that Tag is EntityData, and is 0 otherwise.
                EntityData entitydata = new EntityData()
                {
                        ChildrenCount = tndi.NodesCount,
                        Count = ChildNodesMember.Count,//for filter combobox
                        EntityId = tndi.EntityKeyData,
                        Path = string.Join(";", tndi.ParentsEntityKeyDataPath),
                        RowKeyData = tndi.RowKeyData,
                        EntitySelectInfo = tndi.RowKeyData,
                        TreePath = tndi.ParentsEntityKeyDataPath,
                        Server = tndi.Tag is EntityData ? ((EntityData) tndi.Tag).Server : 0,
                };
                conItem.Tag = entitydata;
                TreeNode tn = new TreeNode
                {
                    Name = conItem.EntityKeyData,
                };

                conItem.IsShowCode = chkCode.Checked;

                // EntityCss is used as the key into ilsEntityTree, which InitImageList fills.
                tn.ImageKey = tn.SelectedImageKey = conItem.EntityCss;
                SetTreeNodeFontColor(tn, conItem.State);
                tn.Tag = conItem;

                // BaTree nodes with children get a placeholder child so the expand glyph appears
                // and expanding triggers the lazy load. The nested "FlagNode" marks that
                // placeholder.
                if (loadType == TreeControlBase.LoadType.BaTree &&
                    conItem.NodesCount > 0)
                {
                    tn.Nodes.Add(new TreeNode("TempNode"));
                    AddFlagNode(tn.Nodes[0]);
                }

                // Overwrites the text and tooltip using the original item, which carries
                // IsMsdSever and LastMsdTime.
                SetMsdNodeText(tn,tndi);

                nodes.Add(tn);
            }

			return nodes;
            }
            return null;
		}

		/// <summary>
		/// Root callback for the tree control. It records the paging, fetches the roots from one of
		/// three sources and builds the nodes.
		/// </summary>
		private List<TreeNode> GetAllRoots(int generateSize, int index)
		{
			// Runs first so that the model action below sees the new index and size through the
			// bindings.
			SetLoadTreeProperty(index, generateSize);

			// When the cache is unused, ChildNodesMember is filled by the bound model action
			// rather than by CacheMgr.
			if (IsCacheUnUsed)
			{
				Action("ModelNEntityTree.LoadRoot");
			}
			else if (TreeRoots != null&&TreeRoots.Count>0)
			{
                // With explicit TreeRoots, only those keys are loaded as roots, and
                // ModelNameBaseMember is switched below so the model action knows.
                ChildNodesMember = CacheMgr.EntityCache.QueryItemsByEntityKeys(TreeRoots.ToArray());
			    
			}
			else
			{
			    ChildNodesMember = CacheMgr.EntityCache.GetRootItems();
			}


			// Left at "LoadTreeRoots" after this call; nothing here sets it back.
			if (TreeRoots != null && TreeRoots.Count > 0)
			{
				ModelNameBaseMember = "LoadTreeRoots";
			}

			var nodes = SetNodesToList(false);

		    if (nodes != null)
		    {
			    return nodes;
		    }
		    return null;
		}

		/// <summary>
		/// Child callback for the tree control, used for lazy expansion in normal mode.
		/// </summary>
		private List<TreeNode> GetChildNodes(string nodeName, int generateSize, int index)
		{
			CurrentNodeMember = nodeName;
			SetLoadTreeProperty(index, generateSize);

			if (IsCacheUnUsed)
			{
				Action("ModelNEntityTree.LoadChildNodes");
			}
			else
			{
                // Cache lookup by parent key; the result becomes the new page.
                ChildNodesMember = CacheMgr.EntityCache.GetChildItems(nodeName);
			}

			var nodes = SetNodesToList(false);

            if (nodes != null)
            {
                return nodes;
            }
            return null;
		}

        /// <summary>
        /// Filter callback. It runs the model filter and returns the hits as control items, with
        /// the page count passed back through pageCount.
        /// </summary>
        private List<ControlTreeNodeDataItem> FilterTreeNodes(string filterString, int index, ref int pageCount)
		{
            List<ControlTreeNodeDataItem> dataItems = new List<ControlTreeNodeDataItem>();
			// Both values are set before the action, which reads them through the KeyWords and
			// FilterIndex bindings.
			KeyWordsMember = filterString;
			FilterIndex = index;
			// The model action fills FilterResultMember and FilterPageCount through the property
			// bindings, so it must run before they are read.
			Action("ModelNEntityTree.Filter");

			pageCount = FilterPageCount;

			foreach (var item in FilterResultMember)
			{
				dataItems.Add(Converter.TreeNodeDataItemConvertToControl(item));
			}
            return dataItems;
		}

        /// <summary>
        /// Returns the key path to expand for expandKey, as computed by the entity cache.
        /// </summary>
        private void GetExpandNodes(string expandKey, out List<string> expandNodesPath)
		{
			ExpandNodeKey = expandKey;
			CacheMgr.EntityCache.GetExpandNodes(expandKey, out expandNodesPath);
		}

        /// <summary>
        /// Loads the children of parentNodeName so that the tree control can reach nodeName when it
        /// shows a filter hit.
        /// </summary>
        private List<TreeNode> GetFilterNodePath(string parentNodeName, string nodeName, int generateSize)
		{
			CurrentNodeMember = parentNodeName;
			FilterNodeNameMember = nodeName;
			// An index of -1 keeps the current IndexMember.
			SetLoadTreeProperty(-1, generateSize);
            ChildNodesMember = CacheMgr.EntityCache.GetChildItems(parentNodeName);

			var nodes = SetNodesToList(false);

            if (nodes!=null)
		    {
				return nodes;
		    }
		    return null;
		}

		/// <summary>
		/// 使用环境二必须先初始化，否则会从环境一传来奇怪的数据，特别是上报状态数据和系统环境有关。
		/// </summary>
		/// <param name="taskId"></param>
		/// <param name="periodId"></param>
		/// <param name="areaCode"></param>
		public void Init(int taskId, string periodId, string areaCode)
		{
			// This overload always uses the cache.
			IsCacheUnUsed = false;
			TaskIdMember = taskId;
			PeriodIdMember = periodId;
			AreaCodeMember = areaCode;
			if (!HasEntityGroup)
			{
				EntityGroupId = 0;
			}
			// The callbacks must be set before userTreeControl.Init, which runs last.
			userTreeControl.OnGetAllRoots = GetAllRoots;
			userTreeControl.OnGetChildNodes = GetChildNodes;
			userTreeControl.OnGetExpandNodes = GetExpandNodes;
			userTreeControl.OnFilterTreeNodes = FilterTreeNodes;
			UserTreeMember.TreeControlBase.IsLoadFromEntitySelect = false;
			// Fills AllEntityViews and may hide the view button before the image list is set up.
			GetAllEntityViews();
            InitImageList();
            userTreeControl.Init();
		}

        /// <summary>
        /// Reloads the view list through the model and updates the view button and status bar to
        /// match.
        /// </summary>
        private void GetAllEntityViews()
        {
            if (AllEntityViews==null)
            {
                AllEntityViews = new Dictionary<int, string>();
            }
            AllEntityViews.Clear();
            Action("ModelNEntityTree.GetAllEntityViews");
            // With zero or one view there is nothing to switch to, so the button is hidden.
            if (AllEntityViews.Count == 0 || AllEntityViews.Count == 1)
            {
                BtnEntityViewChangeVisible = false;
                return;
            }
            // Only reached with two or more views. The status bar then shows the current view's
            // name when the id parses and is in the map.
            if (AllEntityViews.Count > 0)
            {
                int viewId;
                if (int.TryParse(EntityViewIdMember, out viewId) && AllEntityViews.ContainsKey(viewId))
                {
                    StatusBarManager.SendMessage("当前视图", AllEntityViews[viewId]);
                }
            }
        }

		/// <summary>
		/// Same steps as the three-argument Init, but the caller chooses whether to bypass the
		/// cache.
		/// </summary>
		public void Init(int taskId, string periodId, string areaCode, bool isCacheUnUsed)
		{
			IsCacheUnUsed = isCacheUnUsed;
			TaskIdMember = taskId;
			PeriodIdMember = periodId;
			AreaCodeMember = areaCode;
            if (!HasEntityGroup)
			{
				EntityGroupId = 0;
			}
			userTreeControl.OnGetAllRoots = GetAllRoots;
			userTreeControl.OnGetChildNodes = GetChildNodes;
			userTreeControl.OnFilterTreeNodes = FilterTreeNodes;
			userTreeControl.OnGetExpandNodes = GetExpandNodes;
			UserTreeMember.TreeControlBase.IsLoadFromEntitySelect = false;
			GetAllEntityViews();
            InitImageList();
            userTreeControl.Init();
		}

		public void Init(List<string> selectedEntityKeyDatas)
		{
			// Uses tree nesting and no preselected key.
			Init(selectedEntityKeyDatas, true, string.Empty);
		}

		public void Init(List<string> selectedEntityKeyDatas, bool hasTreeStructure, string entityKeyData)
		{
			// Selection mode swaps the root and child callbacks; the filter and expand callbacks
			// set by the other Init overloads stay as they were.
			IsLoadFromEntitySelect = true;
			// Makes the next root load query the selected items and their states from the cache
			// again.
			IsFirstLoad = true;
            EntityGroupId = 0;
			HasTreeStructure = hasTreeStructure;
			EntityKeyData = entityKeyData;
			SelectedEntityKeyDatasMember = selectedEntityKeyDatas;
			userTreeControl.OnGetAllRoots = GetAllRootsByEntitySelect;
			userTreeControl.OnGetChildNodes = GetChildNodesByEntitySelect;
			UserTreeMember.TreeControlBase.IsLoadFromEntitySelect = true;
            GetAllEntityViews();
            InitImageList();
            userTreeControl.Init();
		}

        /// <summary>
        /// 用于菜单树岗位权限实体树，显示根节点，显示编码
        /// </summary>
        /// <param name="entityViewId">实体视图ID</param>
        /// <param name="entityGroupId">实体组ID</param>
        public void Init(int entityViewId, int entityGroupId)
        {
			// Shows the root node by default.
			Init(entityViewId, entityGroupId, true);
        }

		public void Init(int entityViewId, int entityGroupId, bool hasRoot)
		{
			// Tells the model to build the entity-group tree.
			ModelNameBaseMember = "EntityGroupTree";
			EntityViewIdMember = entityViewId.ToString();
            EntityGroupId = entityGroupId;
            HasEntityGroup = true;
			HasRoot = hasRoot;
			// HasEntityGroup is true only during this Init call so that it keeps EntityGroupId
			// instead of resetting it to 0.
			Init(0, string.Empty, string.Empty, true);

			HasEntityGroup = false;
		}

		/// <summary>
		/// Builds the whole selection tree at once from the selected keys, puts it straight into
		/// the TreeView and selects a node.
		/// </summary>
		private List<TreeNode> GetAllRootsByEntitySelect(int generateSize, int index)
		{
            //卡主有可能是因为GenerateSize大于去掉未选节点后的节点数，导致缓存取值用尽，然后触发加载全部功能，不卡死才是怪事。
			generateSize = 0;
			SetLoadTreeProperty(index, generateSize);
			List<int> nodeStates = null;

			if (IsFirstLoad)
			{
                EntitySelectItems = CacheMgr.EntityCache.QueryItemsByEntityKeys(SelectedEntityKeyDatasMember.ToArray());
                // Its list of states is applied to the items by position below.
                nodeStates = CacheMgr.EntityCache.UpdateEntityStates(SelectedEntityKeyDatasMember);
		        IsFirstLoad = false;
			}

			// nodeStates is only filled on the first load, so later calls keep the states already
			// stored on EntitySelectItems. The loop assumes nodeStates has one entry per item, in
			// the same order as SelectedEntityKeyDatasMember.
			if (nodeStates != null && nodeStates.Count > 0)
			{
				for (int i = 0; i < EntitySelectItems.Count; i++)
				{
					var item = EntitySelectItems.ElementAt(i);
					item.State = nodeStates[i];
				}
			}
            //4-21:重新构建树
			TreeNode selectedNode = null;
			var treeNodes = BuildTree(EntitySelectItems, ref selectedNode);
			// The old nodes are removed before the rebuilt tree is added.
			UserTreeMember.TreeView.Nodes.Clear();
            UserTreeMember.TreeView.Nodes.AddRange(treeNodes.ToArray());
			//选中之前定位的节点或者第一个节点
			if (selectedNode != null)
			{
				UserTreeMember.TreeView.SelectedNode = selectedNode;
			}
			else
			{
				if (UserTreeMember.TreeView.Nodes.Count > 0)
				{
					UserTreeMember.TreeView.SelectedNode = UserTreeMember.TreeView.Nodes[0];
				}
			}

            // Returns null because the nodes were already put into the TreeView here; the tree
            // control receives no nodes from this callback.
            return null;
		}

		/// <summary>
		/// Only records the node key and paging for the bindings.
		/// </summary>
		private List<TreeNode> GetChildNodesByEntitySelect(string nodeName, int generateSize, int index)
		{
			CurrentNodeMember = nodeName;
			SetLoadTreeProperty(index, generateSize);
		    // Children are never loaded on demand in selection mode, because BuildTree already
		    // attached every selected node under its nearest selected ancestor.
		    return null;
		}

		/// <summary>
		/// 加载树
		/// </summary>
		private void EntityTree_Load(object sender, EventArgs e)
		{
			// The toolbar is hidden only when both of its buttons are hidden.
			if (!btnChangeView.Visible && !btnRefresh.Visible)
			{
				toolStrip.Visible = false;
			}
			else
			{
				toolStrip.Visible = true;
			}

		}
        /// <summary>
        /// 4-21:根据list创建树时的算法给优化 
        /// </summary> 
        /// <param name="treeNodeDataItems"></param>
        /// <param name="selectNode"></param>
        /// <returns></returns>
        private List<TreeNode> BuildTree(List<TreeNodeDataItem> treeNodeDataItems, ref TreeNode selectNode)
        {
            // topNodes keeps the same order as treeNodeDataItems, so index i in both lists refers
            // to the same item.
            var topNodes = new List<TreeNode>();
            var currNodes = new List<TreeNode>();
            var treeNodes = new Dictionary<string, TreeNode>();
            // Each item becomes a node first, before any nesting. A duplicate EntityKeyData makes
            // Dictionary.Add throw.
            foreach (var item in treeNodeDataItems)
            {
                var cNode = DataItem2TreeNode(item);
                if (!string.IsNullOrEmpty(EntityKeyData) && item.EntityKeyData.Equals(EntityKeyData))
                {
                    selectNode = cNode;//定位keydata
                }
                topNodes.Add(cNode);
                treeNodes.Add(item.EntityKeyData, cNode);
            }
            TreeNode parent;
            if (HasTreeStructure)
            {
                for (int i = 0; i < treeNodeDataItems.Count; i++)
                {
                    parent = null;//记录开始位置
                    var item = treeNodeDataItems.ElementAt(i);
                    // Walks from the end of the path, the closest ancestor, back toward the root
                    // so that the deepest ancestor present wins.
                    for (int j = item.ParentsEntityKeyDataPath.Length - 1; j >= 0; j--)//从本节点parentpath最后一个节点数，倒数第一个是rootP位置
                    {
                        // For example, with the path [R, A, B] and only R and B selected, the node
                        // goes under B; with only R selected it goes under R; with none of them it
                        // goes to the top level.
                        if (treeNodes.TryGetValue(item.ParentsEntityKeyDataPath[j], out parent))
                        {
                            break;
                        }
                    }
                    if (parent == null)
                    {
                        currNodes.Add(topNodes[i]);
                    }
                    else
                    {
                        parent.Nodes.Add(topNodes[i]);
                    }
                }
            }
            else
            {
                currNodes.AddRange(topNodes.ToArray());
            }

            // Copied into a new dictionary so RefreshEntityTreeState can look up nodes by key
            // without sharing this local map.
            UserTreeMember.TreeControlBase.EntityTreeNodes = new Dictionary<string, TreeNode>(treeNodes);

            //设置节点提示
            for (int i = 0; i < topNodes.Count; i++)
            {
                // Runs after nesting, so node.Nodes.Count counts the selected children when the
                // "shown/total" tooltip is built.
                var item = topNodes.ElementAt(i);
                var conItem = (ControlTreeNodeDataItem)item.Tag;
                SetMsdNodeText(item, Converter.ControlConvertToTreeNodeDataItem(conItem));
            }
            // Only top-level nodes are returned; the rest hang beneath them.
            return currNodes;
        }
        /// <summary>
        /// Builds a selection-mode node. It colours the node, gives the item a fresh EntityData tag
        /// and stores the converted item on the node.
        /// </summary>
        private TreeNode DataItem2TreeNode(TreeNodeDataItem dataitem)
        {
            TreeNode node = new TreeNode();
            node.ImageKey = node.SelectedImageKey = dataitem.EntityCss;
            node.Name = dataitem.EntityKeyData;
            node.Text = dataitem.RowCaption;

            // With codes shown, item key 001 and caption "East" give "001|East".
            if (chkCode.Checked)
            {
                node.Text = string.Format("{0}|{1}", dataitem.EntityKeyData, dataitem.RowCaption);
            } 

            // These states must map to the same colours as in SetTreeNodeFontColor.
            switch (dataitem.State)
            {
                case 2:
                    node.ForeColor = ULUploadColor;
                    break;
                case 4:
                    node.ForeColor = ULConfirmColor;
                    break;
                case 8:
                    node.ForeColor = ULRejectColor;
                    break;
                default:
                    node.ForeColor = Color.Black;
                    break;
            }
            // dataitem.Tag must already be an EntityData, because Server is read from it by a
            // direct cast before the Tag is replaced.
            dataitem.Tag = new EntityData()
            {
                ChildrenCount = dataitem.NodesCount,
                Count = EntitySelectItems == null ? 0 : EntitySelectItems.Count,
                EntityId = dataitem.EntityKeyData,
                Path = string.Join(";", dataitem.ParentsEntityKeyDataPath),
                RowKeyData = dataitem.RowKeyData ?? string.Empty,
                EntitySelectInfo = dataitem.RowKeyData ?? string.Empty,
                TreePath = dataitem.ParentsEntityKeyDataPath,
                Server = ((EntityData)dataitem.Tag).Server
            };
            // The conversion runs after the Tag is replaced, so it gets the new EntityData.
            node.Tag = Converter.TreeNodeDataItemConvertToControl(dataitem);
            return node;
        }
		/// <summary>
		/// 显示编码
		/// </summary>
		private void chkCode_CheckedChanged(object sender, EventArgs e)
		{
			// Stored before Reload, so code that runs during the reload can read the new state.
			IsShowCode = chkCode.Checked;
			// The tree control rebuilds its nodes with the new code flag.
			userTreeControl.Reload(chkCode.Checked);

			if (showCodeStateChangedHandler != null)
			{
				showCodeStateChangedHandler(chkCode);
			}
		}

		/// <summary>
		/// 当显示编码状态发生时的事件
		/// </summary>
		public event EntityTreeShowCodeStateChangedHandler EntityTreeShowCodeStateChangedEvent
		{
			// The Synchronized attribute makes add and remove lock on the instance, so
			// subscriptions from different threads do not overwrite each other.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { showCodeStateChangedHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { showCodeStateChangedHandler -= value; }
		}

		/// <summary>
		/// 当树中的节点选择发生变化事件
		/// </summary>
		public event EntityTreeAfterSelectHandler EntityTreeAfterSelectEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { afterSelectHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { afterSelectHandler -= value; }
		}

		/// <summary>
		/// 初始化上报状态颜色
		/// </summary>
		private static void InitColor()
		{
			// The colours are static and read from the file once per process, even when the load
			// fails, because finally sets the flag.
			if (_colorInited)
			{
				return;
			}
			try
			{
				// The file is looked for next to the application's base directory.
				string colorCfgPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uploadColor.cfg");

				// Without the file the default blue, red and black stay.
				if (File.Exists(colorCfgPath))
				{
				    var xmlDoc = new XmlDocument();
				    // With no resolver, Load does not fetch external DTDs or entities.
				    xmlDoc.XmlResolver = null;
					    xmlDoc.Load(colorCfgPath);
				    XmlElement rootElem = xmlDoc.DocumentElement;
				    // Returning here still runs finally, so the file is not read again.
				    if (rootElem == null)
				    {
				        return;
				    }
				    foreach (XmlNode node in rootElem.ChildNodes)
				    {
				        if (node.NodeType == XmlNodeType.Element)
				        {
				            // An element without attributes stops reading the file, so any entries
				            // after it are ignored.
				            if (node.Attributes == null)
				            {
				                return;
				            }
				            // A missing id or value attribute, or a bad colour, throws. The catch
				            // swallows it, so the colours applied before the error stay.
				            switch (node.Attributes["id"].Value.ToUpper().Trim())
				            {
				                case "UPLOAD":
				                    // For example, an element whose id is "upload" and whose value
				                    // is "#00aa00" becomes "UPLOAD" and "#00AA00", which sets the
				                    // upload colour to that green.
				                    ULUploadColor =ColorTranslator.FromHtml(node.Attributes["value"].Value.ToUpper().Trim());
				                    break;
				                case "CONFIRM":
				                    ULConfirmColor = ColorTranslator.FromHtml(node.Attributes["value"].Value.ToUpper().Trim());
				                    break;
				                case "REJECT":
				                    ULRejectColor = ColorTranslator.FromHtml(node.Attributes["value"].Value.ToUpper().Trim());
				                    break;
				                default:
				                    break;
				            }
				        }
				    }
				}
			}
            catch
            {
            }
			finally
			{
				_colorInited=true;
			}
		}

        /// <summary>
        /// 切换实体视图状态
        /// </summary>
		private void btnChangeView_Click(object sender, EventArgs e)
		{
			// Suppresses node clicks raised while the popup is filled and its current node is
			// selected.
			isInitViewTree = true;
			// A new TreeView is built for each opening and hosted in the shared popup.
			TreeView treeView = new TreeView();
			TreeNode currentViewNode = null;
			treeView.BeginUpdate();
			try
			{
				if (AllEntityViews!=null&&AllEntityViews.Count > 0)
				{
					// The width starts at the TreeView's default and grows only when a name
					// reaches the current width.
					int controlWidth = treeView.Width;
					int totalHeight = 0;
					Font font = new Font(treeView.Font.FontFamily, treeView.Font.Size);
					foreach (var entityView in AllEntityViews)
					{
						// The node key is the view id as text; EntityView_NodeMouseClick parses it
						// back from e.Node.Name.
						TreeNode newNode =treeView.Nodes.Add(entityView.Key.ToString(),entityView.Value);
						var size = TextRenderer.MeasureText(entityView.Value, font);
						// Widens the popup to fit the longest view name plus 50 pixels; the height
						// is the sum of the text heights plus 50.
						if (size.Width >= controlWidth)
						{
                            //面板自动变宽
							controlWidth = size.Width+50;
						}
						totalHeight += size.Height;
						// Marks the current view so that it can be selected once the popup is
						// shown.
						if (entityView.Key.ToString().Equals(EntityViewIdMember))
						{
							currentViewNode = newNode;
						}
					}
					treeView.Width = controlWidth;
					treeView.Height = totalHeight+50;
				}
				treeView.HideSelection = true;
				treeView.ShowLines = false;
				treeView.ShowRootLines = false;
                // The popup closes as soon as its tree loses focus.
                treeView.LostFocus += EntityView_LoasFocus;
                treeView.NodeMouseClick += EntityView_NodeMouseClick;
			}
			finally
			{
				treeView.EndUpdate();
			}

			// Zero margins and padding make the hosted tree fill the popup.
			dropDown.Margin = Padding.Empty;
			dropDown.Padding = Padding.Empty;
			dropDown.Items.Clear();
			
			ToolStripControlHost item = new ToolStripControlHost(treeView);
			item.Margin = Padding.Empty;
			item.Padding = Padding.Empty;
			dropDown.Items.Add(item);
            // Opens above the toolbar, offset to the right of the refresh button.
            dropDown.Show(toolStrip, new Point(btnRefresh.Width + 1, 1), ToolStripDropDownDirection.AboveRight);
			// Focus is needed so that moving away raises LostFocus and closes the popup.
			treeView.Focus();
			if (currentViewNode != null)
			{
				treeView.SelectedNode = currentViewNode;
			}
			isInitViewTree = false;
		}

		void EntityView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// Ignores clicks raised while btnChangeView_Click is still filling the popup.
			if (isInitViewTree)
			{
				return;
			}
			int nodeName;
		    // A node name that does not parse leaves the popup open and does nothing.
		    if (int.TryParse(e.Node.Name, out nodeName))
			{
				// Clicking the current view only closes the popup.
				if (!nodeName.ToString().Equals(EntityViewIdMember))
				{
					dropDown.Hide();
					// The cache is reset for the new view before the model action runs and the
					// tree reinitialises, so the roots are reloaded from the new view.
					CacheMgr.EntityCache.Reset(nodeName, TaskIdMember, PeriodIdMember, AreaCodeMember);
					ShowGIFProc.Start("", "正在切换实体视图，请稍候");
					try
					{
						// Lets the wait animation paint before the blocking work.
						Application.DoEvents();
						EntityViewIdMember = nodeName.ToString();
						StatusBarManager.SendMessage("当前视图", e.Node.Text);
						Action("ModelNEntityTree.ChangeEntityView");
                        ((ICacheBase)CacheMgr.PeriodCache).ClearCache();
						if (TreeRoots != null && TreeRoots.Count>0)
						{
							// TreeRoots belong to the previous view and would limit the new roots.
							TreeRoots.Clear();
						}
				        if (userTreeControl.IsFilterResultVisible)
				        {
                            // An open filter list is run again with the last string and page, now
                            // against the new view.
                            userTreeControl.FilterEntityTree(userTreeControl.LastFilterString,userTreeControl.LastIndex);
				        }
						if (EntityViewChangedEvent != null)
						{
							EntityViewChangedEvent(nodeName);
						}
						// This runs the four-argument Init, which assigns the normal root and
						// child callbacks even if selection mode was in use.
						Init(TaskIdMember, PeriodIdMember, AreaCodeMember, IsCacheUnUsed);
					}
					finally
					{
						// Runs in finally, so the wait animation stops even if a step above
						// throws.
						ShowGIFProc.End();
					}
				}
				else
				{
					dropDown.Hide();
				}
			}
		}

		/// <summary>
		/// Hides the popup when the hosted tree loses focus.
		/// </summary>
		void EntityView_LoasFocus(object sender, EventArgs e)
		{
			dropDown.Hide();
		}

        /// <summary>
        /// Receives the id of the view that was switched to.
        /// </summary>
        public delegate void EntityViewChangedHandler(int entityViewId);

		/// <summary>
		/// 树节点字体颜色
		/// </summary>
		public void SetTreeNodeFontColor(TreeNode node, int state)
		{
		    // States 2, 4 and 8 map to the upload, confirm and reject colours; any other state is
		    // black.
		    if (node == null)
		    {
		        // A key with no node in the tree passes null, which is ignored.
		        return;
		    }
			switch (state)
			{
				case 2:
					node.ForeColor = ULUploadColor;
					break;
				case 4:
					node.ForeColor = ULConfirmColor;
					break;
				case 8:
					node.ForeColor = ULRejectColor;
					break;
				default:
					node.ForeColor = Color.Black;
					break;
			}
		}

		private void toolStrip_Paint(object sender, PaintEventArgs e)
		{
			if (toolStrip.RenderMode == ToolStripRenderMode.System)
			{
				// In System render mode, clipping two pixels off the right and bottom keeps the
				// ToolStrip's edge line from being drawn.
				Rectangle rect = new Rectangle(0, 0, toolStrip.Width-2, toolStrip.Height-2);
				e.Graphics.SetClip(rect);
			}
		}

        #region Component Designer generated code

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Holds the 22 property bindings that link this control's properties to the model named
		/// "ModelNEntityTree".
		/// </summary>
		private CaltaFen.ROL.UI.Window.DataBind.ProviderSource providerEntityTree;
		private CaltaFen.Library.UIClient.TreeControlEx.TreeControlEx userTreeControl;
		/// <summary>
		/// Public, and filled at run time by InitImageList.
		/// </summary>
		public System.Windows.Forms.ImageList ilsEntityTree;
		private System.Windows.Forms.Panel pnlTree;
		private System.Windows.Forms.Panel pnlCheckBox;
		private System.Windows.Forms.CheckBox chkCode;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton btnRefresh;
		private System.Windows.Forms.ToolStripButton btnChangeView;

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
		    // Disposes the container components; base.Dispose then handles the child controls.
		    if( disposing && components != null )
		    {
		        components.Dispose();
		    }
		    base.Dispose( disposing );
		}

		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding1 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding2 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding3 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding4 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding5 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding6 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding7 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding8 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding9 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding10 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding11 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding12 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding13 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding14 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding15 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding16 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding17 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding18 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding19 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding20 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding21 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding22 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.Library.UIClient.TreeControlEx.TreeControlBase treeControlBase1 = new CaltaFen.Library.UIClient.TreeControlEx.TreeControlBase();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("");
            CaltaFen.ROL.UI.Window.Core.ModelDefine modelDefine1 = new CaltaFen.ROL.UI.Window.Core.ModelDefine();
            this.providerEntityTree = new CaltaFen.ROL.UI.Window.DataBind.ProviderSource(this.components);
            this.ilsEntityTree = new System.Windows.Forms.ImageList(this.components);
            this.pnlTree = new System.Windows.Forms.Panel();
            this.userTreeControl = new CaltaFen.Library.UIClient.TreeControlEx.TreeControlEx();
            this.pnlCheckBox = new System.Windows.Forms.Panel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnChangeView = new System.Windows.Forms.ToolStripButton();
            this.chkCode = new System.Windows.Forms.CheckBox();
            this.pnlTree.SuspendLayout();
            this.pnlCheckBox.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertyBinding1
            // 
            propertyBinding1.Control = this;
            propertyBinding1.Member = "CurrentNodeMember";
            propertyBinding1.Name = "CurrentNode";
            // 
            // propertyBinding2
            // 
            propertyBinding2.Control = this;
            propertyBinding2.Member = "ChildNodesMember";
            propertyBinding2.Name = "ChildNodes";
            // 
            // propertyBinding3
            // 
            propertyBinding3.Control = this;
            propertyBinding3.Member = "KeyWordsMember";
            propertyBinding3.Name = "KeyWords";
            // 
            // propertyBinding4
            // 
            propertyBinding4.Control = this;
            propertyBinding4.Member = "EntityViewIdMember";
            propertyBinding4.Name = "EntityViewId";
            // 
            // propertyBinding5
            // 
            propertyBinding5.Control = this;
            propertyBinding5.Member = "TaskIdMember";
            propertyBinding5.Name = "TaskId";
            // 
            // propertyBinding6
            // 
            propertyBinding6.Control = this;
            propertyBinding6.Member = "PeriodIdMember";
            propertyBinding6.Name = "PeriodId";
            // 
            // propertyBinding7
            // 
            propertyBinding7.Control = this;
            propertyBinding7.Member = "AreaCodeMember";
            propertyBinding7.Name = "AreaCode";
            // 
            // propertyBinding8
            // 
            propertyBinding8.Control = this;
            propertyBinding8.Member = "ModelNameBaseMember";
            propertyBinding8.Name = "ModelNameBase";
            // 
            // propertyBinding9
            // 
            propertyBinding9.Control = this;
            propertyBinding9.Member = "FilterResultMember";
            propertyBinding9.Name = "FilterResult";
            // 
            // propertyBinding10
            // 
            propertyBinding10.Control = this;
            propertyBinding10.Member = "IndexMember";
            propertyBinding10.Name = "Index";
            // 
            // propertyBinding11
            // 
            propertyBinding11.Control = this;
            propertyBinding11.Member = "IsLoadedAllNodesMember";
            propertyBinding11.Name = "IsLoadedAllNodes";
            // 
            // propertyBinding12
            // 
            propertyBinding12.Control = this;
            propertyBinding12.Member = "GenerateSizeMember";
            propertyBinding12.Name = "GenerateSize";
            // 
            // propertyBinding13
            // 
            propertyBinding13.Control = this;
            propertyBinding13.Member = "FilterNodeNameMember";
            propertyBinding13.Name = "FilterNodeName";
            // 
            // propertyBinding14
            // 
            propertyBinding14.Control = this;
            propertyBinding14.Member = "SelectedEntityKeyDatasMember";
            propertyBinding14.Name = "SelectedEntityKeyDatas";
            // 
            // propertyBinding15
            // 
            propertyBinding15.Control = this;
            propertyBinding15.Member = "TreeRoots";
            propertyBinding15.Name = "TreeRoots";
            // 
            // propertyBinding16
            // 
            propertyBinding16.Control = this;
            propertyBinding16.Member = "FilterIndex";
            propertyBinding16.Name = "FilterIndex";
            // 
            // propertyBinding17
            // 
            propertyBinding17.Control = this;
            propertyBinding17.Member = "FilterPageCount";
            propertyBinding17.Name = "FilterPageCount";
            // 
            // propertyBinding18
            // 
            propertyBinding18.Control = this;
            propertyBinding18.Member = "EntityGroupId";
            propertyBinding18.Name = "EntityGroupId";
            // 
            // propertyBinding19
            // 
            propertyBinding19.Control = this;
            propertyBinding19.Member = "AllEntityViews";
            propertyBinding19.Name = "AllEntityViews";
            // 
            // propertyBinding20
            // 
            propertyBinding20.Control = this;
            propertyBinding20.Member = "ExpandNodeKey";
            propertyBinding20.Name = "ExpandNodeKey";
            // 
            // propertyBinding21
            // 
            propertyBinding21.Control = this;
            propertyBinding21.Member = "ExpandNodesPath";
            propertyBinding21.Name = "ExpandNodesPath";
            // 
            // propertyBinding22
            // 
            propertyBinding22.Control = this;
            propertyBinding22.Member = "QueryVersionDate";
            propertyBinding22.Name = "QueryVersionDate";
            // 
            // providerEntityTree
            // 
            this.providerEntityTree.Bindings.Add(propertyBinding1);
            this.providerEntityTree.Bindings.Add(propertyBinding2);
            this.providerEntityTree.Bindings.Add(propertyBinding3);
            this.providerEntityTree.Bindings.Add(propertyBinding4);
            this.providerEntityTree.Bindings.Add(propertyBinding5);
            this.providerEntityTree.Bindings.Add(propertyBinding6);
            this.providerEntityTree.Bindings.Add(propertyBinding7);
            this.providerEntityTree.Bindings.Add(propertyBinding8);
            this.providerEntityTree.Bindings.Add(propertyBinding9);
            this.providerEntityTree.Bindings.Add(propertyBinding10);
            this.providerEntityTree.Bindings.Add(propertyBinding11);
            this.providerEntityTree.Bindings.Add(propertyBinding12);
            this.providerEntityTree.Bindings.Add(propertyBinding13);
            this.providerEntityTree.Bindings.Add(propertyBinding14);
            this.providerEntityTree.Bindings.Add(propertyBinding15);
            this.providerEntityTree.Bindings.Add(propertyBinding16);
            this.providerEntityTree.Bindings.Add(propertyBinding17);
            this.providerEntityTree.Bindings.Add(propertyBinding18);
            this.providerEntityTree.Bindings.Add(propertyBinding19);
            this.providerEntityTree.Bindings.Add(propertyBinding20);
            this.providerEntityTree.Bindings.Add(propertyBinding21);
            this.providerEntityTree.Bindings.Add(propertyBinding22);
            this.providerEntityTree.CanSetNull = false;
            // 
            // ilsEntityTree
            // 
            this.ilsEntityTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilsEntityTree.ImageSize = new System.Drawing.Size(16, 16);
            this.ilsEntityTree.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlTree
            // 
            this.pnlTree.Controls.Add(this.userTreeControl);
            this.pnlTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTree.Location = new System.Drawing.Point(3, 3);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Padding = new System.Windows.Forms.Padding(3);
            this.pnlTree.Size = new System.Drawing.Size(194, 463);
            this.pnlTree.TabIndex = 1;
            // 
            // userTreeControl
            // 
            this.userTreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userTreeControl.FilterIndex = -1;
            this.userTreeControl.FilterListSelectionMode = System.Windows.Forms.SelectionMode.One;
            this.userTreeControl.FilterResultHeight = 250;
            this.userTreeControl.FilterSelectedIndex = -1;
            this.userTreeControl.IsAllTreeViewLoaded = false;
            this.userTreeControl.IsShowReusltColor = true;
            this.userTreeControl.IsStaticTree = false;
            this.userTreeControl.IsUploadTree = false;
            this.userTreeControl.LastFilterString = "";
            this.userTreeControl.Location = new System.Drawing.Point(3, 3);
            this.userTreeControl.MouseClicks = 1;
            this.userTreeControl.Name = "userTreeControl";
            this.userTreeControl.NodeFullPath = null;
            this.userTreeControl.OnFilterTreeNodes = null;
            this.userTreeControl.OnGetAllRoots = null;
            this.userTreeControl.OnGetChildNodes = null;
            this.userTreeControl.OnGetExpandNodes = null;
            this.userTreeControl.OnGetFilterNodePath = null;
            this.userTreeControl.Padding = new System.Windows.Forms.Padding(1);
            this.userTreeControl.Size = new System.Drawing.Size(188, 457);
            this.userTreeControl.TabIndex = 0;
            treeControlBase1.CurrentLoadType = CaltaFen.Library.UIClient.TreeControlEx.TreeControlBase.LoadType.BaTree;
            treeNode1.Name = "";
            treeNode1.Text = "";
            treeControlBase1.CurrentSearchNode = treeNode1;
            treeControlBase1.DefaultPathString = "";
            treeControlBase1.EntityTreeNodes = null;
            treeControlBase1.GenerateSize = 0;
            treeControlBase1.IsLoadedAllNodes = false;
            treeControlBase1.IsLoadFromEntitySelect = false;
            treeControlBase1.IsSearched = false;
            treeControlBase1.IsStaticTree = false;
            treeControlBase1.OnFilterTreeNodes = null;
            treeControlBase1.OnGetAllRoots = null;
            treeControlBase1.OnGetChildNodes = null;
            treeControlBase1.OnGetExpandNodes = null;
            treeControlBase1.OnGetFilterNodePath = null;
            treeControlBase1.SearchResultColor = System.Drawing.Color.Yellow;
            treeControlBase1.SearchTexts = null;
            this.userTreeControl.TreeControlBase = treeControlBase1;
            // 
            // pnlCheckBox
            // 
            this.pnlCheckBox.Controls.Add(this.toolStrip);
            this.pnlCheckBox.Controls.Add(this.chkCode);
            this.pnlCheckBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCheckBox.Location = new System.Drawing.Point(3, 466);
            this.pnlCheckBox.Name = "pnlCheckBox";
            this.pnlCheckBox.Padding = new System.Windows.Forms.Padding(3);
            this.pnlCheckBox.Size = new System.Drawing.Size(194, 31);
            this.pnlCheckBox.TabIndex = 2;
            // 
            // toolStrip
            // 
            this.toolStrip.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefresh,
            this.btnChangeView});
            this.toolStrip.Location = new System.Drawing.Point(142, 3);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(53, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip_Paint);
            // 
            // btnRefresh
            // 
            this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRefresh.Image = global::CaltaFen.ROL.Client.EntityTree.Properties.Resources.refresh;
            this.btnRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(23, 22);
            this.btnRefresh.Text = "刷新上报状态";
            this.btnRefresh.ToolTipText = "刷新上报状态";
            // 
            // btnChangeView
            // 
            this.btnChangeView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnChangeView.Image = global::CaltaFen.ROL.Client.EntityTree.Properties.Resources.changeview;
            this.btnChangeView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnChangeView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeView.Name = "btnChangeView";
            this.btnChangeView.Size = new System.Drawing.Size(27, 22);
            this.btnChangeView.Text = "切换视图";
            this.btnChangeView.Click += new System.EventHandler(this.btnChangeView_Click);
            // 
            // chkCode
            // 
            this.chkCode.AutoSize = true;
            this.chkCode.Location = new System.Drawing.Point(4, 8);
            this.chkCode.Name = "chkCode";
            this.chkCode.Size = new System.Drawing.Size(72, 16);
            this.chkCode.TabIndex = 0;
            this.chkCode.Text = "显示编码";
            this.chkCode.UseVisualStyleBackColor = true;
            this.chkCode.CheckedChanged += new System.EventHandler(this.chkCode_CheckedChanged);
            // 
            // EntityTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTree);
            this.Controls.Add(this.pnlCheckBox);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            modelDefine1.IsPostBack = false;
            modelDefine1.ModelType = "ModelTEntityTree";
            modelDefine1.Name = "ModelNEntityTree";
            modelDefine1.Provider = this.providerEntityTree;
            modelDefine1.ProviderType = "TreeControlLibrary.EntityTree.Provider";
            modelDefine1.References = null;
            modelDefine1.State = CaltaFen.ROL.UI.Window.Core.ModelStateCode.Stable;
            this.Models.Add(modelDefine1);
            this.Name = "EntityTree";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(200, 500);
            this.Load += new System.EventHandler(this.EntityTree_Load);
            this.pnlTree.ResumeLayout(false);
            this.pnlCheckBox.ResumeLayout(false);
            this.pnlCheckBox.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
	}
}
