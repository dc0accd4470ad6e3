/*
 * Edits the prefix and address of each entry in a list of core schema maps, shown in a grid. Init
 * keeps a reference to the list and adds one row per entry, in list order. OK writes the prefix
 * and address columns back into those same entries by row index, while Cancel leaves them
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// Sets, for each core schema of the taxonomy, the prefix and the address (http:// or
    /// file://) under which the generated extension schema imports it. OK writes the rows back
    /// into the given entries.
    /// </summary>
    public class XsdMapSetForm : Form
    {
        private DataGridView gvMap;
        private Label label1;
        private Button btnOk;
        private Button btnCancel;
        private List<CoreXsdMap> _mapList;

        public XsdMapSetForm()
        {
            InitializeComponent();
            btnOk.Click += new EventHandler(btnOk_Click);
        }

        public void Init(List<CoreXsdMap> mapList)
        {
            _mapList = mapList;
            gvMap.Rows.Clear();
            foreach (CoreXsdMap map in mapList)
            {
                gvMap.Rows.Add(map.Namespace, map.Prefix, map.Uri);
            }
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            gvMap.EndEdit();
            // Row i matches entry i because the grid allows no added or deleted rows. EndEdit
            // first commits a cell still being edited. An empty cell is written back as an empty
            // string. Init must have run before OK.
            for (int i = 0; i < _mapList.Count; i++)
            {
                _mapList[i].Prefix = Convert.ToString(gvMap.Rows[i].Cells[1].Value);
                _mapList[i].Uri = Convert.ToString(gvMap.Rows[i].Cells[2].Value);
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.gvMap = new DataGridView();
            this.label1 = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvMap)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Text = "核心元素模式文件的前缀和引用地址（以 http:// 或 file:// 开头）：";
            this.gvMap.AllowUserToAddRows = false;
            this.gvMap.AllowUserToDeleteRows = false;
            this.gvMap.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gvMap.Location = new Point(12, 28);
            this.gvMap.Size = new Size(560, 200);
            this.gvMap.Columns.Add("colNs", "命名空间");
            this.gvMap.Columns.Add("colPrefix", "前缀");
            this.gvMap.Columns.Add("colUri", "引用地址");
            this.gvMap.Columns[0].ReadOnly = true;
            this.gvMap.Columns[0].Width = 200;
            this.gvMap.Columns[1].Width = 80;
            this.gvMap.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(416, 238);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "确定(&O)";
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(497, 238);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 273);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gvMap);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "核心元素模式文件设置";
            ((System.ComponentModel.ISupportInitialize)(this.gvMap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
