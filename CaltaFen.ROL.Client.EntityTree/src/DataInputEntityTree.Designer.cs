namespace CaltaFen.ROL.Client.EntityTree {
    partial class DataInputEntityTree {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
  
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing ) {
            if (disposing && ( components != null )) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TableLayoutPanel tlpDataInputEntityTree;
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding1 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding2 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding3 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding4 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding5 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding6 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding7 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding8 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.Core.ModelDefine modelDefine1 = new CaltaFen.ROL.UI.Window.Core.ModelDefine();
            this.btnTaskSelect = new System.Windows.Forms.Button();
            this.btnEntitySelect = new System.Windows.Forms.Button();
            this.pnlEntityTree = new System.Windows.Forms.Panel();
            this.providerDataInputEntityTree = new CaltaFen.ROL.UI.Window.DataBind.ProviderSource(this.components);
            this.tipButtonText = new System.Windows.Forms.ToolTip(this.components);
            tlpDataInputEntityTree = new System.Windows.Forms.TableLayoutPanel();
            tlpDataInputEntityTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpDataInputEntityTree
            // 
            tlpDataInputEntityTree.ColumnCount = 2;
            tlpDataInputEntityTree.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tlpDataInputEntityTree.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            tlpDataInputEntityTree.Controls.Add(this.btnTaskSelect, 0, 0);
            tlpDataInputEntityTree.Controls.Add(this.btnEntitySelect, 1, 0);
            tlpDataInputEntityTree.Controls.Add(this.pnlEntityTree, 0, 1);
            tlpDataInputEntityTree.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpDataInputEntityTree.Location = new System.Drawing.Point(0, 0);
            tlpDataInputEntityTree.Name = "tlpDataInputEntityTree";
            tlpDataInputEntityTree.RowCount = 2;
            tlpDataInputEntityTree.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tlpDataInputEntityTree.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpDataInputEntityTree.Size = new System.Drawing.Size(280, 500);
            tlpDataInputEntityTree.TabIndex = 1;
            // 
            // btnTaskSelect
            // 
            this.btnTaskSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTaskSelect.Location = new System.Drawing.Point(3, 3);
            this.btnTaskSelect.Name = "btnTaskSelect";
            this.btnTaskSelect.Size = new System.Drawing.Size(106, 24);
            this.btnTaskSelect.TabIndex = 0;
            this.btnTaskSelect.UseVisualStyleBackColor = true;
            this.btnTaskSelect.TextChanged += new System.EventHandler(this.btnTaskSelect_TextChanged);
            this.btnTaskSelect.Click += new System.EventHandler(this.btnTaskSelect_Click);
            // 
            // btnEntitySelect
            // 
            this.btnEntitySelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEntitySelect.Location = new System.Drawing.Point(115, 3);
            this.btnEntitySelect.Name = "btnEntitySelect";
            this.btnEntitySelect.Size = new System.Drawing.Size(162, 24);
            this.btnEntitySelect.TabIndex = 1;
            this.btnEntitySelect.UseVisualStyleBackColor = true;
            this.btnEntitySelect.TextChanged += new System.EventHandler(this.btnEntitySelect_TextChanged);
            this.btnEntitySelect.Click += new System.EventHandler(this.btnEntitySelect_Click);
            // 
            // pnlEntityTree
            // 
            tlpDataInputEntityTree.SetColumnSpan(this.pnlEntityTree, 2);
            this.pnlEntityTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEntityTree.Location = new System.Drawing.Point(3, 33);
            this.pnlEntityTree.Name = "pnlEntityTree";
            this.pnlEntityTree.Size = new System.Drawing.Size(274, 464);
            this.pnlEntityTree.TabIndex = 2;
            // 
            // providerDataInputEntityTree
            // 
            propertyBinding1.Control = this;
            propertyBinding1.Member = "AllEntityCountMember";
            propertyBinding1.Name = "AllEntityCount";
            propertyBinding2.Control = this;
            propertyBinding2.Member = "EntityViewCountMember";
            propertyBinding2.Name = "EntityViewCount";
            propertyBinding3.Control = this;
            propertyBinding3.Member = "CurrentEntityViewIdMember";
            propertyBinding3.Name = "CurrentEntityViewId";
            propertyBinding4.Control = this;
            propertyBinding4.Member = "IsAllMember";
            propertyBinding4.Name = "IsAll";
            propertyBinding5.Control = this;
            propertyBinding5.Member = "CurrentEntityMember";
            propertyBinding5.Name = "CurrentEntity";
            propertyBinding6.Control = this;
            propertyBinding6.Member = "SelectedEntityKeyDatasMember";
            propertyBinding6.Name = "SelectedEntityKeyDatas";
            propertyBinding7.Control = this;
            propertyBinding7.Member = "DefaultPathStringMember";
            propertyBinding7.Name = "DefaultPathString";
            propertyBinding8.Control = this;
            propertyBinding8.Member = "TaskInfoMember";
            propertyBinding8.Name = "TaskInfo";
            this.providerDataInputEntityTree.Bindings.Add(propertyBinding1);
            this.providerDataInputEntityTree.Bindings.Add(propertyBinding2);
            this.providerDataInputEntityTree.Bindings.Add(propertyBinding3);
            this.providerDataInputEntityTree.Bindings.Add(propertyBinding4);
            this.providerDataInputEntityTree.Bindings.Add(propertyBinding5);
            this.providerDataInputEntityTree.Bindings.Add(propertyBinding6);
            this.providerDataInputEntityTree.Bindings.Add(propertyBinding7);
            this.providerDataInputEntityTree.Bindings.Add(propertyBinding8);
            this.providerDataInputEntityTree.CanSetNull = false;
            // 
            // DataInputEntityTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(tlpDataInputEntityTree);
            modelDefine1.IsPostBack = false;
            modelDefine1.ModelType = "ModelTDataInputEntityTree";
            modelDefine1.Name = "ModelNDataInputEntityTree";
            modelDefine1.Provider = this.providerDataInputEntityTree;
            modelDefine1.ProviderType = "DataInputEntityTreeControlLibrary.DataInputEntityTree.Provider";
            modelDefine1.References = null;
            modelDefine1.State = CaltaFen.ROL.UI.Window.Core.ModelStateCode.未提交;
            this.Models.Add(modelDefine1);
            this.Name = "DataInputEntityTree";
            this.Size = new System.Drawing.Size(280, 500);
            tlpDataInputEntityTree.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.Button btnTaskSelect;
        private System.Windows.Forms.Button btnEntitySelect;
        private System.Windows.Forms.Panel pnlEntityTree;
        private CaltaFen.ROL.UI.Window.DataBind.ProviderSource providerDataInputEntityTree;
        private System.Windows.Forms.ToolTip tipButtonText;
        #endregion
    }
}
