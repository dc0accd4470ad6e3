namespace CaltaFen.CommonControl
{
    partial class BusyLoading
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.palBackground = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBarLoadingData = new System.Windows.Forms.ProgressBar();
            this.palBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.Location = new System.Drawing.Point(48, 32);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new System.Drawing.Size(375, 12);
            this.lblLoadingText.TabIndex = 4;
            this.lblLoadingText.Text = "正在加载数据，请稍后...";
            // 
            // palBackground
            // 
            this.palBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.palBackground.Controls.Add(this.btnCancel);
            this.palBackground.Controls.Add(this.progressBarLoadingData);
            this.palBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palBackground.Location = new System.Drawing.Point(0, 0);
            this.palBackground.Name = "palBackground";
            this.palBackground.Size = new System.Drawing.Size(471, 98);
            this.palBackground.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(399, 39);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(59, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progressBarLoadingData
            // 
            this.progressBarLoadingData.Location = new System.Drawing.Point(49, 46);
            this.progressBarLoadingData.Name = "progressBarLoadingData";
            this.progressBarLoadingData.Size = new System.Drawing.Size(335, 16);
            this.progressBarLoadingData.TabIndex = 0;
            // 
            // BusyLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(471, 98);
            this.ControlBox = false;
            this.Controls.Add(this.lblLoadingText);
            this.Controls.Add(this.palBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BusyLoading";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "StatusLoadingData";
            this.Load += new System.EventHandler(this.StatusLoadingData_Load);
            this.palBackground.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblLoadingText;
        private System.Windows.Forms.Panel palBackground;
        private System.Windows.Forms.ProgressBar progressBarLoadingData;
        private System.Windows.Forms.Button btnCancel;

        private bool autoHandler = true;
        private bool _disposedValue;
    }
}
