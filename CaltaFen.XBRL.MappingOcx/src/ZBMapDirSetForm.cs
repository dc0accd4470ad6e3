/*
 * Asks for a fill direction with two radio buttons, with vertical checked by default; ZBMapDir
 * reads whichever button is checked after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// Asks in which direction several dropped elements fill the cells.
    /// </summary>
    public class ZBMapDirSetForm : Form
    {
        private RadioButton rbVAlign;
        private RadioButton rbHAlign;
        private Button btnOk;
        private Button btnCancel;

        public ZBMapDirSetForm()
        {
            InitializeComponent();
        }

        public ZBMapDir ZBMapDir
        {
            // Anything but the horizontal button counts as vertical.
            get { return rbHAlign.Checked ? ZBMapDir.md_HAlign : ZBMapDir.md_VAlign; }
        }

        private void InitializeComponent()
        {
            this.rbVAlign = new RadioButton();
            this.rbHAlign = new RadioButton();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.rbVAlign.AutoSize = true;
            this.rbVAlign.Checked = true;
            this.rbVAlign.Location = new Point(20, 16);
            this.rbVAlign.Text = "纵向排列（逐行向下）";
            this.rbHAlign.AutoSize = true;
            this.rbHAlign.Location = new Point(20, 42);
            this.rbHAlign.Text = "横向排列（逐列向右）";
            this.btnOk.Location = new Point(40, 76);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "确定(&O)";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnCancel.Location = new Point(121, 76);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(236, 112);
            this.Controls.Add(this.rbVAlign);
            this.Controls.Add(this.rbHAlign);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "映射方向";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
