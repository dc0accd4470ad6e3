namespace CaltaFen.ROL.Client.EntityTree
{
    partial class EntitySelect
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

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
            CaltaFen.ROL.UI.Window.Core.ModelDefine modelDefine1 = new CaltaFen.ROL.UI.Window.Core.ModelDefine();
            this.providerEntitySelect = new CaltaFen.ROL.UI.Window.DataBind.ProviderSource(this.components);
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnUploadState = new System.Windows.Forms.Button();
            this.btnDeleteOnePage = new System.Windows.Forms.Button();
            this.btnAllDelete = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSelectByFlag = new System.Windows.Forms.Button();
            this.btnSetSearchFlag = new System.Windows.Forms.Button();
            this.btnReportType = new System.Windows.Forms.Button();
            this.btnImportFromFile = new System.Windows.Forms.Button();
            this.btnSearchByName = new System.Windows.Forms.Button();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.btnAllChild = new System.Windows.Forms.Button();
            this.btnDirectChild = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.pnlResultCount = new System.Windows.Forms.Panel();
            this.pageSelect = new CaltaFen.CommonControl.Control.PageSelect.PageSelect();
            this.pnlTreeNodeCount = new System.Windows.Forms.Panel();
            this.chkFromCurNode = new System.Windows.Forms.CheckBox();
            this.lblTreeNodeCount = new System.Windows.Forms.Label();
            this.chkSelectFromSelected = new System.Windows.Forms.CheckBox();
            this.tipButton = new System.Windows.Forms.ToolTip(this.components);
            this.picFilter = new System.Windows.Forms.PictureBox();
            this.picNext = new System.Windows.Forms.PictureBox();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.tlpSelectField = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSelectFilter = new System.Windows.Forms.Panel();
            this.btnFormulaSubmit = new System.Windows.Forms.Button();
            this.btnFormulaSelect = new System.Windows.Forms.Button();
            this.cmbPeriod = new System.Windows.Forms.ComboBox();
            this.cmbFormula = new System.Windows.Forms.ComboBox();
            this.txtSearchString = new System.Windows.Forms.TextBox();
            this.lblFormula = new System.Windows.Forms.Label();
            this.lblSelectString = new System.Windows.Forms.Label();
            this.grpTree = new System.Windows.Forms.GroupBox();
            this.grpResult = new System.Windows.Forms.GroupBox();
            this.lstSelectResult = new System.Windows.Forms.ListBox();
            this.pnlButton.SuspendLayout();
            this.pnlResultCount.SuspendLayout();
            this.pnlTreeNodeCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            this.tlpSelectField.SuspendLayout();
            this.pnlSelectFilter.SuspendLayout();
            this.grpResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // providerEntitySelect
            // 
            propertyBinding1.Control = this;
            propertyBinding1.Member = "AllEntityCountMember";
            propertyBinding1.Name = "AllEntityCount";
            propertyBinding2.Control = this;
            propertyBinding2.Member = "IsFromCurNode";
            propertyBinding2.Name = "IsFromCurNode";
            propertyBinding3.Control = this;
            propertyBinding3.Member = "TaskIdMember";
            propertyBinding3.Name = "TaskId";
            propertyBinding4.Control = this;
            propertyBinding4.Member = "EntityViewIdMember";
            propertyBinding4.Name = "EntityViewId";
            propertyBinding5.Control = this;
            propertyBinding5.Member = "CurrentEntityKeyDataMember";
            propertyBinding5.Name = "CurrentEntityKeyData";
            propertyBinding6.Control = this;
            propertyBinding6.Member = "SelectedEntityKeyDatasMember";
            propertyBinding6.Name = "SelectedEntityKeyDatas";
            propertyBinding7.Control = this;
            propertyBinding7.Member = "AddedItemsMember";
            propertyBinding7.Name = "AddedItems";
            propertyBinding8.Control = this;
            propertyBinding8.Member = "IsAllCheckedMember";
            propertyBinding8.Name = "IsAllChecked";
            propertyBinding9.Control = this;
            propertyBinding9.Member = "FormulaStrMember";
            propertyBinding9.Name = "FormulaStr";
            propertyBinding10.Control = this;
            propertyBinding10.Member = "PeriodStrMember";
            propertyBinding10.Name = "PeriodStr";
            propertyBinding11.Control = this;
            propertyBinding11.Member = "BBLXFieldCodeMember";
            propertyBinding11.Name = "BBLXFieldCode";
            propertyBinding12.Control = this;
            propertyBinding12.Member = "KeyWordsMember";
            propertyBinding12.Name = "KeyWords";
            propertyBinding13.Control = this;
            propertyBinding13.Member = "EntityKeyDataFromFileMember";
            propertyBinding13.Name = "EntityKeyDataFromFile";
            propertyBinding14.Control = this;
            propertyBinding14.Member = "AlertMessageMember";
            propertyBinding14.Name = "AlertMessage";
            propertyBinding15.Control = this;
            propertyBinding15.Member = "FormulaListMember";
            propertyBinding15.Name = "FormulaList";
            propertyBinding16.Control = this;
            propertyBinding16.Member = "PeriodMember";
            propertyBinding16.Name = "Period";
            propertyBinding17.Control = this;
            propertyBinding17.Member = "PeriodItemsMember";
            propertyBinding17.Name = "PeriodItems";
            propertyBinding18.Control = this;
            propertyBinding18.Member = "DataAreaCodeMember";
            propertyBinding18.Name = "DataAreaCode";
            propertyBinding19.Control = this;
            propertyBinding19.Member = "OperateName";
            propertyBinding19.Name = "OperateName";
            this.providerEntitySelect.Bindings.Add(propertyBinding1);
            this.providerEntitySelect.Bindings.Add(propertyBinding2);
            this.providerEntitySelect.Bindings.Add(propertyBinding3);
            this.providerEntitySelect.Bindings.Add(propertyBinding4);
            this.providerEntitySelect.Bindings.Add(propertyBinding5);
            this.providerEntitySelect.Bindings.Add(propertyBinding6);
            this.providerEntitySelect.Bindings.Add(propertyBinding7);
            this.providerEntitySelect.Bindings.Add(propertyBinding8);
            this.providerEntitySelect.Bindings.Add(propertyBinding9);
            this.providerEntitySelect.Bindings.Add(propertyBinding10);
            this.providerEntitySelect.Bindings.Add(propertyBinding11);
            this.providerEntitySelect.Bindings.Add(propertyBinding12);
            this.providerEntitySelect.Bindings.Add(propertyBinding13);
            this.providerEntitySelect.Bindings.Add(propertyBinding14);
            this.providerEntitySelect.Bindings.Add(propertyBinding15);
            this.providerEntitySelect.Bindings.Add(propertyBinding16);
            this.providerEntitySelect.Bindings.Add(propertyBinding17);
            this.providerEntitySelect.Bindings.Add(propertyBinding18);
            this.providerEntitySelect.Bindings.Add(propertyBinding19);
            this.providerEntitySelect.CanSetNull = false;
            // 
            // pnlButton
            // 
            this.pnlButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlButton.Controls.Add(this.btnUploadState);
            this.pnlButton.Controls.Add(this.btnDeleteOnePage);
            this.pnlButton.Controls.Add(this.btnAllDelete);
            this.pnlButton.Controls.Add(this.btnDelete);
            this.pnlButton.Controls.Add(this.btnSelectByFlag);
            this.pnlButton.Controls.Add(this.btnSetSearchFlag);
            this.pnlButton.Controls.Add(this.btnReportType);
            this.pnlButton.Controls.Add(this.btnImportFromFile);
            this.pnlButton.Controls.Add(this.btnSearchByName);
            this.pnlButton.Controls.Add(this.btnAllSelect);
            this.pnlButton.Controls.Add(this.btnAllChild);
            this.pnlButton.Controls.Add(this.btnDirectChild);
            this.pnlButton.Controls.Add(this.btnSelect);
            this.pnlButton.Location = new System.Drawing.Point(322, 66);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(94, 343);
            this.pnlButton.TabIndex = 2;
            // 
            // btnUploadState
            // 
            this.btnUploadState.Location = new System.Drawing.Point(10, 185);
            this.btnUploadState.Name = "btnUploadState";
            this.btnUploadState.Size = new System.Drawing.Size(75, 23);
            this.btnUploadState.TabIndex = 74;
            this.btnUploadState.Text = "上报状态";
            this.btnUploadState.UseVisualStyleBackColor = true;
            this.btnUploadState.Click += new System.EventHandler(this.btnUploadState_Click);
            // 
            // btnDeleteOnePage
            // 
            this.btnDeleteOnePage.Location = new System.Drawing.Point(10, 289);
            this.btnDeleteOnePage.Name = "btnDeleteOnePage";
            this.btnDeleteOnePage.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteOnePage.TabIndex = 73;
            this.btnDeleteOnePage.Text = "删除当前页";
            this.btnDeleteOnePage.UseVisualStyleBackColor = true;
            this.btnDeleteOnePage.Click += new System.EventHandler(this.btnDeleteOnePage_Click);
            // 
            // btnAllDelete
            // 
            this.btnAllDelete.Location = new System.Drawing.Point(10, 315);
            this.btnAllDelete.Name = "btnAllDelete";
            this.btnAllDelete.Size = new System.Drawing.Size(75, 23);
            this.btnAllDelete.TabIndex = 72;
            this.btnAllDelete.Text = "全部删除";
            this.btnAllDelete.UseVisualStyleBackColor = true;
            this.btnAllDelete.Click += new System.EventHandler(this.btnAllDelete_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(10, 263);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 71;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSelectByFlag
            // 
            this.btnSelectByFlag.Location = new System.Drawing.Point(10, 237);
            this.btnSelectByFlag.Name = "btnSelectByFlag";
            this.btnSelectByFlag.Size = new System.Drawing.Size(75, 23);
            this.btnSelectByFlag.TabIndex = 70;
            this.btnSelectByFlag.Text = "按标志选择";
            this.btnSelectByFlag.UseVisualStyleBackColor = true;
            this.btnSelectByFlag.Click += new System.EventHandler(this.btnSelectByFlag_Click);
            // 
            // btnSetSearchFlag
            // 
            this.btnSetSearchFlag.Enabled = false;
            this.btnSetSearchFlag.Location = new System.Drawing.Point(10, 211);
            this.btnSetSearchFlag.Name = "btnSetSearchFlag";
            this.btnSetSearchFlag.Size = new System.Drawing.Size(75, 23);
            this.btnSetSearchFlag.TabIndex = 69;
            this.btnSetSearchFlag.Text = "设选择标志";
            this.btnSetSearchFlag.UseVisualStyleBackColor = true;
            this.btnSetSearchFlag.Click += new System.EventHandler(this.btnSetSearchFlag_Click);
            // 
            // btnReportType
            // 
            this.btnReportType.Location = new System.Drawing.Point(10, 159);
            this.btnReportType.Name = "btnReportType";
            this.btnReportType.Size = new System.Drawing.Size(75, 23);
            this.btnReportType.TabIndex = 68;
            this.btnReportType.Text = "报表类型";
            this.btnReportType.UseVisualStyleBackColor = true;
            this.btnReportType.Click += new System.EventHandler(this.btnReportType_Click);
            // 
            // btnImportFromFile
            // 
            this.btnImportFromFile.Location = new System.Drawing.Point(10, 133);
            this.btnImportFromFile.Name = "btnImportFromFile";
            this.btnImportFromFile.Size = new System.Drawing.Size(75, 23);
            this.btnImportFromFile.TabIndex = 67;
            this.btnImportFromFile.Text = "从文件导入";
            this.btnImportFromFile.UseVisualStyleBackColor = true;
            this.btnImportFromFile.Click += new System.EventHandler(this.btnImportFromFile_Click);
            // 
            // btnSearchByName
            // 
            this.btnSearchByName.Location = new System.Drawing.Point(10, 107);
            this.btnSearchByName.Name = "btnSearchByName";
            this.btnSearchByName.Size = new System.Drawing.Size(75, 23);
            this.btnSearchByName.TabIndex = 66;
            this.btnSearchByName.Text = "按名称查找";
            this.btnSearchByName.UseVisualStyleBackColor = true;
            this.btnSearchByName.Click += new System.EventHandler(this.btnSearchByName_Click);
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.Location = new System.Drawing.Point(10, 81);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(75, 23);
            this.btnAllSelect.TabIndex = 65;
            this.btnAllSelect.Text = "全部选择";
            this.btnAllSelect.UseVisualStyleBackColor = true;
            this.btnAllSelect.Click += new System.EventHandler(this.btnAllSelect_Click);
            // 
            // btnAllChild
            // 
            this.btnAllChild.Location = new System.Drawing.Point(10, 55);
            this.btnAllChild.Name = "btnAllChild";
            this.btnAllChild.Size = new System.Drawing.Size(75, 23);
            this.btnAllChild.TabIndex = 64;
            this.btnAllChild.Text = "所有下级";
            this.btnAllChild.UseVisualStyleBackColor = true;
            this.btnAllChild.Click += new System.EventHandler(this.btnAllChild_Click);
            // 
            // btnDirectChild
            // 
            this.btnDirectChild.Location = new System.Drawing.Point(10, 29);
            this.btnDirectChild.Name = "btnDirectChild";
            this.btnDirectChild.Size = new System.Drawing.Size(75, 23);
            this.btnDirectChild.TabIndex = 63;
            this.btnDirectChild.Text = "直接下级";
            this.btnDirectChild.UseVisualStyleBackColor = true;
            this.btnDirectChild.Click += new System.EventHandler(this.btnDirectChild_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(10, 3);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 62;
            this.btnSelect.Text = "选择";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // pnlResultCount
            // 
            this.pnlResultCount.Controls.Add(this.pageSelect);
            this.pnlResultCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlResultCount.Location = new System.Drawing.Point(422, 415);
            this.pnlResultCount.Name = "pnlResultCount";
            this.pnlResultCount.Size = new System.Drawing.Size(310, 29);
            this.pnlResultCount.TabIndex = 1;
            // 
            // pageSelect
            // 
            this.pageSelect.AutoSize = true;
            this.pageSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageSelect.Location = new System.Drawing.Point(0, 0);
            this.pageSelect.Name = "pageSelect";
            this.pageSelect.PageCount = 0;
            this.pageSelect.PageIndex = 0;
            this.pageSelect.Size = new System.Drawing.Size(310, 29);
            this.pageSelect.TabIndex = 0;
            this.pageSelect.TotalCount = 0;
            this.pageSelect.SelectPage += new CaltaFen.CommonControl.Control.PageSelect.DelegatePageSelect(this.pageSelect_SelectPage);
            this.pageSelect.Leave += new System.EventHandler(this.pageSelect_Leave);
            this.pageSelect.Enter += new System.EventHandler(this.pageSelect_Enter);
            // 
            // pnlTreeNodeCount
            // 
            this.pnlTreeNodeCount.Controls.Add(this.chkFromCurNode);
            this.pnlTreeNodeCount.Controls.Add(this.lblTreeNodeCount);
            this.pnlTreeNodeCount.Controls.Add(this.chkSelectFromSelected);
            this.pnlTreeNodeCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTreeNodeCount.Location = new System.Drawing.Point(6, 415);
            this.pnlTreeNodeCount.Name = "pnlTreeNodeCount";
            this.pnlTreeNodeCount.Size = new System.Drawing.Size(310, 29);
            this.pnlTreeNodeCount.TabIndex = 1;
            // 
            // chkFromCurNode
            // 
            this.chkFromCurNode.AutoSize = true;
            this.chkFromCurNode.Checked = true;
            this.chkFromCurNode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFromCurNode.Location = new System.Drawing.Point(6, 7);
            this.chkFromCurNode.Name = "chkFromCurNode";
            this.chkFromCurNode.Size = new System.Drawing.Size(96, 16);
            this.chkFromCurNode.TabIndex = 2;
            this.chkFromCurNode.Text = "从子树中挑选";
            this.chkFromCurNode.UseVisualStyleBackColor = true;
            this.chkFromCurNode.CheckedChanged += new System.EventHandler(this.chkFromCurNode_CheckedChanged);
            // 
            // lblTreeNodeCount
            // 
            this.lblTreeNodeCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTreeNodeCount.AutoSize = true;
            this.lblTreeNodeCount.Location = new System.Drawing.Point(239, 8);
            this.lblTreeNodeCount.Name = "lblTreeNodeCount";
            this.lblTreeNodeCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTreeNodeCount.Size = new System.Drawing.Size(35, 12);
            this.lblTreeNodeCount.TabIndex = 1;
            this.lblTreeNodeCount.Text = "共0项";
            // 
            // chkSelectFromSelected
            // 
            this.chkSelectFromSelected.AutoSize = true;
            this.chkSelectFromSelected.Location = new System.Drawing.Point(111, 7);
            this.chkSelectFromSelected.Name = "chkSelectFromSelected";
            this.chkSelectFromSelected.Size = new System.Drawing.Size(96, 16);
            this.chkSelectFromSelected.TabIndex = 0;
            this.chkSelectFromSelected.Text = "从已选中挑选";
            this.chkSelectFromSelected.UseVisualStyleBackColor = true;
            // 
            // picFilter
            // 
            this.picFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picFilter.Image = global::CaltaFen.ROL.Client.EntityTree.Properties.Resources.l_guolv_01;
            this.picFilter.InitialImage = global::CaltaFen.ROL.Client.EntityTree.Properties.Resources.l_guolv_03;
            this.picFilter.Location = new System.Drawing.Point(700, 7);
            this.picFilter.Name = "picFilter";
            this.picFilter.Size = new System.Drawing.Size(18, 18);
            this.picFilter.TabIndex = 6;
            this.picFilter.TabStop = false;
            this.tipButton.SetToolTip(this.picFilter, "过滤");
            this.picFilter.MouseLeave += new System.EventHandler(this.picFilter_MouseLeave);
            this.picFilter.Click += new System.EventHandler(this.picFilter_Click);
            this.picFilter.MouseEnter += new System.EventHandler(this.picFilter_MouseEnter);
            // 
            // picNext
            // 
            this.picNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picNext.Image = global::CaltaFen.ROL.Client.EntityTree.Properties.Resources.l_paixu_01;
            this.picNext.InitialImage = global::CaltaFen.ROL.Client.EntityTree.Properties.Resources.l_paixu_03;
            this.picNext.Location = new System.Drawing.Point(675, 7);
            this.picNext.Name = "picNext";
            this.picNext.Size = new System.Drawing.Size(18, 18);
            this.picNext.TabIndex = 5;
            this.picNext.TabStop = false;
            this.tipButton.SetToolTip(this.picNext, "下一个");
            this.picNext.MouseLeave += new System.EventHandler(this.picNext_MouseLeave);
            this.picNext.Click += new System.EventHandler(this.picNext_Click);
            this.picNext.MouseEnter += new System.EventHandler(this.picNext_MouseEnter);
            // 
            // picSearch
            // 
            this.picSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picSearch.Image = global::CaltaFen.ROL.Client.EntityTree.Properties.Resources.l_search_01;
            this.picSearch.ImageLocation = "";
            this.picSearch.InitialImage = global::CaltaFen.ROL.Client.EntityTree.Properties.Resources.l_search_03;
            this.picSearch.Location = new System.Drawing.Point(651, 7);
            this.picSearch.Name = "picSearch";
            this.picSearch.Size = new System.Drawing.Size(18, 18);
            this.picSearch.TabIndex = 4;
            this.picSearch.TabStop = false;
            this.tipButton.SetToolTip(this.picSearch, "本地查找");
            this.picSearch.MouseLeave += new System.EventHandler(this.picSearch_MouseLeave);
            this.picSearch.Click += new System.EventHandler(this.picSearch_Click);
            this.picSearch.MouseEnter += new System.EventHandler(this.picSearch_MouseEnter);
            // 
            // tlpSelectField
            // 
            this.tlpSelectField.ColumnCount = 5;
            this.tlpSelectField.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpSelectField.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSelectField.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpSelectField.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSelectField.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpSelectField.Controls.Add(this.pnlSelectFilter, 1, 1);
            this.tlpSelectField.Controls.Add(this.pnlResultCount, 3, 3);
            this.tlpSelectField.Controls.Add(this.pnlTreeNodeCount, 1, 3);
            this.tlpSelectField.Controls.Add(this.pnlButton, 2, 2);
            this.tlpSelectField.Controls.Add(this.grpTree, 1, 2);
            this.tlpSelectField.Controls.Add(this.grpResult, 3, 2);
            this.tlpSelectField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSelectField.Location = new System.Drawing.Point(0, 0);
            this.tlpSelectField.Name = "tlpSelectField";
            this.tlpSelectField.RowCount = 5;
            this.tlpSelectField.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpSelectField.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpSelectField.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSelectField.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpSelectField.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpSelectField.Size = new System.Drawing.Size(740, 450);
            this.tlpSelectField.TabIndex = 2;
            this.tlpSelectField.SetColumnSpan(this.pnlSelectFilter, 3);
            // 
            // pnlSelectFilter
            // 
            this.pnlSelectFilter.Controls.Add(this.btnFormulaSubmit);
            this.pnlSelectFilter.Controls.Add(this.btnFormulaSelect);
            this.pnlSelectFilter.Controls.Add(this.cmbPeriod);
            this.pnlSelectFilter.Controls.Add(this.picFilter);
            this.pnlSelectFilter.Controls.Add(this.picNext);
            this.pnlSelectFilter.Controls.Add(this.picSearch);
            this.pnlSelectFilter.Controls.Add(this.cmbFormula);
            this.pnlSelectFilter.Controls.Add(this.txtSearchString);
            this.pnlSelectFilter.Controls.Add(this.lblFormula);
            this.pnlSelectFilter.Controls.Add(this.lblSelectString);
            this.pnlSelectFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelectFilter.Location = new System.Drawing.Point(6, 6);
            this.pnlSelectFilter.Name = "pnlSelectFilter";
            this.pnlSelectFilter.Padding = new System.Windows.Forms.Padding(3);
            this.pnlSelectFilter.Size = new System.Drawing.Size(726, 54);
            this.pnlSelectFilter.TabIndex = 5;
            // 
            // btnFormulaSubmit
            // 
            this.btnFormulaSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFormulaSubmit.Image = global::CaltaFen.ROL.Client.EntityTree.Properties.Resources.formula_submit;
            this.btnFormulaSubmit.Location = new System.Drawing.Point(679, 30);
            this.btnFormulaSubmit.Name = "btnFormulaSubmit";
            this.btnFormulaSubmit.Size = new System.Drawing.Size(20, 20);
            this.btnFormulaSubmit.TabIndex = 11;
            this.btnFormulaSubmit.UseVisualStyleBackColor = true;
            this.btnFormulaSubmit.Click += new System.EventHandler(this.btnFormulaSubmit_Click);
            // 
            // btnFormulaSelect
            // 
            this.btnFormulaSelect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFormulaSelect.Image = global::CaltaFen.ROL.Client.EntityTree.Properties.Resources.formula_select;
            this.btnFormulaSelect.Location = new System.Drawing.Point(652, 30);
            this.btnFormulaSelect.Name = "btnFormulaSelect";
            this.btnFormulaSelect.Size = new System.Drawing.Size(20, 20);
            this.btnFormulaSelect.TabIndex = 10;
            this.btnFormulaSelect.UseVisualStyleBackColor = true;
            this.btnFormulaSelect.Click += new System.EventHandler(this.btnFormulaSelect_Click);
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriod.FormattingEnabled = true;
            this.cmbPeriod.Location = new System.Drawing.Point(75, 30);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(121, 20);
            this.cmbPeriod.TabIndex = 9;
            // 
            // cmbFormula
            // 
            this.cmbFormula.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFormula.FormattingEnabled = true;
            this.cmbFormula.Location = new System.Drawing.Point(209, 30);
            this.cmbFormula.Name = "cmbFormula";
            this.cmbFormula.Size = new System.Drawing.Size(437, 20);
            this.cmbFormula.TabIndex = 3;
            this.cmbFormula.SelectedIndexChanged += new System.EventHandler(this.cmbFormula_SelectedIndexChanged);
            // 
            // txtSearchString
            // 
            this.txtSearchString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchString.Location = new System.Drawing.Point(75, 5);
            this.txtSearchString.Name = "txtSearchString";
            this.txtSearchString.Size = new System.Drawing.Size(571, 21);
            this.txtSearchString.TabIndex = 2;
            // 
            // lblFormula
            // 
            this.lblFormula.AutoSize = true;
            this.lblFormula.Location = new System.Drawing.Point(13, 34);
            this.lblFormula.Name = "lblFormula";
            this.lblFormula.Size = new System.Drawing.Size(65, 12);
            this.lblFormula.TabIndex = 1;
            this.lblFormula.Text = "选择条件：";
            // 
            // lblSelectString
            // 
            this.lblSelectString.AutoSize = true;
            this.lblSelectString.Location = new System.Drawing.Point(13, 9);
            this.lblSelectString.Name = "lblSelectString";
            this.lblSelectString.Size = new System.Drawing.Size(65, 12);
            this.lblSelectString.TabIndex = 0;
            this.lblSelectString.Text = "查找内容：";
            // 
            // grpTree
            // 
            this.grpTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTree.Location = new System.Drawing.Point(6, 66);
            this.grpTree.Name = "grpTree";
            this.grpTree.Padding = new System.Windows.Forms.Padding(1);
            this.grpTree.Size = new System.Drawing.Size(310, 343);
            this.grpTree.TabIndex = 3;
            this.grpTree.TabStop = false;
            // 
            // grpResult
            // 
            this.grpResult.Controls.Add(this.lstSelectResult);
            this.grpResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpResult.Location = new System.Drawing.Point(422, 66);
            this.grpResult.Name = "grpResult";
            this.grpResult.Padding = new System.Windows.Forms.Padding(5, 4, 5, 1);
            this.grpResult.Size = new System.Drawing.Size(310, 343);
            this.grpResult.TabIndex = 4;
            this.grpResult.TabStop = false;
            // 
            // lstSelectResult
            // 
            this.lstSelectResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSelectResult.FormattingEnabled = true;
            this.lstSelectResult.ItemHeight = 12;
            this.lstSelectResult.Location = new System.Drawing.Point(5, 18);
            this.lstSelectResult.Margin = new System.Windows.Forms.Padding(0);
            this.lstSelectResult.Name = "lstSelectResult";
            this.lstSelectResult.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstSelectResult.Size = new System.Drawing.Size(300, 316);
            this.lstSelectResult.TabIndex = 0;
            this.lstSelectResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstSelectResult_MouseDoubleClick);
            // 
            // EntitySelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpSelectField);
            modelDefine1.IsPostBack = false;
            modelDefine1.ModelType = "ModelTEntitySelect";
            modelDefine1.Name = "ModelNEntitySelect";
            modelDefine1.Provider = this.providerEntitySelect;
            modelDefine1.ProviderType = "EntitySelectControlLibrary.EntitySelect.Provider";
            modelDefine1.References = null;
            modelDefine1.State = default(CaltaFen.ROL.UI.Window.Core.ModelStateCode);
            this.Models.Add(modelDefine1);
            this.Name = "EntitySelect";
            this.Size = new System.Drawing.Size(740, 450);
            this.Load += new System.EventHandler(this.EntitySelect_Load);
            this.pnlButton.ResumeLayout(false);
            this.pnlResultCount.ResumeLayout(false);
            this.pnlResultCount.PerformLayout();
            this.pnlTreeNodeCount.ResumeLayout(false);
            this.pnlTreeNodeCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            this.tlpSelectField.ResumeLayout(false);
            this.pnlSelectFilter.ResumeLayout(false);
            this.pnlSelectFilter.PerformLayout();
            this.grpResult.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Panel pnlTreeNodeCount;
        private System.Windows.Forms.Panel pnlResultCount;
        private System.Windows.Forms.Label lblTreeNodeCount;
        private System.Windows.Forms.CheckBox chkSelectFromSelected;
        private System.Windows.Forms.ToolTip tipButton;
        private System.Windows.Forms.TableLayoutPanel tlpSelectField;
        private CaltaFen.ROL.UI.Window.DataBind.ProviderSource providerEntitySelect;
        private System.Windows.Forms.GroupBox grpTree;
        private System.Windows.Forms.GroupBox grpResult;
        private System.Windows.Forms.ListBox lstSelectResult;
        private System.Windows.Forms.Button btnDeleteOnePage;
        private System.Windows.Forms.Button btnAllDelete;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSelectByFlag;
        private System.Windows.Forms.Button btnSetSearchFlag;
        private System.Windows.Forms.Button btnReportType;
        private System.Windows.Forms.Button btnImportFromFile;
        private System.Windows.Forms.Button btnSearchByName;
        private System.Windows.Forms.Button btnAllSelect;
        private System.Windows.Forms.Button btnAllChild;
        private System.Windows.Forms.Button btnDirectChild;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Panel pnlSelectFilter;
        private System.Windows.Forms.ComboBox cmbPeriod;
        private System.Windows.Forms.PictureBox picFilter;
        private System.Windows.Forms.PictureBox picNext;
        private System.Windows.Forms.PictureBox picSearch;
        private System.Windows.Forms.ComboBox cmbFormula;
        private System.Windows.Forms.TextBox txtSearchString;
        private System.Windows.Forms.Label lblFormula;
        private System.Windows.Forms.Label lblSelectString;
        private CaltaFen.CommonControl.Control.PageSelect.PageSelect pageSelect;
        private System.Windows.Forms.Button btnUploadState;
        private System.Windows.Forms.Button btnFormulaSelect;
        private System.Windows.Forms.Button btnFormulaSubmit;
        private System.Windows.Forms.CheckBox chkFromCurNode;
    }
}
