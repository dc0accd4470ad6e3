/*
 * A sub-dialog bound to a server-side flag model. The constructor binds each *Member property to
 * the model field of the same name without the suffix. On load, the Init action runs first and the
 * combo box is then filled from FlagsMember. On OK, the trimmed name is written to FlagNameMember,
 * and either Save is run or Select is run and its result keys are added to the parent entity
 * selection. The caller sets EntityViewIdMember, ModeMember and, for saving, EntityKeysMember
 * before the dialog loads.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CaltaFen.CommonControl;
using CaltaFen.ROL.Client.Cache.UI;
using CaltaFen.ROL.UI.EntityTree.New;
using CaltaFen.ROL.UI.Window.Core;
using CaltaFen.ROL.UI.Window.DataBind;

namespace CaltaFen.ROL.Client.EntityTree.EntitySelectCtrl
{
    /// <summary>
    /// 选择标志位：ModeMember 为 1 时把 EntityKeysMember 存为一个命名标志（模型动作 Save）；
    /// 为 0 时选一个标志，把其中的实体加入实体选择的待加项（模型动作 Select）。
    /// 标志按实体视图存放在服务端。
    /// </summary>
    public class EntitySelect_Flag : SubDialog
    {
        private readonly ComboBox _flag = new ComboBox { Dock = DockStyle.Top };
        private readonly ProviderSource _provider = new ProviderSource();

        public EntitySelect_Flag()
        {
            Height = 120;
            Body.Controls.Add(_flag);
            Body.Controls.Add(new Label { Text = "标志名：", Dock = DockStyle.Top });
            foreach (string name in new[] { "EntityViewIdMember", "ModeMember", "EntityKeysMember", "FlagNameMember", "FlagsMember", "SelectedEntityKeyDatasMember" })
            {
                // Strips the suffix: "FlagNameMember" is bound as "FlagName".
                _provider.Bindings.Add(new PropertyBinding { Control = this, Member = name, Name = name.Substring(0, name.Length - "Member".Length) });
            }
            Models.Add(new ModelDefine { Name = "ModelNEntitySelectFlag", ModelType = "ModelTEntitySelectFlag", Provider = _provider });
        }

        public int EntityViewIdMember { get; set; }

        /// <summary>
        /// 1 设置标志，0 按标志选择
        /// </summary>
        public int ModeMember { get; set; }

        public string[] EntityKeysMember { get; set; }

        public string FlagNameMember { get; set; }

        public List<string> FlagsMember { get; set; }

        public List<string> SelectedEntityKeyDatasMember { get; set; }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Runs before the combo box is filled, so the list shows FlagsMember as it stands
            // after Init.
            Action("ModelNEntitySelectFlag.Init");
            // In save mode a new name can be typed; in select mode only an existing flag can be
            // picked.
            _flag.DropDownStyle = ModeMember == 1 ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            _flag.Items.Clear();
            foreach (string flag in FlagsMember ?? new List<string>())
            {
                _flag.Items.Add(flag);
            }
        }

        protected override bool Accept()
        {
            // Set before either action runs, so the bound model gets the trimmed name.
            FlagNameMember = _flag.Text.Trim();
            if (FlagNameMember.Length == 0)
            {
                CommonMsgDlg.MsgDlg("请输入或选择标志名。");
                return false;
            }
            // Mode 1 saves, and any other value selects.
            if (ModeMember == 1)
            {
                Action("ModelNEntitySelectFlag.Save");
                return true;
            }
            Action("ModelNEntitySelectFlag.Select");
            EntitySelect select = ParentWindow as EntitySelect;
            if (select != null && SelectedEntityKeyDatasMember != null)
            {
                // Keys from the server that are not in the loaded tree are dropped. Keys already
                // added are skipped, and each new one is stored with its row caption.
                foreach (TreeNodeDataItem item in CacheMgr.EntityCache.QueryItemsByEntityKeys(SelectedEntityKeyDatasMember.ToArray()))
                {
                    if (!select.AddedItemsMember.ContainsKey(item.EntityKeyData))
                    {
                        select.AddedItemsMember.Add(item.EntityKeyData, item.RowCaption);
                    }
                }
            }
            return true;
        }
    }
}
