namespace CaltaFen.ROL.Client.EntityTree
{
    partial class TaskSelect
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.grbTaskSelect = new System.Windows.Forms.GroupBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancle = new System.Windows.Forms.Button();
            this.tlpTaskSelect = new System.Windows.Forms.TableLayoutPanel();
            this.pnlButton = new System.Windows.Forms.Panel();


            this.tlpTaskSelect.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();

            // 
            //grbTaskSelect
            // 
            this.tlpTaskSelect.SetColumnSpan(this.grbTaskSelect, 3);
            this.grbTaskSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbTaskSelect.Location = new System.Drawing.Point(8, 8);
            this.grbTaskSelect.Margin = new System.Windows.Forms.Padding(5);
            this.grbTaskSelect.Name = "grbTaskSelect";
            this.grbTaskSelect.Size = new System.Drawing.Size(376, 224);
            this.grbTaskSelect.TabIndex = 0;
            this.grbTaskSelect.TabStop = false;
            this.grbTaskSelect.Text = "任务选项";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(0, 16);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnCancle
            // 
            this.btnCancle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCancle.Location = new System.Drawing.Point(89, 16);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(75, 23);
            this.btnCancle.TabIndex = 2;
            this.btnCancle.Text = "取消(&C)";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.BtnCancleClick);
            // 
            // tlpTaskSelect
            // 

            this.tlpTaskSelect.ColumnCount = 5;
            this.tlpTaskSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpTaskSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,
            50F));
            this.tlpTaskSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,
            170F));
            this.tlpTaskSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,
            50F));
            this.tlpTaskSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,
            3F));
            this.tlpTaskSelect.Controls.Add(this.grbTaskSelect, 1, 1);
            this.tlpTaskSelect.Controls.Add(this.pnlButton, 2, 2);
            this.tlpTaskSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTaskSelect.Location = new System.Drawing.Point(0, 0);
            this.tlpTaskSelect.Name = "tlpTaskSelect";
            this.tlpTaskSelect.RowCount = 4;
            this.tlpTaskSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,

            3F));
            this.tlpTaskSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,
            100F));
            this.tlpTaskSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,
            60F));
            this.tlpTaskSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,
            3F));
            this.tlpTaskSelect.Size = new System.Drawing.Size(392, 300);
            this.tlpTaskSelect.TabIndex = 3;
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnOk);
            this.pnlButton.Controls.Add(this.btnCancle);
            this.pnlButton.Location = new System.Drawing.Point(114, 240);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(164, 54);
            this.pnlButton.TabIndex = 3;
            // 
            // TaskSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpTaskSelect);
            this.Name = "TaskSelect";
            this.Size = new System.Drawing.Size(392, 300);
            this.Load += new System.EventHandler(this.TaskSelect_Load);

            this.tlpTaskSelect.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbTaskSelect;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancle;
        private System.Windows.Forms.TableLayoutPanel tlpTaskSelect;
        private System.Windows.Forms.Panel pnlButton;
    }
}
