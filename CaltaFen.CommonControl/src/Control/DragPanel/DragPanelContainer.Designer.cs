namespace CaltaFen.CommonControl.Control.DragPanel
{
    partial class DragPanelContainer
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_Description;

        private void InitializeComponent()
        {
            this.lbl_Description = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_Description
            // 
            this.lbl_Description.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Description.AutoSize = true;
            this.lbl_Description.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_Description.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.lbl_Description.Location = new System.Drawing.Point(179, 162);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Size = new System.Drawing.Size(71, 12);
            this.lbl_Description.TabIndex = 0;
            this.lbl_Description.Text = "Description";
            // 
            // DragPanelContainer
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lbl_Description);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(253, 186);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
