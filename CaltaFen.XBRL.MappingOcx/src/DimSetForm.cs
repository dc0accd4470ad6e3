/*
 * A modal dialog that lets the user pick dimension members from the taxonomy's presentation links
 * and returns them grouped by axis. On load it builds a tree of roles, axes and members, saves the
 * role-level nodes, and fills the combo box so the tree can be filtered to one role. Filtering
 * moves the saved nodes in and out of the tree without rebuilding them. On OK the checked members
 * under the visible roots are validated and written to SelMembers, while IsCover reports the
 * chosen mode.
 */
#pragma warning disable 168
#pragma warning disable 219
namespace CaltaFen.XBRL.MappingOcx
{
    using CaltaFen.CommonControl;
    using CaltaFen.XBRL.TaxonomyService;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Linq;

    public class DimSetForm : Form
    {
        private IContainer components;
        private DTS _dts;
        private object _curFilterRole;
        /// <summary>
        /// Role-level nodes kept after LoadTree, so the filter can re-add the same TreeNode objects
        /// and their check states survive filter changes.
        /// </summary>
        private List<TreeNode> _nodes;
        /// <summary>
        /// A role whose root label matches this title is preselected in the filter.
        /// </summary>
        private string _curFormTitle;

        /// <summary>
        /// One row per axis: the axis key followed by the keys of its checked members. Set only
        /// when OK passes validation.
        /// </summary>
        public List<List<string>> SelMembers { get; private set; }

        /// <summary>
        /// Mirrors rbCover.Checked through the CheckedChanged handler.
        /// </summary>
        public bool IsCover { get; set; }

        private class NodeWrapper
        {
            public IRoleLink Role { get; set; }
            public bool IsAxis;
            public bool IsMember;
            public bool IsRole;
            public Element Elm;

            /// <summary>
            /// Returns a new wrapper and ignores the instance it is called on; elements that are
            /// neither dimension nor domain member leave all three flags false.
            /// </summary>
            public NodeWrapper FromLoc(Loc loc)
            {
                NodeWrapper node = new NodeWrapper();
                if (loc.Element == null)
                    node.IsRole = true;
                else
                {
                    if (Element.IsDimension(loc.Element))
                        node.IsAxis = true;
                    else if (Element.IsDomainMember(loc.Element))
                        node.IsMember = true;
                    node.Elm = loc.Element;
                }
                return node;
            }
        }
        private DimSetForm()
        {
            InitializeComponent();
            Load += new EventHandler(DimSetForm_Load);
        }
        public DimSetForm(DTS dts, string title)
        {
            _dts = dts;
            _curFormTitle = title;
            InitializeComponent();
            Load += new EventHandler(DimSetForm_Load);
        }

        void DimSetForm_Load(object sender, EventArgs e)
        {
            // The tree is built first because it supplies the roles and the preselected role. The
            // SelectedIndexChanged handler is attached before SelectedIndex is set, so a
            // preselected role immediately filters the tree; with no match the tree keeps every
            // role.
            Dictionary<string, IRoleLink> roleDic = new Dictionary<string, IRoleLink>();
            _nodes = new List<TreeNode>();
            string curRole;
            LoadTree(ref roleDic, out curRole);
            int index = LoadCmbRole(roleDic, curRole);
            cmbRoleList.Format += new ListControlConvertEventHandler(cmbRoleList_Format);

            cmbRoleList.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRoleList.Text = "全部";
            _curFilterRole = "全部";
            cmbRoleList.SelectedIndexChanged += new EventHandler(cmbRoleList_SelectedIndexChanged);
            rbAdd.CheckedChanged += new EventHandler(rbAdd_CheckedChanged);
            rbCover.CheckedChanged += new EventHandler(rbAdd_CheckedChanged);
            if (index > 0)
            {
                cmbRoleList.SelectedIndex = index;
            }
            // The designer starts with rbAdd checked, so this fires both hooked handlers and
            // IsCover starts true.
            rbCover.Checked = true;
        }

        void rbAdd_CheckedChanged(object sender, EventArgs e)
        {
            IsCover = rbCover.Checked;
        }

        /// <summary>
        /// The leading string entry falls through to ToString.
        /// </summary>
        void cmbRoleList_Format(object sender, ListControlConvertEventArgs e)
        {
            if (e.ListItem != null && e.ListItem is IRoleLink)
            {
                e.Value = ((IRoleLink)e.ListItem).RoleText;
            }
            else
            {
                e.Value = e.ListItem.ToString();
            }
        }
        /// <summary>
        /// Index 0 restores every saved role node; any other index shows only the first saved node
        /// whose role URI equals the selected role's, fully expanded.
        /// </summary>
        void cmbRoleList_SelectedIndexChanged(object sender, EventArgs e)
        {
            tvDim.Nodes.Clear();
            tvDim.BeginUpdate();
            try
            {
                if (cmbRoleList.SelectedIndex == 0)
                {
                    foreach (TreeNode node in _nodes)
                    {
                        tvDim.Nodes.Add(node);
                    }
                }
                else
                {
                    foreach (TreeNode node in _nodes)
                    {
                        if (node.Tag is NodeWrapper && ((NodeWrapper)node.Tag).Role.Role.Equals(((IRoleLink)cmbRoleList.SelectedItem).Role))
                        {
                            tvDim.Nodes.Add(node);
                            tvDim.ExpandAll();
                            break;
                        }
                    }
                }
            }
            finally
            {
                tvDim.EndUpdate();
            }
        }
        /// <summary>
        /// curRole ends as the last link whose root label matches the form title, or null when none
        /// does.
        /// </summary>
        private void LoadTree(ref Dictionary<string, IRoleLink> roleDic, out string curRole)
        {
            tvDim.Nodes.Clear();
            tvDim.BeginUpdate();
            curRole = null;
            try
            {
                foreach (PresentationLink link in _dts.PresentationLinkList)
                {
                    if (AddRole(tvDim.Nodes, link, ref roleDic))
                    {
                        curRole = link.Role;
                    }
                }
            }
            finally
            {
                tvDim.EndUpdate();
            }
        }
        /// <summary>
        /// The role node is attached only when some root locator produced a kept subtree; roleDic
        /// is keyed by RoleText, so two kept roles sharing a RoleText make Add throw. The title
        /// match cuts the label at the first '[' and trims, e.g. "Balance Sheet [Abstract]" becomes
        /// "Balance Sheet". isCur is returned even when the role was dropped, and LoadCmbRole then
        /// finds no entry for it.
        /// </summary>
        private bool AddRole(TreeNodeCollection nodes, IRoleLink role, ref Dictionary<string, IRoleLink> roleDic)
        {
            bool isCur = false;
            TreeNode node = new TreeNode(role.RoleText);
            node.Name = role.Role;
            node.Tag = new NodeWrapper() { IsRole = true, Role = role };
            int naddcount = 0;
            foreach (Loc loc in role.GetRootLoc())
            {
                naddcount += AddNodes(node.Nodes, loc);
                if (loc.Element.LabelText.Split(new char[] { '[' })[0].Trim().Equals(_curFormTitle))
                    isCur = true;
            }
            if (naddcount > 0)
            {
                nodes.Add(node);
                roleDic.Add(role.RoleText, role);
                _nodes.Add(node);
            }
            return isCur;
        }
        /// <summary>
        /// A node is attached only if it is a domain member or has an attached descendant, pruning
        /// branches with no members. Returns 1 when attached, otherwise 0.
        /// </summary>
        private int AddNodes(TreeNodeCollection nodes, Loc rootLoc)
        {
            TreeNode node = new TreeNode();
            NodeWrapper wrapper = new NodeWrapper().FromLoc(rootLoc);
            node.Name = rootLoc.Id;
            node.Text = rootLoc.Element.LabelText;
            node.Tag = wrapper;
            int naddcount = 0;
            foreach (Arc arc in rootLoc.GetArc())
            {
                naddcount += AddNodes(node.Nodes, arc.GetLoc());
            }
            if (naddcount > 0 || wrapper.IsMember)
            {
                nodes.Add(node);
                return 1;
            }
            return naddcount;
        }
        /// <summary>
        /// The leading entry sits at index 0 and roles follow in dictionary order, with i tracking
        /// each role's combo index. Returns the index of the role equal to curRole, or 0 when
        /// curRole is null or absent.
        /// </summary>
        private int LoadCmbRole(Dictionary<string, IRoleLink> roleDic, string curRole)
        {
            cmbRoleList.Items.Clear();
            cmbRoleList.BeginUpdate();
            int index = 0;
            try
            {
                cmbRoleList.Items.Add("全部");
                int i = 1;
                foreach (var pair in roleDic)
                {
                    cmbRoleList.Items.Add(pair.Value);
                    if (pair.Value.Role.Equals(curRole))
                    {
                        index = i;
                    }
                    i++;
                }
            }
            finally
            {
                cmbRoleList.EndUpdate();
            }
            return index;
        }
        /// <summary>
        /// Append mode needs at least one checked member; cover mode accepts an empty selection but
        /// asks for confirmation with No as default. A validation exception is shown as a message
        /// and leaves the dialog open with SelMembers unchanged.
        /// </summary>
        void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbAdd.Checked)
                {
                    List<SelectMemberWrapper> members = this.GetCheckedMembers();
                    if (members.Count == 0)
                    {
                        CommonMsgDlg.MsgDlg(this, "未选中任何维度项");
                        return;
                    }
                    CheckMemberValid(members);
                    UpdateMemberSeled(members);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    List<SelectMemberWrapper> members = GetCheckedMembers();
                    CheckMemberValid(members);
                    if (CommonMsgDlg.YesNoDlg(this, "提示", "确认覆盖当前选中映射的维度？", MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        UpdateMemberSeled(members);
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMsgDlg.MsgDlg(ex.Message);
            }
        }
        void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Axis is null for a member not found below any axis node.
        /// </summary>
        private class SelectMemberWrapper
        {
            public NodeWrapper Axis;
            public NodeWrapper Member;
        }
        /// <summary>
        /// Rows follow the order in which each axis first appears. For (A,m1),(B,m2),(A,m3) the
        /// result is [[A,m1,m3],[B,m2]]: axisPos records that A's row is at 0, so m3 is appended
        /// there.
        /// </summary>
        private void UpdateMemberSeled(List<SelectMemberWrapper> members)
        {
            List<List<string>> result = new List<List<string>>();
            Dictionary<string, int> axisPos = new Dictionary<string, int>();
            int pos;
            List<string> row;
            foreach (SelectMemberWrapper wrapper in members)
            {
                if (axisPos.TryGetValue(wrapper.Axis.Elm.Key, out pos))
                {
                    result[pos].Add(wrapper.Member.Elm.Key);
                }
                else
                {
                    row = new List<string>();
                    result.Add(row);
                    axisPos.Add(wrapper.Axis.Elm.Key, result.Count - 1);
                    row.Add(wrapper.Axis.Elm.Key);
                    row.Add(wrapper.Member.Elm.Key);
                }
            }
            SelMembers = result;
        }
        /// <summary>
        /// Several axes are allowed but only one may carry more than one member. For A,A,B the
        /// second A sets floatAxis and passes; for A,A,B,B the second B differs from floatAxis and
        /// throws.
        /// </summary>
        private void CheckMemberValid(List<SelectMemberWrapper> members)
        {
            HashSet<string> axisSet = new HashSet<string>();
            string floatAxis = null;
            foreach (SelectMemberWrapper wrapper in members)
            {
                if (axisSet.Contains(wrapper.Axis.Elm.Key))
                {
                    if (string.IsNullOrEmpty(floatAxis))
                    {
                        floatAxis = wrapper.Axis.Elm.Key;
                    }
                    else if (floatAxis != wrapper.Axis.Elm.Key)
                    {
                        throw new Exception("只能设置一个浮动Axis");
                    }
                    continue;
                }
                axisSet.Add(wrapper.Axis.Elm.Key);
            }
        }
        /// <summary>
        /// Only roots currently in tvDim are walked, so under a role filter the checked members of
        /// hidden roles are ignored.
        /// </summary>
        private List<SelectMemberWrapper> GetCheckedMembers()
        {
            List<SelectMemberWrapper> members = new List<SelectMemberWrapper>();
            RescursiveMemberSelected(tvDim.Nodes, null, ref members);
            return members;
        }
        /// <summary>
        /// Depth-first walk that carries the enclosing axis down to member nodes. After an axis
        /// subtree, axisNode is set to null rather than restored, so later siblings in that
        /// collection see no axis. Non-member and unchecked nodes are still descended into.
        /// </summary>
        private void RescursiveMemberSelected(TreeNodeCollection nodes, NodeWrapper axisNode, ref List<SelectMemberWrapper> result)
        {
            NodeWrapper wrapper;
            foreach (TreeNode node in nodes)
            {
                wrapper = node.Tag as NodeWrapper;
                if (wrapper.IsAxis)
                {
                    axisNode = wrapper;
                    RescursiveMemberSelected(node.Nodes, axisNode, ref result);
                    axisNode = null;
                    continue;
                }
                if (wrapper.IsMember && node.Checked)
                {
                    result.Add(new SelectMemberWrapper { Axis = axisNode, Member = wrapper });
                }
                RescursiveMemberSelected(node.Nodes, axisNode, ref result);
            }
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tvDim = new System.Windows.Forms.TreeView();
            this.cmbRoleList = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.rbCover = new System.Windows.Forms.RadioButton();
            this.rbAdd = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // tvDim
            // 
            this.tvDim.CheckBoxes = true;
            this.tvDim.Location = new System.Drawing.Point(12, 37);
            this.tvDim.Name = "tvDim";
            this.tvDim.Size = new System.Drawing.Size(382, 288);
            this.tvDim.TabIndex = 0;
            // 
            // cmbRoleList
            // 
            this.cmbRoleList.FormattingEnabled = true;
            this.cmbRoleList.Location = new System.Drawing.Point(43, 12);
            this.cmbRoleList.Name = "cmbRoleList";
            this.cmbRoleList.Size = new System.Drawing.Size(351, 20);
            this.cmbRoleList.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(125, 356);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(206, 356);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "角色：";
            // 
            // rbCover
            // 
            this.rbCover.AutoSize = true;
            this.rbCover.Location = new System.Drawing.Point(246, 331);
            this.rbCover.Name = "rbCover";
            this.rbCover.Size = new System.Drawing.Size(71, 16);
            this.rbCover.TabIndex = 4;
            this.rbCover.Text = "覆盖维度";
            this.rbCover.UseVisualStyleBackColor = true;
            // 
            // rbAdd
            // 
            this.rbAdd.AutoSize = true;
            this.rbAdd.Checked = true;
            this.rbAdd.Location = new System.Drawing.Point(323, 331);
            this.rbAdd.Name = "rbAdd";
            this.rbAdd.Size = new System.Drawing.Size(71, 16);
            this.rbAdd.TabIndex = 4;
            this.rbAdd.TabStop = true;
            this.rbAdd.Text = "追加维度";
            this.rbAdd.UseVisualStyleBackColor = true;
            // 
            // DimSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 392);
            this.Controls.Add(this.rbAdd);
            this.Controls.Add(this.rbCover);
            this.Controls.Add(this.cmbRoleList);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tvDim);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DimSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "维度设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// tvDim shows check boxes for picking members; cmbRoleList filters it by role.
        /// </summary>
        private TreeView tvDim;
        private ComboBox cmbRoleList;
        private Button btnOk;
        private Button btnCancel;
        private System.Windows.Forms.Label label1;
        private RadioButton rbCover;
        private RadioButton rbAdd;
    }
}
