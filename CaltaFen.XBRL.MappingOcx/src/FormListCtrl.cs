/*
 * Shows the report forms in a single-select list whose items carry their wrappers in Tag. _curItem
 * holds the selection the control has accepted. On a user change, BeforeItemSelecting may veto it,
 * in which case the earlier selection is restored. Otherwise _curItem moves to the new item and
 * AfterItemSelecting is raised. _reverting is set whenever the control changes the selection
 * itself, so those changes raise no events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// The list of report forms. BeforeItemSelecting may refuse a change of form;
    /// AfterItemSelecting follows each change.
    /// </summary>
    [ToolboxItem(false)]
    public class FormListCtrl : UserControl
    {
        private ListView lvForms;
        /// <summary>
        /// This can lag briefly behind the ListView's own selection while a change is being
        /// checked.
        /// </summary>
        private ListViewItem _curItem;
        /// <summary>
        /// Selection changes made by code raise SelectedIndexChanged again; while this flag is set,
        /// the handler ignores them.
        /// </summary>
        private bool _reverting;

        public event SelectEventHandler BeforeItemSelecting;
        public event SelectEventHandler AfterItemSelecting;

        public FormListCtrl()
        {
            lvForms = new ListView();
            lvForms.Dock = DockStyle.Fill;
            lvForms.View = View.Details;
            lvForms.FullRowSelect = true;
            lvForms.HideSelection = false;
            lvForms.MultiSelect = false;
            lvForms.Columns.Add("表单", 100);
            lvForms.Columns.Add("副标题", 80);
            lvForms.Columns.Add("类型", 90);
            lvForms.SelectedIndexChanged += new EventHandler(lvForms_SelectedIndexChanged);
            Controls.Add(lvForms);
        }

        /// <summary>
        /// Fills the list and selects its first form without raising the events.
        /// </summary>
        public void Init(IEnumerable<ListViewItemWrapper> items)
        {
            _reverting = true;
            try
            {
                lvForms.BeginUpdate();
                lvForms.Items.Clear();
                foreach (ListViewItemWrapper wrapper in items)
                {
                    // SubItems fill the form, subtitle and type columns; when it is null, only the
                    // wrapper text appears, in the first column.
                    ListViewItem item = new ListViewItem(wrapper.SubItems ?? new[] { wrapper.Text });
                    item.Name = wrapper.Key;
                    item.Tag = wrapper;
                    lvForms.Items.Add(item);
                }
                lvForms.EndUpdate();
                // Reset before reselecting, so an empty list leaves SelectForm null.
                _curItem = null;
                if (lvForms.Items.Count > 0)
                {
                    _curItem = lvForms.Items[0];
                    _curItem.Selected = true;
                }
            }
            finally
            {
                _reverting = false;
            }
        }

        /// <summary>
        /// The wrapper of the selected form, or null.
        /// </summary>
        public ListViewItemWrapper SelectForm
        {
            get { return _curItem == null ? null : (ListViewItemWrapper)_curItem.Tag; }
        }

        void lvForms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moving from one item to another first raises the event with nothing selected;
            // skipping that case keeps _curItem until the new item arrives.
            if (_reverting || lvForms.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem newItem = lvForms.SelectedItems[0];
            // Clicking the item that is already accepted raises no events.
            if (newItem == _curItem)
            {
                return;
            }
            // The old wrapper is read before _curItem moves, so both events get the same old/new
            // pair.
            IItemWrapperBase oldWrapper = SelectForm;
            IItemWrapperBase newWrapper = (ListViewItemWrapper)newItem.Tag;
            if (BeforeItemSelecting != null && !BeforeItemSelecting(oldWrapper, newWrapper))
            {
                _reverting = true;
                try
                {
                    // The new item is deselected before the old one is reselected. If no form was
                    // selected before, the list is left with nothing selected.
                    newItem.Selected = false;
                    if (_curItem != null)
                    {
                        _curItem.Selected = true;
                    }
                }
                finally
                {
                    _reverting = false;
                }
                return;
            }
            // _curItem is committed before AfterItemSelecting runs, so handlers reading SelectForm
            // see the new form.
            _curItem = newItem;
            if (AfterItemSelecting != null)
            {
                AfterItemSelecting(oldWrapper, newWrapper);
            }
        }
    }
}
