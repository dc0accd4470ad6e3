/*
 * Lets the user edit the map's report rules on a copy: the constructor copies the given XsdInfo
 * field by field, fills three drop-downs with the tree's data elements and preselects the saved
 * keys, and OK writes the inputs back into the copy. Because only the copy changes, Cancel leaves
 * the caller's object as it was. In each drop-down, index 0 is an empty entry that means no
 * element.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// Sets the report rules of the map: the identifier scheme, the report date, and the
    /// elements that hold the organisation code, the company name and the report type. The
    /// dialog works on a copy; XsdInfo holds the result.
    /// </summary>
    public class MapRuleSetFrom : Form
    {
        private Label lblScheme;
        private Label lblDate;
        private Label lblZzjg;
        private Label lblQymc;
        private Label lblBblx;
        private TextBox txtScheme;
        private TextBox txtDate;
        private ComboBox cmbZzjg;
        private ComboBox cmbQymc;
        private ComboBox cmbBblx;
        private Button btnOk;
        private Button btnCancel;

        public MapRuleSetFrom(IEnumerable<TreeViewItemWrapper> elmList, XsdInfo xsdInfo)
        {
            InitializeComponent();
            // A new XsdInfo is made even when xsdInfo is null, so OK always has an object to write
            // into. With null input, the fields keep whatever a new XsdInfo holds.
            XsdInfo = new XsdInfo();
            if (xsdInfo != null)
            {
                XsdInfo.ZipFileName = xsdInfo.ZipFileName;
                XsdInfo.PointFileName = xsdInfo.PointFileName;
                XsdInfo.Scheme = xsdInfo.Scheme;
                XsdInfo.ReportDate = xsdInfo.ReportDate;
                XsdInfo.ZzjgElmKey = xsdInfo.ZzjgElmKey;
                XsdInfo.QymcElmKey = xsdInfo.QymcElmKey;
                XsdInfo.BblxElmKey = xsdInfo.BblxElmKey;
            }

            List<TreeViewItemWrapper> items = new List<TreeViewItemWrapper>();
            // The shared key set stops an element that is reached through several nodes from
            // appearing twice in the lists.
            CollectDataElm(elmList, items, new HashSet<string>());
            foreach (ComboBox cmb in new[] { cmbZzjg, cmbQymc, cmbBblx })
            {
                // The empty string at index 0 stands for no element. Select falls back to it, and
                // SelectedKey turns it into null because it is not a TreeViewItemWrapper.
                cmb.Items.Add("");
                cmb.Items.AddRange(items.ToArray());
                // Each element shows as label and key, such as "Name [key]". The empty entry is a
                // plain string and keeps its blank text.
                cmb.Format += delegate(object sender, ListControlConvertEventArgs e)
                {
                    TreeViewItemWrapper item = e.ListItem as TreeViewItemWrapper;
                    if (item != null)
                    {
                        e.Value = item.Text + " [" + item.Key + "]";
                    }
                };
            }
            txtScheme.Text = XsdInfo.Scheme;
            txtDate.Text = XsdInfo.ReportDate;
            Select(cmbZzjg, XsdInfo.ZzjgElmKey);
            Select(cmbQymc, XsdInfo.QymcElmKey);
            Select(cmbBblx, XsdInfo.BblxElmKey);
            // btnOk has no DialogResult of its own, so the dialog closes only when this handler
            // sets one.
            btnOk.Click += new EventHandler(btnOk_Click);
        }

        public XsdInfo XsdInfo { get; private set; }

        /// <summary>
        /// The non-abstract elements of the tree, each once, in tree order.
        /// </summary>
        private static void CollectDataElm(IEnumerable<TreeViewItemWrapper> nodes, List<TreeViewItemWrapper> result, HashSet<string> keys)
        {
            foreach (TreeViewItemWrapper node in nodes)
            {
                // keys.Add is tested last, so only data elements enter the set, and it returns
                // false for a key already seen, which keeps the first node in tree order.
                if (node.Elm != null && node.Elm.Abstract != true && keys.Add(node.Elm.Key))
                {
                    result.Add(node);
                }
                // This runs for every node, including skipped ones, because a node is also the
                // list of its children; elements under abstract nodes are still collected.
                CollectDataElm(node, result, keys);
            }
        }

        private static void Select(ComboBox cmb, string elmKey)
        {
            cmb.SelectedIndex = 0;
            // The loop starts at 1 because the entry at index 0 is a string and would fail the
            // cast. A key that is not found, or null, leaves the empty entry selected.
            for (int i = 1; i < cmb.Items.Count; i++)
            {
                if (((TreeViewItemWrapper)cmb.Items[i]).Key == elmKey)
                {
                    cmb.SelectedIndex = i;
                    break;
                }
            }
        }

        private static string SelectedKey(ComboBox cmb)
        {
            TreeViewItemWrapper item = cmb.SelectedItem as TreeViewItemWrapper;
            // A null key from the empty entry clears that rule in the copy.
            return item == null ? null : item.Key;
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            XsdInfo.Scheme = txtScheme.Text.Trim();
            XsdInfo.ReportDate = txtDate.Text.Trim();
            XsdInfo.ZzjgElmKey = SelectedKey(cmbZzjg);
            XsdInfo.QymcElmKey = SelectedKey(cmbQymc);
            XsdInfo.BblxElmKey = SelectedKey(cmbBblx);
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblScheme = new Label();
            this.lblDate = new Label();
            this.lblZzjg = new Label();
            this.lblQymc = new Label();
            this.lblBblx = new Label();
            this.txtScheme = new TextBox();
            this.txtDate = new TextBox();
            this.cmbZzjg = new ComboBox();
            this.cmbQymc = new ComboBox();
            this.cmbBblx = new ComboBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            Label[] labels = { lblScheme, lblDate, lblZzjg, lblQymc, lblBblx };
            string[] texts = { "报送格式（scheme）：", "报告日期：", "组织机构代码元素：", "企业名称元素：", "报表类型元素：" };
            Control[] inputs = { txtScheme, txtDate, cmbZzjg, cmbQymc, cmbBblx };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new Point(12, 18 + i * 30);
                labels[i].Text = texts[i];
                inputs[i].Location = new Point(140, 14 + i * 30);
                inputs[i].Size = new Size(300, 21);
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            foreach (ComboBox cmb in new[] { cmbZzjg, cmbQymc, cmbBblx })
            {
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb.FormattingEnabled = true;
            }
            this.btnOk.Location = new Point(284, 170);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "确定(&O)";
            this.btnCancel.Location = new Point(365, 170);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(454, 206);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置报送规则";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
