namespace CaltaFen.XBRL.MappingOcx
{
    partial class MapSetForm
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

        private void InitializeComponent()
        {
            this.plLeft = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.plRight = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.plClient = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // plLeft
            // 
            this.plLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.plLeft.Location = new System.Drawing.Point(0, 0);
            this.plLeft.Name = "plLeft";
            this.plLeft.Size = new System.Drawing.Size(200, 629);
            this.plLeft.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(200, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 629);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // plRight
            // 
            this.plRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.plRight.Location = new System.Drawing.Point(701, 0);
            this.plRight.Name = "plRight";
            this.plRight.Size = new System.Drawing.Size(200, 629);
            this.plRight.TabIndex = 2;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(698, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 629);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            // 
            // plClient
            // 
            this.plClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plClient.Location = new System.Drawing.Point(203, 0);
            this.plClient.Name = "plClient";
            this.plClient.Size = new System.Drawing.Size(495, 629);
            this.plClient.TabIndex = 4;
            // 
            // MapSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(901, 629);
            this.Controls.Add(this.plClient);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.plRight);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.plLeft);
            this.Name = "MapSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MapSetForm";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel plLeft;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel plRight;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel plClient;
    }
}
