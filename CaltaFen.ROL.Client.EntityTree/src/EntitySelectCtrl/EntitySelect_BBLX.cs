/*
 * Lists the report types found in the icon classes of every cached entity and lets the user tick
 * some. InitForm must run before the dialog is shown: it fills the list and sets the table and
 * field codes, and it returns false when there is nothing to choose. Accept then publishes the
 * ticked codes in SelectKeysMember.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CaltaFen.CommonControl;
using CaltaFen.ROL.Client.Cache.UI;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.Client.EntityTree.EntitySelectCtrl
{
    /// <summary>
    /// 按报表类型选择：列出当前实体视图中实体的报表类型（树图标 BBLX_x 的 x），选中的类型由
    /// 实体选择拼成公式 表[BBLX]="x" 查找。
    /// </summary>
    public class EntitySelect_BBLX : SubDialog
    {
        /// <summary>
        /// Only an icon class that starts with this prefix counts, and the prefix is stripped:
        /// "BBLX_03" gives "03".
        /// </summary>
        public const string BBLXPrefix = "BBLX_";

        private readonly CheckedListBox _list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public EntitySelect_BBLX()
        {
            Body.Controls.Add(_list);
            // Empty rather than null before Accept.
            SelectKeysMember = new List<string>();
        }

        public int EntityViewId { get; set; }

        /// <summary>
        /// 实体视图所在表的代码
        /// </summary>
        public string TableName { get; private set; }

        /// <summary>
        /// 报表类型字段代码
        /// </summary>
        public string BBLXCode { get; private set; }

        public List<string> SelectKeysMember { get; private set; }

        /// <summary>
        /// 取报表类型；没有可选类型时提示并返回假
        /// </summary>
        public bool InitForm()
        {
            EntityViewDefine view = CacheMgr.RuntimeViewController.QueryEntityView(EntityViewId);
            TableDefine table = view == null ? null : DataDefinitionsManagerFactory.NewInstance().GetRuntimeController().QueryTableDefine(view.TableID);
            // Falls back to "ENTITY" when the view or its table is not found.
            TableName = table == null ? "ENTITY" : table.Code;
            BBLXCode = "BBLX";
            _list.Items.Clear();
            // A null formula returns every cached entity. A null icon class becomes empty, so it
            // never matches the prefix.
            foreach (string type in CacheMgr.EntityCache.QueryItemByFormula(null)
                .Select(i => i.EntityCss ?? string.Empty)
                .Where(css => css.StartsWith(BBLXPrefix))
                .Select(css => css.Substring(BBLXPrefix.Length))
                .Distinct().OrderBy(t => t))
            {
                _list.Items.Add(type);
            }
            if (_list.Items.Count == 0)
            {
                CommonMsgDlg.MsgDlg("当前实体视图没有报表类型。");
                return false;
            }
            return true;
        }

        protected override bool Accept()
        {
            // Always accepts, so ticking nothing gives an empty list.
            SelectKeysMember = _list.CheckedItems.Cast<string>().ToList();
            return true;
        }
    }
}
