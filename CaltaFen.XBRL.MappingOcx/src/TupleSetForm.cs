/*
 * Edits the tuple conditions of a floating line. Init copies each condition by writing it to a
 * string and reading it back, works out every tuple's child elements and possible parent tuples,
 * and hands all of it to a single TupleConditionSetCtrl at level 0. OK pulls the edits back with
 * UI2Data and keeps the leading run of conditions that name a tuple. GetTupleCondtions returns
 * that run, and it is null until OK succeeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// Sets the tuple conditions of a floating line: the tuple the values go into, the values
    /// its child elements must hold, then the same for each enclosing tuple (one
    /// TupleConditionSetCtrl per level). The dialog edits copies of the conditions.
    /// </summary>
    public class TupleSetForm : Form
    {
        private Panel plClient;
        private Button btnOk;
        private Button btnCancel;
        private TupleConditionSetCtrl _ctrlRoot;
        private List<TupleConditionEx> _conditions;
        private List<TupleConditionEx> _result;

        public TupleSetForm()
        {
            InitializeComponent();
            btnOk.Click += new EventHandler(btnOk_Click);
        }

        public void Init(List<TupleConditionEx> tupleConditions, List<Element> tuples, TaxMapCache taxMapCache)
        {
            // The copies are made through ToString and Form, so editing them leaves the caller's
            // list unchanged if the user cancels.
            _conditions = new List<TupleConditionEx>();
            foreach (TupleConditionEx condition in tupleConditions)
            {
                TupleConditionEx copy = new TupleConditionEx();
                copy.Form(condition.ToString());
                _conditions.Add(copy);
            }

            // The child elements of each tuple, from its content model, and the tuples each
            // tuple may sit in ("空" first: none).
            Dictionary<string, List<Element>> tupleChilds = new Dictionary<string, List<Element>>();
            Dictionary<string, List<Element>> tupleParent = new Dictionary<string, List<Element>>();
            // The first pass fills the children of every tuple, so the second pass can tell which
            // children are tuples themselves.
            foreach (Element tuple in tuples)
            {
                List<Element> childs = new List<Element>();
                if (tuple.ComplexType != null)
                {
                    AddChilds(tuple.ComplexType.GetModelGroup(), childs);
                }
                tupleChilds[tuple.Key] = childs;
            }
            foreach (Element tuple in tuples)
            {
                foreach (Element child in tupleChilds[tuple.Key])
                {
                    // Children that are not in the tuples list are plain elements and have no
                    // parent entry.
                    if (!tupleChilds.ContainsKey(child.Key))
                    {
                        continue;
                    }
                    List<Element> parents;
                    if (!tupleParent.TryGetValue(child.Key, out parents))
                    {
                        parents = new List<Element>();
                        parents.Add(null);
                        tupleParent.Add(child.Key, parents);
                    }
                    // If tuples A and B both contain tuple C, the result is tupleParent["C"] =
                    // [null, A, B]. A tuple that lists C twice is added only once.
                    if (!parents.Contains(tuple))
                    {
                        parents.Add(tuple);
                    }
                }
            }

            _ctrlRoot = new TupleConditionSetCtrl();
            _ctrlRoot.Dock = DockStyle.Top;
            plClient.Controls.Add(_ctrlRoot);
            // The callback lets the root control set its own height as its content grows inside
            // the scrolling panel.
            _ctrlRoot.Init(0, _conditions, tuples, tupleParent, tupleChilds, taxMapCache.EnumDic,
                delegate(int height) { _ctrlRoot.Height = height; });
        }

        private static void AddChilds(GroupBase group, List<Element> childs)
        {
            // A tuple with no content model, or an empty group, gives no children.
            if (group == null || group.ParticleList == null)
            {
                return;
            }
            foreach (Particle particle in group.ParticleList)
            {
                // A particle is either a reference resolved to its element, an element declared in
                // place, or a nested group searched recursively. Nested groups are therefore
                // flattened into one list, in order.
                Element elm = particle is ElementRef ? ((ElementRef)particle).GetRefElement() : particle as Element;
                if (elm != null)
                {
                    childs.Add(elm);
                }
                else
                {
                    AddChilds(particle as GroupBase, childs);
                }
            }
        }

        /// <summary>
        /// The conditions from the innermost tuple out, as OK left them.
        /// </summary>
        public List<TupleConditionEx> GetTupleCondtions()
        {
            // This is null until OK has succeeded.
            return _result;
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                _ctrlRoot.UI2Data();
                _result = new List<TupleConditionEx>();
                foreach (TupleConditionEx condition in _conditions)
                {
                    // The first condition with no tuple ends the list. Conditions after it are
                    // dropped even when they name a tuple.
                    if (string.IsNullOrEmpty(condition.TupleKey))
                    {
                        break;
                    }
                    _result.Add(condition);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // An error from UI2Data is shown, and the dialog stays open so the user can
                // correct the input.
                MessageBox.Show(this, ex.Message, "提示");
            }
        }

        private void InitializeComponent()
        {
            this.plClient = new Panel();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.plClient.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.plClient.AutoScroll = true;
            this.plClient.Location = new Point(12, 12);
            this.plClient.Size = new Size(510, 330);
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(366, 352);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "确定(&O)";
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(447, 352);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(534, 387);
            this.Controls.Add(this.plClient);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置元组";
            this.ResumeLayout(false);
        }
    }
}
