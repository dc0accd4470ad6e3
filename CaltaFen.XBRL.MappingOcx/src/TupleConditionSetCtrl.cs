/*
 * A WinForms user control that edits one level of a chain of tuple conditions. A combo box picks a
 * tuple, child-element condition rows are added beneath it, and a group box hosts a nested control
 * of the same type for the picked tuple's parent tuples. Every level shares one condition list and
 * the same child, parent and enum dictionaries, and reads or writes the list entry at its own
 * level index. Heights travel upward: each level adds up its panels and reports the total through
 * the callback its container passed in. Init must run before use, and UI2Data writes the edited
 * state back into the shared list, recursing through the nested levels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AxJQGridViewControl;
using CaltaFen.XBRL.Core;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using JQGridViewControl;

namespace CaltaFen.XBRL.MappingOcx
{
    [ToolboxItem(false)]
    public class TupleConditionSetCtrl : UserControl
    {
        /// <summary>
        /// Condition stored for this level; stays null when the shared list has no entry at _level.
        /// </summary>
        TupleConditionEx _tpCondition;
        List<Element> _tupleList;
        Dictionary<string, List<Element>> _tupleChilds;
        Dictionary<string, Dictionary<string, string>> _enumDic;
        Dictionary<string, List<Element>> _tupleParent;
        /// <summary>
        /// Index into _tupleConditions: the outermost control is 0 and each nested parent-tuple
        /// control is one deeper.
        /// </summary>
        int _level;
        List<TupleConditionEx> _tupleConditions;
        /// <summary>
        /// Receives this control's total height so the containing level or host can resize.
        /// </summary>
        Action<int> _updateHeight;

        private IContainer components;
        private ComboBox cmbTuple;
        private Button btnAdd;
        private FlowLayoutPanel plElm;
        private Panel plTop;
        private GroupBox gbPTuple;
        private Panel plClient;

        public TupleConditionSetCtrl()
        {
            InitializeComponent();

            // Starts with no nested parent control, so UpdatePTuple sees a count of zero until
            // SetPTuple adds one.
            gbPTuple.Controls.Clear();

            btnAdd.Click += new EventHandler(btnAdd_Click);
            cmbTuple.Format += new ListControlConvertEventHandler(cmbTuple_Format);
        }

        void btnAdd_Click(object sender, EventArgs e)
        {
            // The placeholder entry for a null tuple is a string, so the cast gives null and no
            // row is added.
            Element tupleElm = cmbTuple.SelectedItem as Element;
            if (tupleElm == null)
            {
                return;
            }
            List<Element> childList;
            // A tuple with no entry in _tupleChilds gets no row, but the layout is still
            // refreshed.
            if (_tupleChilds.TryGetValue(tupleElm.Key, out childList))
            {
                TupleElmConditonSetCtrl ctrl = new TupleElmConditonSetCtrl();
                ctrl.Width = plElm.Width - 8;
                plElm.Controls.Add(ctrl);
                // A new row starts with no stored key or value; DelTupleElm lets the row remove
                // itself.
                ctrl.Init(childList, null, null, _enumDic, DelTupleElm);
            }

            UpdateUI();
        }

        public void Init(int level,List<TupleConditionEx> tupleConditions, List<Element> tupleList, Dictionary<string, List<Element>> tupleParent, Dictionary<string, List<Element>> tupleChilds, Dictionary<string, Dictionary<string, string>> enumDic, Action<int> updateHeight)
        {
            _level = level;
            _tupleConditions = tupleConditions;
            _tupleList = tupleList;
            _tupleParent = tupleParent;
            // A level past the end of the list has nothing saved, so _tpCondition keeps its null.
            if (level < tupleConditions.Count)
            {
                _tpCondition = tupleConditions[level];
            }
            _tupleChilds = tupleChilds;
            _enumDic = enumDic;
            _updateHeight = updateHeight;

            // Must follow the assignment of _tpCondition, because it selects the saved tuple.
            InitCmbTuple();

            if (_tpCondition != null)
            {
                List<Element> childList;
                if (_tupleChilds.TryGetValue(_tpCondition.TupleKey, out childList))
                {
                    for (int i = 0; i < _tpCondition.ElmCount; i++)
                    {
                        TupleElmConditonSetCtrl ctrl = new TupleElmConditonSetCtrl();
                        ctrl.Width = plElm.Width - 8;
                        plElm.Controls.Add(ctrl);
                        // Rebuilds one row per stored element, passing both entries of each stored
                        // pair.
                        ctrl.Init(childList, _tpCondition.GetElm(i)[0], _tpCondition.GetElm(i)[1], _enumDic, DelTupleElm);
                    }
                }

                SetPTuple();
            }
            else if (level == 0)
            {
                // At the top level the parent chain is built from the default selection even with
                // nothing saved; deeper unsaved levels show no parent control.
                SetPTuple();
            }

            // Attached only after the initial selection, so filling the combo does not truncate
            // the shared list.
            cmbTuple.SelectedIndexChanged += new EventHandler(cmbTuple_SelectedIndexChanged);
        }

        void cmbTuple_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the tuple invalidates all deeper levels: at level 0 with 3 entries,
            // RemoveRange(1, 3 - 0 - 1) drops entries 1 and 2.
            if (_tupleConditions.Count > _level +1 )
            {
                _tupleConditions.RemoveRange(_level+1, _tupleConditions.Count - _level - 1);
            }
            gbPTuple.Controls.Clear();
            plElm.Controls.Clear();
            SetPTuple();
        }

        void SetPTuple()
        {
            Element tupleElm = cmbTuple.SelectedItem as Element;
            if (tupleElm == null)
            {
                gbPTuple.Controls.Clear();

                UpdateUI();

                return;
            }

            List<Element> parentList;
            // A tuple absent from _tupleParent gets no nested control and falls through to
            // UpdateUI.
            if (_tupleParent.TryGetValue(tupleElm.Key, out parentList))
            {
                if (parentList == null || parentList.Count == 0)
                {
                    gbPTuple.Controls.Clear();

                    UpdateUI();

                    return;
                }

                TupleConditionSetCtrl ctrl = new TupleConditionSetCtrl();
                ctrl.Dock = DockStyle.Fill;
                gbPTuple.Controls.Add(ctrl);

                // The nested control reports its height through UpdateHeight, one level deeper.
                ctrl.Init(_level + 1, _tupleConditions, parentList, _tupleParent, _tupleChilds, _enumDic, UpdateHeight);
            }

            UpdateUI();
        }

        /// <summary>
        /// Called by the nested control with its height; adds this level's rows and top panel and
        /// passes the sum upward, so every ancestor resizes.
        /// </summary>
        void UpdateHeight(int gpHeight)
        {
            //update high
            int newHigh = UpdateElmCtrl() + plTop.Height +UpdatePTuple(gpHeight);

            if (_updateHeight!=null)
            {
                _updateHeight(newHigh);
            }
        }

        void DelTupleElm(Control ctrl)
        {
            plElm.Controls.Remove(ctrl);

            UpdateUI();
        }

        void InitCmbTuple()
        {
            cmbTuple.Items.Clear();

            cmbTuple.BeginUpdate();

            // Defaults to the first item when no saved key matches.
            int index = 0;

            try
            {
                int i = 0;
                foreach (Element tp in _tupleList)
                {
                    if (tp == null)
                    {
                        // Null entries appear as a placeholder string.
                        cmbTuple.Items.Add("空");
                    }
                    else
                    {
                        cmbTuple.Items.Add(tp);

                        if (_tpCondition != null)
                        {
                            if (tp.Key.Equals(_tpCondition.TupleKey))
                            {
                                // If several keys match, the last one wins.
                                index = i;
                            }
                        }
                    }
                    // Counts every item, placeholders included, so i matches the combo position.
                    i++;
                }

                cmbTuple.SelectedIndex = index;
            }
            finally
            {
                cmbTuple.EndUpdate();
            }
        }

        /// <summary>
        /// Also returns the height, which a containing level adds up in UpdatePTuple.
        /// </summary>
        int UpdateUI()
        {
            //update high
            int newHigh = UpdateElmCtrl() + plTop.Height + UpdatePTuple(-1);

            if (_updateHeight != null)
            {
                _updateHeight(newHigh);
            }
            
            return newHigh;
        }

        int UpdateElmCtrl()
        {
            int i = plElm.Controls.Count;
            if (i == 0)
            {
                plElm.Visible = false;
                
                return 0;
            }
            else
            {
                plElm.Visible = true;
                // Each row takes 32 pixels plus 7: three rows give 7 + 96 = 103.
                plElm.Height = 7 + i * 32;
                
                return plElm.Height;
            }
        }

        /// <summary>
        /// A height of -1 means recompute by asking the nested control; a positive height is the
        /// value the nested control reported; any other value returns 0 and leaves plClient
        /// unchanged.
        /// </summary>
        int UpdatePTuple(int height)
        {
            if (height == -1)
            {
                int i = gbPTuple.Controls.Count;
                if (i == 0)
                {
                    plClient.Visible = false;
                    return 0;
                }
                else
                {
                    plClient.Visible = true;
                    // 28 is the allowance for the group box around the nested control.
                    plClient.Height = 28;

                    foreach (Control ctrl in gbPTuple.Controls)
                    {
                        plClient.Height += (ctrl as TupleConditionSetCtrl).UpdateUI();
                    }

                    return plClient.Height;
                }
            }
            else if (height > 0)
            {
                // A nested height of 100 gives 128.
                plClient.Height = 28 + height;
                return 28 + height;
            }
            return 0;
        }

        void cmbTuple_Format(object sender, ListControlConvertEventArgs e)
        {
            object o = e.ListItem;
            if (o == null)
            {
                return;
            }
            if (!(o is Element))
            {
                return;
            }

            // Shows the element's LabelText; other items keep their default text.
            e.Value = ((Element)o).LabelText;
        }

        internal void UI2Data()
        {
            // Pads the shared list with empty conditions so that index _level exists.
            while (_tupleConditions.Count < (_level+1))
            {
                _tupleConditions.Add(new TupleConditionEx());
            }

            if (gbPTuple.Controls.Count > 0)
            {
                (gbPTuple.Controls[0] as TupleConditionSetCtrl).UI2Data();
            }

            TupleConditionEx tpCondition = _tupleConditions[_level];

            HashSet<string> keySet = new HashSet<string>();

            Element tupleElm = cmbTuple.SelectedItem as Element;
            // With the placeholder selected, this level's stored condition is left as it was.
            if (tupleElm != null)
            {
                tpCondition.TupleKey = tupleElm.Key;
                // Entries are rebuilt from the current rows, so deleted rows disappear from the
                // condition.
                tpCondition.ClearElm();

                foreach (object o in plElm.Controls)
                {
                    TupleElmConditonSetCtrl ctrl = o as TupleElmConditonSetCtrl;
                    // Two rows with the same element key throw an exception naming the tuple and
                    // element keys; entries set before that row stay in tpCondition.
                    if (keySet.Contains(ctrl.ElmKey))
                    {
                        throw new Exception(string.Format("元组{0}的元素{1}设置有重复", tupleElm.Key, ctrl.ElmKey));
                    }
                    keySet.Add(ctrl.ElmKey);
                    tpCondition.SetElm(ctrl.ElmKey, ctrl.ElmValue);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmbTuple = new ComboBox();
            this.plElm = new FlowLayoutPanel();
            this.btnAdd = new Button();
            this.plTop = new Panel();
            this.gbPTuple = new GroupBox();
            this.plClient = new Panel();
            this.plTop.SuspendLayout();
            this.plClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbTuple
            // 
            this.cmbTuple.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbTuple.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTuple.FormattingEnabled = true;
            this.cmbTuple.Location = new Point(4, 6);
            this.cmbTuple.Name = "cmbTuple";
            this.cmbTuple.Size = new Size(455, 20);
            this.cmbTuple.TabIndex = 2;
            // 
            // plElm
            // 
            this.plElm.BackColor = SystemColors.Control;
            this.plElm.Dock = DockStyle.Top;
            this.plElm.Location = new Point(0, 31);
            this.plElm.Margin = new Padding(3, 0, 3, 0);
            this.plElm.Name = "plElm";
            this.plElm.Size = new Size(489, 32);
            this.plElm.TabIndex = 5;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAdd.BackgroundImage = CaltaFen.XBRL.MappingOcx.Properties.Resources.new04;
            this.btnAdd.BackgroundImageLayout = ImageLayout.Center;
            this.btnAdd.Cursor = Cursors.Default;
            this.btnAdd.Location = new Point(460, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(23, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // plTop
            // 
            this.plTop.Controls.Add(this.cmbTuple);
            this.plTop.Controls.Add(this.btnAdd);
            this.plTop.Dock = DockStyle.Top;
            this.plTop.Location = new Point(0, 0);
            this.plTop.Name = "plTop";
            this.plTop.Size = new Size(489, 31);
            this.plTop.TabIndex = 7;
            // 
            // gbPTuple
            // 
            this.gbPTuple.Dock = DockStyle.Fill;
            this.gbPTuple.Location = new Point(0, 0);
            this.gbPTuple.Name = "gbPTuple";
            this.gbPTuple.Size = new Size(489, 47);
            this.gbPTuple.TabIndex = 5;
            this.gbPTuple.TabStop = false;
            this.gbPTuple.Text = "父元组";
            // 
            // plClient
            // 
            this.plClient.Controls.Add(this.gbPTuple);
            this.plClient.Dock = DockStyle.Fill;
            this.plClient.Location = new Point(0, 63);
            this.plClient.Name = "plClient";
            this.plClient.Size = new Size(489, 47);
            this.plClient.TabIndex = 8;
            // 
            // TupleConditionSetCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.plClient);
            this.Controls.Add(this.plElm);
            this.Controls.Add(this.plTop);
            this.Name = "TupleConditionSetCtrl";
            this.Size = new Size(489, 110);
            this.plTop.ResumeLayout(false);
            this.plClient.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
