/*
 * Finds mapping texts that more than one cell shares and shows them in a dialog. FindRepeats reads
 * each form's INI section and parses every entry into a MapInfo. It turns the MapInfo back into
 * text with default members left out and groups the cells under that text. The constructor then
 * shows only the texts with two or more cells, each as a list group with one row per cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CaltaFen.XBRL.Core.Common;

namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// Lists the mappings that more than one cell uses, over all forms saved in the settings
    /// file. Dimensions on a default member do not count, as in the exported instance.
    /// </summary>
    public class CheckRepeatMapForm : Form
    {
        private ListView lvRepeat;
        private Button btnClose;

        public CheckRepeatMapForm(IEnumerable<ListViewItemWrapper> forms, HashSet<string> defMembers, string iniFileName)
        {
            InitializeComponent();
            Dictionary<string, List<string[]>> found = FindRepeats(forms, defMembers, iniFileName);
            // BeginUpdate and EndUpdate hold off redrawing until every group and row is added.
            lvRepeat.BeginUpdate();
            foreach (KeyValuePair<string, List<string[]>> kv in found)
            {
                // A text carried by one cell is not a repeat. For example, a text found in form A,
                // indicator X and form B, indicator Y has two cells and is shown; a text found
                // only once is skipped.
                if (kv.Value.Count < 2)
                {
                    continue;
                }
                ListViewGroup group = new ListViewGroup(kv.Key);
                lvRepeat.Groups.Add(group);
                foreach (string[] cell in kv.Value)
                {
                    // The group's row repeats the mapping text in the first column, then the form
                    // code and the indicator code from FindRepeats.
                    ListViewItem item = new ListViewItem(new[] { kv.Key, cell[0], cell[1] }, group);
                    lvRepeat.Items.Add(item);
                }
            }
            lvRepeat.EndUpdate();
        }

        /// <summary>
        /// Mapping text to the cells ({form code, indicator code}) that carry it.
        /// </summary>
        internal static Dictionary<string, List<string[]>> FindRepeats(IEnumerable<ListViewItemWrapper> forms, HashSet<string> defMembers, string iniFileName)
        {
            Dictionary<string, List<string[]>> result = new Dictionary<string, List<string[]>>();
            // One reader serves every form and is disposed after the last section is read.
            using (IniFileReader reader = new IniFileReader(iniFileName))
            {
                foreach (ListViewItemWrapper form in forms)
                {
                    // The section name is the form key; each entry's key is the indicator code and
                    // its value is the stored mapping text.
                    foreach (KeyValuePair<string, string> kv in reader.ReadSection(form.Key))
                    {
                        MapInfo mapInfo = new MapInfo();
                        mapInfo.FromStr(kv.Value, null);
                        // Cells whose mapping texts differ only in default-member dimensions give
                        // the same text here and so are counted together.
                        string map = mapInfo.ToStrWithoutDefMember(defMembers);
                        // Cells whose text comes out null or empty are left out of every group.
                        if (string.IsNullOrEmpty(map))
                        {
                            continue;
                        }
                        List<string[]> cells;
                        if (!result.TryGetValue(map, out cells))
                        {
                            cells = new List<string[]>();
                            result.Add(map, cells);
                        }
                        cells.Add(new[] { form.Key, kv.Key });
                    }
                }
            }
            return result;
        }

        private void InitializeComponent()
        {
            this.lvRepeat = new ListView();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lvRepeat.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvRepeat.Location = new Point(12, 12);
            this.lvRepeat.Size = new Size(560, 300);
            this.lvRepeat.View = View.Details;
            this.lvRepeat.FullRowSelect = true;
            this.lvRepeat.Columns.Add("映射", 300);
            this.lvRepeat.Columns.Add("表单", 100);
            this.lvRepeat.Columns.Add("指标", 140);
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(497, 322);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnClose;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 357);
            this.Controls.Add(this.lvRepeat);
            this.Controls.Add(this.btnClose);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "检查重复映射";
            this.ResumeLayout(false);
        }
    }
}
