namespace CaltaFen.ROL.Client.EntityTree
{
    partial class EntitySelectControl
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
            this.tlpEntitySelectControl = new System.Windows.Forms.TableLayoutPanel();
            this.pnlEntitySelect = new System.Windows.Forms.Panel();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnCancle = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.tlpEntitySelectControl.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpEntitySelectControl
            // 
            this.tlpEntitySelectControl.ColumnCount = 5;
            this.tlpEntitySelectControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpEntitySelectControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpEntitySelectControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpEntitySelectControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpEntitySelectControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpEntitySelectControl.Controls.Add(this.pnlEntitySelect, 1, 1);
            this.tlpEntitySelectControl.Controls.Add(this.pnlButton, 2, 2);
            this.tlpEntitySelectControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEntitySelectControl.Location = new System.Drawing.Point(0, 0);
            this.tlpEntitySelectControl.Name = "tlpEntitySelectControl";
            this.tlpEntitySelectControl.RowCount = 4;
            this.tlpEntitySelectControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpEntitySelectControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEntitySelectControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpEntitySelectControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpEntitySelectControl.Size = new System.Drawing.Size(750, 600);
            this.tlpEntitySelectControl.TabIndex = 0;
            // 
            // pnlEntitySelect
            // 
            this.tlpEntitySelectControl.SetColumnSpan(this.pnlEntitySelect, 3);
            this.pnlEntitySelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEntitySelect.Location = new System.Drawing.Point(6, 6);
            this.pnlEntitySelect.Name = "pnlEntitySelect";
            this.pnlEntitySelect.Size = new System.Drawing.Size(738, 528);
            this.pnlEntitySelect.TabIndex = 0;
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnCancle);
            this.pnlButton.Controls.Add(this.btnSubmit);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButton.Location = new System.Drawing.Point(293, 540);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(164, 54);
            this.pnlButton.TabIndex = 1;
            // 
            // btnCancle
            // 
            this.btnCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancle.Location = new System.Drawing.Point(89, 16);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(75, 23);
            this.btnCancle.TabIndex = 1;
            this.btnCancle.Text = "取消(&C)";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(0, 16);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = "确定(&O)";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // EntitySelectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpEntitySelectControl);
            this.Name = "EntitySelectControl";
            this.Size = new System.Drawing.Size(750, 600);
            this.Load += new System.EventHandler(this.EntitySelectControl_Load);
            this.tlpEntitySelectControl.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpEntitySelectControl;
        private System.Windows.Forms.Panel pnlEntitySelect;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btnCancle;
        private System.Windows.Forms.Button btnSubmit;
    }
}
