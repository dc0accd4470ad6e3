namespace CaltaFen.XBRL.MappingOcx
{
    partial class MapSetCtrl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapSetCtrl));
            this.gdMap = new AxJQGridViewControl.AxJQGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSetFlowDim = new System.Windows.Forms.Button();
            this.btnSetDimesion = new System.Windows.Forms.Button();
            this.btnLocateRole = new System.Windows.Forms.Button();
            this.btnLock = new System.Windows.Forms.Button();
            this.btnAutoMap = new System.Windows.Forms.Button();
            this.btnSetDecimal = new System.Windows.Forms.Button();
            this.btnSetUnit = new System.Windows.Forms.Button();
            this.btnSetPeriod = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCheckRepeatMap = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gdMap)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gdMap
            // 
            this.gdMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdMap.Location = new System.Drawing.Point(0, 85);
            this.gdMap.Name = "gdMap";
            this.gdMap.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("gdMap.OcxState")));
            this.gdMap.Size = new System.Drawing.Size(730, 500);
            this.gdMap.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.btnRemove);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnCheckRepeatMap);
            this.panel1.Controls.Add(this.btnSetFlowDim);
            this.panel1.Controls.Add(this.btnSetDimesion);
            this.panel1.Controls.Add(this.btnLocateRole);
            this.panel1.Controls.Add(this.btnLock);
            this.panel1.Controls.Add(this.btnAutoMap);
            this.panel1.Controls.Add(this.btnSetDecimal);
            this.panel1.Controls.Add(this.btnSetUnit);
            this.panel1.Controls.Add(this.btnSetPeriod);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(730, 85);
            this.panel1.TabIndex = 4;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(11, 60);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(707, 21);
            this.textBox1.TabIndex = 2;
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.Location = new System.Drawing.Point(562, 31);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Text = "清除所选";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(643, 31);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "全部清除";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(11, 31);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(92, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "设置报送规则";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSetFlowDim
            // 
            this.btnSetFlowDim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetFlowDim.Location = new System.Drawing.Point(319, 6);
            this.btnSetFlowDim.Name = "btnSetFlowDim";
            this.btnSetFlowDim.Size = new System.Drawing.Size(75, 23);
            this.btnSetFlowDim.TabIndex = 1;
            this.btnSetFlowDim.Text = "设置元组";
            this.btnSetFlowDim.UseVisualStyleBackColor = true;
            this.btnSetFlowDim.Click += new System.EventHandler(this.btnSetFlowDim_Click);
            // 
            // btnSetDimesion
            // 
            this.btnSetDimesion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetDimesion.Location = new System.Drawing.Point(481, 6);
            this.btnSetDimesion.Name = "btnSetDimesion";
            this.btnSetDimesion.Size = new System.Drawing.Size(75, 23);
            this.btnSetDimesion.TabIndex = 1;
            this.btnSetDimesion.Text = "设置维度";
            this.btnSetDimesion.UseVisualStyleBackColor = true;
            this.btnSetDimesion.Click += new System.EventHandler(this.btnSetDimesion_Click);
            // 
            // btnLocateRole
            // 
            this.btnLocateRole.Location = new System.Drawing.Point(90, 31);
            this.btnLocateRole.Name = "btnLocateRole";
            this.btnLocateRole.Size = new System.Drawing.Size(75, 23);
            this.btnLocateRole.TabIndex = 1;
            this.btnLocateRole.Text = "定位角色";
            this.btnLocateRole.UseVisualStyleBackColor = true;
            this.btnLocateRole.Visible = false;
            // 
            // btnLock
            // 
            this.btnLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLock.Location = new System.Drawing.Point(481, 31);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(75, 23);
            this.btnLock.TabIndex = 1;
            this.btnLock.Text = "锁定表头";
            this.btnLock.UseVisualStyleBackColor = true;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // btnAutoMap
            // 
            this.btnAutoMap.Location = new System.Drawing.Point(171, 31);
            this.btnAutoMap.Name = "btnAutoMap";
            this.btnAutoMap.Size = new System.Drawing.Size(75, 23);
            this.btnAutoMap.TabIndex = 1;
            this.btnAutoMap.Text = "自动映射";
            this.btnAutoMap.UseVisualStyleBackColor = true;
            this.btnAutoMap.Visible = false;
            // 
            // btnSetDecimal
            // 
            this.btnSetDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetDecimal.Location = new System.Drawing.Point(643, 6);
            this.btnSetDecimal.Name = "btnSetDecimal";
            this.btnSetDecimal.Size = new System.Drawing.Size(75, 23);
            this.btnSetDecimal.TabIndex = 1;
            this.btnSetDecimal.Text = "设置小数位";
            this.btnSetDecimal.UseVisualStyleBackColor = true;
            this.btnSetDecimal.Click += new System.EventHandler(this.btnSetDecimal_Click);
            // 
            // btnSetUnit
            // 
            this.btnSetUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetUnit.Location = new System.Drawing.Point(562, 6);
            this.btnSetUnit.Name = "btnSetUnit";
            this.btnSetUnit.Size = new System.Drawing.Size(75, 23);
            this.btnSetUnit.TabIndex = 1;
            this.btnSetUnit.Text = "设置单位";
            this.btnSetUnit.UseVisualStyleBackColor = true;
            this.btnSetUnit.Click += new System.EventHandler(this.btnSetUnit_Click);
            // 
            // btnSetPeriod
            // 
            this.btnSetPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetPeriod.Location = new System.Drawing.Point(400, 6);
            this.btnSetPeriod.Name = "btnSetPeriod";
            this.btnSetPeriod.Size = new System.Drawing.Size(75, 23);
            this.btnSetPeriod.TabIndex = 1;
            this.btnSetPeriod.Text = "设置时期";
            this.btnSetPeriod.UseVisualStyleBackColor = true;
            this.btnSetPeriod.Click += new System.EventHandler(this.btnSetPeriod_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "当前表单：";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 85);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(730, 500);
            this.panel2.TabIndex = 5;
            // 
            // btnCheckRepeatMap
            // 
            this.btnCheckRepeatMap.Location = new System.Drawing.Point(109, 31);
            this.btnCheckRepeatMap.Name = "btnCheckRepeatMap";
            this.btnCheckRepeatMap.Size = new System.Drawing.Size(92, 23);
            this.btnCheckRepeatMap.TabIndex = 1;
            this.btnCheckRepeatMap.Text = "检查重复映射";
            this.btnCheckRepeatMap.UseVisualStyleBackColor = true;
            this.btnCheckRepeatMap.Click += new System.EventHandler(this.btnCheckRepeatMap_Click);
            // 
            // MapSetCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gdMap);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "MapSetCtrl";
            this.Size = new System.Drawing.Size(730, 585);
            ((System.ComponentModel.ISupportInitialize)(this.gdMap)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AxJQGridViewControl.AxJQGridView gdMap;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSetDimesion;
        private System.Windows.Forms.Button btnLocateRole;
        private System.Windows.Forms.Button btnAutoMap;
        private System.Windows.Forms.Button btnSetPeriod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSetDecimal;
        private System.Windows.Forms.Button btnSetUnit;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnSetFlowDim;
        private System.Windows.Forms.Button btnLock;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnCheckRepeatMap;
    }
}
