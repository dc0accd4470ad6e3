/*
 * Offers four fixed upload states as check boxes. On OK it reloads the states of all cached
 * entities from the server and adds every entity with a ticked state to the parent selection's
 * pending items. When IsFromCurNode is set, only entities under the current node are added.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CaltaFen.ROL.Client.Cache.UI;
using CaltaFen.ROL.UI.EntityTree.New;

namespace CaltaFen.ROL.Client.EntityTree.EntitySelectCtrl
{
    /// <summary>
    /// 按上报状态选择：取当前任务、时期下各实体的上报状态，把所选状态的实体加入实体选择的待加项
    /// （按树节点挑选时只取当前节点下的实体）。
    /// </summary>
    public class EntitySelect_UploadState : SubDialog
    {
        /// <summary>
        /// The check list is filled in this order, and SelectedStates maps checked positions back
        /// through it, so the two must stay aligned.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] States =
        {
            new KeyValuePair<int, string>(0, "未上报"),
            new KeyValuePair<int, string>(2, "已上报"),
            new KeyValuePair<int, string>(4, "已确认"),
            new KeyValuePair<int, string>(8, "已退回"),
        };

        private readonly CheckedListBox _list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public EntitySelect_UploadState()
        {
            Height = 180;
            foreach (KeyValuePair<int, string> state in States)
            {
                _list.Items.Add(state.Value);
            }
            Body.Controls.Add(_list);
        }

        /// <summary>
        /// 选中的上报状态
        /// </summary>
        public List<int> SelectedStates
        {
            get
            {
                List<int> ret = new List<int>();
                foreach (int index in _list.CheckedIndices)
                {
                    // Ticking the second and fourth boxes gives [2, 8].
                    ret.Add(States[index].Key);
                }
                return ret;
            }
        }

        protected override bool Accept()
        {
            EntitySelect select = ParentWindow as EntitySelect;
            if (select == null)
            {
                // Without an EntitySelect parent nothing is added, but the dialog still closes.
                return true;
            }
            List<int> states = SelectedStates;
            List<TreeNodeDataItem> items = CacheMgr.EntityCache.UpdateAllEntityState();
            // A null or empty node means the whole tree qualifies.
            string node = select.IsFromCurNode ? select.CurrentEntityKeyDataMember : null;
            foreach (TreeNodeDataItem item in items)
            {
                // The node itself counts, as does any entity whose ancestor path contains it. A
                // state code outside the four listed never matches, and ticking nothing adds
                // nothing.
                bool underNode = string.IsNullOrEmpty(node) || item.EntityKeyData == node
                    || (item.ParentsEntityKeyDataPath != null && System.Array.IndexOf(item.ParentsEntityKeyDataPath, node) >= 0);
                if (underNode && states.Contains(item.State) && !select.AddedItemsMember.ContainsKey(item.EntityKeyData))
                {
                    select.AddedItemsMember.Add(item.EntityKeyData, item.RowCaption);
                }
            }
            return true;
        }
    }
}
