/*
 * Edits a working copy of a unit list and lets the user pick one unit. The constructor copies the
 * given list into Units and fills the list box from it. Add and Delete then change Units and the
 * list box together, so both hold the same entries in the same order. OK stores the selected
 * unit's Id in UnitStr and closes with DialogResult.OK. Cancel closes without setting UnitStr, but
 * Units still holds any adds or deletes made before it, so the caller decides whether to use it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// Keeps the list of units of the map and picks the unit of the selected cells.
    /// </summary>
    public class UnitSetForm : Form
    {
        private ListBox lbUnits;
        private Label label1;
        private Label label2;
        private TextBox txtId;
        private TextBox txtMeasure;
        private Button btnAdd;
        private Button btnDel;
        private Button btnOk;
        private Button btnCancel;

        public UnitSetForm(List<Unit> units)
        {
            InitializeComponent();
            // Only the list is copied; the Unit objects are shared with the caller's list, so
            // adding or removing here leaves the caller's list unchanged.
            Units = new List<Unit>(units);
            foreach (Unit unit in Units)
            {
                lbUnits.Items.Add(unit);
            }
            if (lbUnits.Items.Count > 0)
            {
                lbUnits.SelectedIndex = 0;
            }
            lbUnits.Format += delegate(object sender, ListControlConvertEventArgs e) { e.Value = ((Unit)e.ListItem).ToStr(); };
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnDel.Click += new EventHandler(btnDel_Click);
            btnOk.Click += new EventHandler(btnOk_Click);
        }

        /// <summary>
        /// The units as the dialog leaves them.
        /// </summary>
        public List<Unit> Units { get; private set; }

        /// <summary>
        /// The id of the chosen unit.
        /// </summary>
        public string UnitStr { get; private set; }

        /// <summary>
        /// The unit used when none is set: 人民币元.
        /// </summary>
        public static Unit CreateDefUnit()
        {
            Unit unit = new Unit();
            unit.Id = "CNY";
            unit.MeasureList = new List<Measure>();
            unit.MeasureList.Add(new Measure() { Value = "iso4217:CNY" });
            return unit;
        }

        void btnAdd_Click(object sender, EventArgs e)
        {
            string id = txtId.Text.Trim();
            string measure = txtMeasure.Text.Trim();
            // Both fields must be non-empty after trimming and neither may contain ';'; the
            // measure also may not contain '`'. An id already in the list is not checked for and
            // is added again.
            if (id.Length == 0 || measure.Length == 0 || id.Contains(";") || measure.Contains(";") || measure.Contains("`"))
            {
                MessageBox.Show(this, "请输入单位标识和度量（不含 ; 和 `）", "提示");
                return;
            }
            Unit unit = new Unit();
            unit.Id = id;
            unit.MeasureList = new List<Measure>();
            unit.MeasureList.Add(new Measure() { Value = measure });
            Units.Add(unit);
            lbUnits.Items.Add(unit);
            // Selecting the new entry makes it the one OK returns if pressed next.
            lbUnits.SelectedItem = unit;
        }

        void btnDel_Click(object sender, EventArgs e)
        {
            Unit unit = lbUnits.SelectedItem as Unit;
            if (unit != null)
            {
                Units.Remove(unit);
                lbUnits.Items.Remove(unit);
            }
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            Unit unit = lbUnits.SelectedItem as Unit;
            // With nothing selected the dialog stays open, because DialogResult is set only once a
            // unit is chosen.
            if (unit == null)
            {
                MessageBox.Show(this, "请选择单位", "提示");
                return;
            }
            UnitStr = unit.Id;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbUnits = new ListBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtId = new TextBox();
            this.txtMeasure = new TextBox();
            this.btnAdd = new Button();
            this.btnDel = new Button();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lbUnits.FormattingEnabled = true;
            this.lbUnits.Location = new Point(12, 12);
            this.lbUnits.Size = new Size(300, 124);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 150);
            this.label1.Text = "标识：";
            this.txtId.Location = new Point(55, 146);
            this.txtId.Size = new Size(80, 21);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(140, 150);
            this.label2.Text = "度量：";
            this.txtMeasure.Location = new Point(183, 146);
            this.txtMeasure.Size = new Size(129, 21);
            this.txtMeasure.Text = "iso4217:CNY";
            this.btnAdd.Location = new Point(156, 176);
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.Text = "添加";
            this.btnDel.Location = new Point(237, 176);
            this.btnDel.Size = new Size(75, 23);
            this.btnDel.Text = "删除";
            this.btnOk.Location = new Point(156, 214);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "确定(&O)";
            this.btnCancel.Location = new Point(237, 214);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(324, 250);
            this.Controls.Add(this.lbUnits);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMeasure);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置单位";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
