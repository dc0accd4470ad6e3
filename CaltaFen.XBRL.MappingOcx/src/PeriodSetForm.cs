/*
 * A small modal dialog whose spin box, limited to -99 to 99, holds the offset. OK and Cancel close
 * it through their own DialogResult, and the caller then reads PeriodStr.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// Sets the period of the cells as an offset from the report period, in the report's own
    /// period unit: 0 is the report period, -1 the one before (the export reads it with
    /// FormMapItem.GetPeriod).
    /// </summary>
    public class PeriodSetForm : Form
    {
        private Label label1;
        private NumericUpDown numOffset;
        private Button btnOk;
        private Button btnCancel;

        public PeriodSetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The signed offset, e.g. "-1".
        /// </summary>
        public string PeriodStr
        {
            // The invariant culture writes a negative value with a plain minus sign, so -1 becomes
            // "-1".
            get { return ((int)numOffset.Value).ToString(System.Globalization.CultureInfo.InvariantCulture); }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.numOffset = new NumericUpDown();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 18);
            this.label1.Text = "相对报告期偏移：";
            this.numOffset.Location = new Point(120, 14);
            this.numOffset.Size = new Size(80, 21);
            this.numOffset.Minimum = -99;
            this.numOffset.Maximum = 99;
            this.btnOk.Location = new Point(44, 52);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "确定(&O)";
            this.btnOk.DialogResult = DialogResult.OK;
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
            this.Controls.Add(this.numOffset);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置时期";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
