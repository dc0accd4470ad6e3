/*
 * Asks for the decimals value to apply to the cells' facts. The combo box offers INF and 0 to 6,
 * starts at 2, and also accepts typed text. OK closes the dialog only when the trimmed text is INF
 * or an integer. The caller reads DecimalStr once the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// Sets the decimals attribute of the cells' facts: a number of places or INF.
    /// </summary>
    public class DecimalSetForm : Form
    {
        private Label label1;
        private ComboBox cmbDecimal;
        private Button btnOk;
        private Button btnCancel;

        public DecimalSetForm()
        {
            InitializeComponent();
            cmbDecimal.Items.AddRange(new object[] { "INF", "0", "1", "2", "3", "4", "5", "6" });
            cmbDecimal.Text = "2";
            // OK has no DialogResult of its own, so the dialog stays open until this handler sets
            // it. Because OK is also the AcceptButton, pressing Enter goes through the same check.
            btnOk.Click += new EventHandler(btnOk_Click);
        }

        public string DecimalStr
        {
            get { return cmbDecimal.Text.Trim(); }
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            int places;
            // The comparison is case-sensitive. For example, "INF", "3" and "-1" pass, while "inf"
            // and "2.5" show the message and keep the dialog open.
            if (DecimalStr != "INF" && !int.TryParse(DecimalStr, out places))
            {
                MessageBox.Show(this, "小数位应为整数或INF", "提示");
                return;
            }
            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.cmbDecimal = new ComboBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 18);
            this.label1.Text = "小数位：";
            this.cmbDecimal.Location = new Point(80, 14);
            this.cmbDecimal.Size = new Size(120, 20);
            this.btnOk.Location = new Point(44, 52);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "确定(&O)";
            this.btnCancel.Location = new Point(125, 52);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(244, 88);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbDecimal);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置小数位";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
