/*
 * Implements a toolbar model that keeps its items and click handlers in instance fields. It
 * mirrors per-item titles, icons, data and the visible and enabled flags into its Provider under
 * the WebToolbarProviderConst keys. InitPrivate resets this state, AddItem registers each item in
 * order together with its handler, and Update publishes the grouped and sorted item array under
 * Items. Command later sends the CommandName entry to the handler registered for that item name.
 * Items listed in the datainputHiddenMenus app setting are dropped by AddItem before they receive
 * a code or a handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.UI.Controls.Actions;
using CaltaFen.ROL.UI.Core;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Util;
using System.Web;

namespace CaltaFen.ROL.UI.Controls.New
{
    public class WebToolbar : Core.Model, IWebToolbar, ICommand
    {

        #region 方法
        
        /// <summary>
        /// Holds the next value for ToolItem.Code; it starts at 1, rises by one for each accepted
        /// item, and is not reset by InitPrivate, so codes keep growing across resets.
        /// </summary>
        private int _autoId = 1;


        /// <summary>
        /// Maps item Name to click handler; a later AddItem with the same name and a handler
        /// replaces the earlier one.
        /// </summary>
        private Dictionary<string, ToolBarItemClick> _onClicks = new Dictionary<string, ToolBarItemClick>(4);
        /// <summary>
        /// Holds items in ascending numeric Order, as AddItem places them, with items whose Order
        /// is empty or "0" kept at the end.
        /// </summary>
        private List<ToolItem> _items = new List<ToolItem>();
        /// <summary>
        /// Each dictionary is created on first use by its setter, and the setter stores the whole
        /// dictionary in the Provider, so the field and the Provider entry are the same instance.
        /// </summary>
        private Dictionary<string, object> _itemTitles,_itemIcons,_itemDatas;

        /// <summary>
        /// Overwrites any earlier title for the same name and republishes the full map under
        /// ItemTitles; SetItemIcon follows the same pattern under ItemIcons.
        /// </summary>
        public void SetItemTitle(string name, string title)
        {
            if (this._itemTitles == null)
            { this._itemTitles = new Dictionary<string, object>(); }
            this._itemTitles[name] = title;
            Provider[ProviderConst.WebToolbarProviderConst.ItemTitles] = this._itemTitles;
        }

        public void SetItemIcon(string name, string icon)
        {
            if (this._itemIcons == null)
            { this._itemIcons = new Dictionary<string, object>(); }
            this._itemIcons[name] = icon;
            Provider[ProviderConst.WebToolbarProviderConst.ItemIcons] = this._itemIcons;
        }

        /// <summary>
        /// 设置菜单状态
        /// </summary>
        /// <param name="name"></param>
        /// <param name="visable"></param>
        /// <param name="enable"></param>
        public void SetItemState(string name, bool visable, bool enable)
        {
            // Creates the VisibleStates dictionary when the entry is absent. If the entry holds
            // some other type, the 'as' cast gives null and the update is skipped without error;
            // the EnabledStates half below follows the same rules.
            if (Provider[ProviderConst.WebToolbarProviderConst.VisibleStates] == null)
            { Provider[ProviderConst.WebToolbarProviderConst.VisibleStates] = new Dictionary<string, bool>(); }
            Dictionary<string, bool> visibles = Provider[ProviderConst.WebToolbarProviderConst.VisibleStates] as Dictionary<string, bool>;
            if (visibles != null)
            {
                if (visibles.ContainsKey(name))
                { visibles[name] = visable; }
                else { visibles.Add(name, visable); }
            }
            if (Provider[ProviderConst.WebToolbarProviderConst.EnabledStates] == null)
            { Provider[ProviderConst.WebToolbarProviderConst.EnabledStates] = new Dictionary<string, bool>(); }
            Dictionary<string, bool> enableds = Provider[ProviderConst.WebToolbarProviderConst.EnabledStates] as Dictionary<string, bool>;
            if (enableds != null)
            {
                if (enableds.ContainsKey(name))
                { enableds[name] = enable; }
                else { enableds.Add(name, enable); }
            }
        }
        /// <summary>
        /// 设置菜单启用状态
        /// </summary>
        /// <param name="name"></param>
        /// <param name="enable"></param>
        public void SetItemEnable(string name, bool enable)
        {
            // Does the same as SetItemState but touches only EnabledStates; SetItemVisable below
            // is its VisibleStates counterpart.
            if (Provider[ProviderConst.WebToolbarProviderConst.EnabledStates] == null)
            { Provider[ProviderConst.WebToolbarProviderConst.EnabledStates] = new Dictionary<string, bool>(); }
            Dictionary<string, bool> enableds = Provider[ProviderConst.WebToolbarProviderConst.EnabledStates] as Dictionary<string, bool>;
            if (enableds != null)
            {
                if (enableds.ContainsKey(name))
                { enableds[name] = enable; }
                else { enableds.Add(name, enable); }
            }
        }

        /// <summary>
        /// 设置菜单可见性
        /// </summary>
        /// <param name="name"></param>
        /// <param name="visable"></param>
        public void SetItemVisable(string name, bool visable)
        {
            if (Provider[ProviderConst.WebToolbarProviderConst.VisibleStates] == null)
            { Provider[ProviderConst.WebToolbarProviderConst.VisibleStates] = new Dictionary<string, bool>(); }
            Dictionary<string, bool> visibles = Provider[ProviderConst.WebToolbarProviderConst.VisibleStates] as Dictionary<string, bool>;
            if (visibles != null)
            {
                if (visibles.ContainsKey(name))
                { visibles[name] = visable; }
                else { visibles.Add(name, visable); }
            }
        }

        /// <summary>
        /// 获取菜单私有数据
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public object GetItemData(string name)
        {
            // Reads the ItemDataGet entry, not the ItemDataSet entry that SetItemData writes, so a
            // value passed to SetItemData is returned here only if ItemDataGet holds it. Returns
            // null when the entry or the name is missing; a value that is not a Dictionary<string,
            // object> throws InvalidCastException.
            if (Provider[ProviderConst.WebToolbarProviderConst.ItemDataGet] != null)
            {
                object _object = null;
                ((Dictionary<string, object>)Provider[ProviderConst.WebToolbarProviderConst.ItemDataGet]).TryGetValue(name, out _object);
                return _object;
            }else{
                return null;
            }
        }

        /// <summary>
        /// 设置菜单私有数据
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public void SetItemData(string name, object data)
        {
            if (this._itemDatas == null)
            { this._itemDatas = new Dictionary<string, object>(); }
            this._itemDatas[name] = data;
            Provider[ProviderConst.WebToolbarProviderConst.ItemDataSet] = this._itemDatas;
        }
        /// <summary>
        /// 工具栏私有数据初始化
        /// </summary>
        protected void InitPrivate()
        {
            // Replaces the state dictionaries with empty ones, so SetVisable and SetEnabled, which
            // never create them, take effect after this call.
            Provider[ProviderConst.WebToolbarProviderConst.VisibleStates] = new Dictionary<string, bool>();
            Provider[ProviderConst.WebToolbarProviderConst.EnabledStates] = new Dictionary<string, bool>();
            _onClicks = new Dictionary<string, ToolBarItemClick>(4);
            _items = new List<ToolItem>();
            //重置菜单私有数据
            this._itemDatas = null;
            //重置菜单私有状态
            this._itemIcons = null;
            // With these fields null, the next setter starts a new dictionary; until then the
            // ItemTitles, ItemIcons and ItemDataSet Provider entries still point to the old
            // dictionaries.
            this._itemTitles = null;
        }

        /// <summary>
        /// Hidden item names, filled from configuration on the first lookup and then shared by
        /// every toolbar for the life of the process.
        /// </summary>
        static HashSet<string> hiddenMenes;
        /// <summary>
        /// Returns whether code is hidden. Example: the setting 'A;DataInput_Gather_Children' hides
        /// A, DataInput_Gather_Children, DataInput_Fml_Gather_Children and
        /// DataInput_Fml_Gather_AllChildren. A trailing ';' adds an empty name to the set.
        /// </summary>
        static bool isHiddenItem(string code)
        {
            if (hiddenMenes == null)
            {
                hiddenMenes = new HashSet<string>();
                //配置忽略菜单
                var menus = System.Configuration.ConfigurationManager.AppSettings["datainputHiddenMenus"];
                if (!string.IsNullOrEmpty(menus))
                {
                    var items = menus.Split(';');
                    foreach (var i in items)
                    {
                        if (!hiddenMenes.Contains(i)) { hiddenMenes.Add(i); };
                        if (i == "DataInput_Gather_Children" || i == "DataInput_Gather_AllChildren" || i == "DataInput_Gather_PartChildren")
                        {
                            if(!hiddenMenes.Contains("DataInput_Fml_Gather_Children")){hiddenMenes.Add("DataInput_Fml_Gather_Children"); }
                            if(!hiddenMenes.Contains("DataInput_Fml_Gather_AllChildren")){hiddenMenes.Add("DataInput_Fml_Gather_AllChildren"); }
                        }
                    }
                }
            }
            return hiddenMenes.Contains(code);
        }
        /// <summary>
        /// 添加菜单项
        /// </summary>
        /// <param name="item"></param>
        /// <param name="onClick"></param>
        public void AddItem(ToolItem item, ToolBarItemClick onClick)
        {
            // A hidden item is ignored completely: it consumes no code and its handler is not
            // registered.
            if (isHiddenItem(item.Name)) { return; }
            item.Code = _autoId++;
            //按排序属性调整顺序
            int i = 0;
            // Finds the insertion index. An item whose Order is empty or "0" goes to the end; any
            // other item goes before the first item whose Order is empty, "0" or numerically
            // greater, so equal orders stay in the order they were added. Example: [1,3,0] plus 2
            // gives [1,2,3,0], and plus 5 gives [1,3,5,0]. A non-numeric Order makes int.Parse
            // throw.
            for (; i < _items.Count; i++)
            {
                if (string.IsNullOrEmpty(item.Order) || item.Order== "0") {
                    i = _items.Count;
                    break;
                }
                else if (string.IsNullOrEmpty(_items[i].Order) || _items[i].Order == "0" || int.Parse(item.Order) < int.Parse(_items[i].Order))
                { break; }
            }
            // i equals Count when no earlier slot was found, which includes the empty list.
            if (i < _items.Count) { _items.Insert(i, item); }
            else { _items.Add(item); }
            // CanClick records whether a handler was given; Command can dispatch only to
            // registered handlers.
            if (onClick != null)
            {
                item.CanClick = true;
                _onClicks[item.Name] = onClick;
            }
            else
            {
                item.CanClick = false;
            }
        }

        /// <summary>
        /// Must run after the items are added for the Provider to see them; it stores a new array,
        /// which later AddItem calls do not change until Update runs again.
        /// </summary>
        public void Update()
        {
            //按组分类排序
            Provider[ProviderConst.WebToolbarProviderConst.Items] = GetAllItems();
        }

        /// <summary>
        /// Regroups _items so each Group's items stay together and orders the groups by the
        /// smallest Order in each group. Groups whose smallest Order is 0 come last, and an empty
        /// Order counts as 0. Every Group must be non-null because it is used as a dictionary key,
        /// and every Order must be empty or parse as an integer.
        /// </summary>
        public ToolItem[] GetAllItems()
        {
            List<ToolItem> items = this._items;
            Dictionary<string, string> groups = new Dictionary<string, string>();
            List<ToolItem> newItems = new List<ToolItem>();
            foreach (ToolItem item in items)
            {
                if (item.Style == "group" || item.Style == "grouptext") {
                    if (!groups.ContainsKey(item.Group)) { 
                        groups.Add(item.Group, item.Style);
                    }
                }
            }

            //各组的最小排序号
            Dictionary<string, int> groupOrders = new Dictionary<string, int>();
            // Records each group's minimum Order. A single empty or "0" item pulls its whole group
            // down to 0 and so to the end; for example, group A with orders 3 and 0 has minimum 0.
            foreach (ToolItem item in items)
            {
                string group = item.Group;
                int order = string.IsNullOrEmpty(item.Order) ? 0 : Convert.ToInt32(item.Order);
                if (groupOrders.ContainsKey(group) && groupOrders[group] > order)
                { groupOrders[group] = order; }
                if (!groupOrders.ContainsKey(group))
                { groupOrders.Add(group, order); }
            }

            //按组的排序号归类
            Dictionary<int, List<ToolItem>> orderItems = new Dictionary<int, List<ToolItem>>();
            // Sorts items into buckets keyed by their group's minimum, so groups with the same
            // minimum share one bucket.
            foreach (ToolItem item in items)
            {
                int groupOrder = 0;
                if (groupOrders.ContainsKey(item.Group))
                { groupOrder = groupOrders[item.Group]; }
                else
                {
                    if (!orderItems.ContainsKey(0))
                    { orderItems[0] = new List<ToolItem>(); }
                    orderItems[0].Add(item);
                    continue;
                }
                if (!orderItems.ContainsKey(groupOrder))
                {
                    orderItems[groupOrder] = new List<ToolItem>();
                    orderItems[groupOrder].Add(item);
                }
                else
                {
                    // Places the item inside a shared bucket: before the first item of its group
                    // with a larger Order, or, when its Order is larger, after its group's run.
                    // Example: bucket [G:1, H:1] receiving G:2 scans from G:1, stops at H:1
                    // because that is another group, and inserts there, giving [G:1, G:2, H:1].
                    List<ToolItem> list = orderItems[groupOrder];
                    int index = 0;
                    int itemOrder = string.IsNullOrEmpty(item.Order) ? 0 : Convert.ToInt32(item.Order);
                    foreach (ToolItem other in list)
                    {
                        int otherOrder = string.IsNullOrEmpty(other.Order) ? 0 : Convert.ToInt32(other.Order);
                        if (other.Group == item.Group)
                        {
                            if (itemOrder < otherOrder)
                            {
                                list.Insert(index, item);
                                break;
                            }
                            if (itemOrder > otherOrder)
                            {
                                int position = index;
                                for (int j = index; j < list.Count; j++)
                                {
                                    ToolItem next = list[j];
                                    int nextOrder = string.IsNullOrEmpty(next.Order) ? 0 : Convert.ToInt32(next.Order);
                                    if ((nextOrder != otherOrder && nextOrder != itemOrder) || (itemOrder >= nextOrder && next.Group != other.Group))
                                    {
                                        if (itemOrder <= nextOrder || next.Group != item.Group)
                                        {
                                            position = j;
                                            break;
                                        }
                                    }
                                }
                                // position still equals index when the scan found no stop, since
                                // slot index holds other itself and never matches; the item is
                                // then appended.
                                if (position == index) { list.Add(item); }
                                else { list.Insert(position, item); }
                                break;
                            }
                        }
                        index++;
                    }
                    // Reached after a full pass with no insert, for example when the bucket has no
                    // item of this group or only items with an equal Order, so the item goes to
                    // the end of the bucket.
                    if (index == list.Count) { list.Add(item); }
                }
            }

            //按排序号输出，排序号为0的放在最后
            List<int> orders = new List<int>(orderItems.Keys);
            // Outputs buckets in ascending key order, with bucket 0 last. Example: groups with
            // minimums 2, 1 and 0 come out as the 1 group, then the 2 group, then the 0 group.
            orders.Sort();
            foreach (int order in orders)
            {
                if (order != 0)
                {
                    List<ToolItem> list = null;
                    orderItems.TryGetValue(order, out list);
                    if (list != null) { newItems.AddRange(list); }
                }
            }
            List<ToolItem> lastItems = null;
            orderItems.TryGetValue(0, out lastItems);
            if (lastItems != null) { newItems.AddRange(lastItems); }
            return newItems.ToArray();
        }

        /// <summary>
        /// 菜单项是否可见
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsVisable(string name)
        {
            // Returns false for unknown names and when the entry is missing or of another type.
            if (Provider[ProviderConst.WebToolbarProviderConst.VisibleStates] != null)
            {
                Dictionary<string, bool> visibles = Provider[ProviderConst.WebToolbarProviderConst.VisibleStates] as Dictionary<string, bool>;
                if (visibles != null && visibles.ContainsKey(name))
                { return visibles[name]; }
            }
            return false;
        }

        /// <summary>
        /// 菜单项是否启用
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsEnabled(string name)
        {
            // Uses the same lookup as IsVisable, so unknown names also give false.
            if (Provider[ProviderConst.WebToolbarProviderConst.EnabledStates] != null)
            {
                Dictionary<string, bool> enableds = Provider[ProviderConst.WebToolbarProviderConst.EnabledStates] as Dictionary<string, bool>;
                if (enableds != null && enableds.ContainsKey(name))
                {
                    return enableds[name];
                }
            }
            return false;
        }
        /// <summary>
        /// 设置菜单项的可见性
        /// </summary>
        /// <param name="name"></param>
        /// <param name="visable"></param>
        public void SetVisable(string name, bool visable)
        {
            // Does nothing if the VisibleStates entry is missing or of another type, unlike
            // SetItemVisable, which creates it; InitPrivate also creates it.
            Dictionary<string, bool> visibles = Provider[ProviderConst.WebToolbarProviderConst.VisibleStates] as Dictionary<string, bool>;
            if (visibles != null)
            {
                if (visibles.ContainsKey(name))
                { visibles[name] = visable; }
                else { visibles.Add(name, visable); }
            }
        }

        /// <summary>
        /// 设置菜单项的启用状态
        /// </summary>
        /// <param name="name"></param>
        /// <param name="enabled"></param>
        public void SetEnabled(string name, bool enabled)
        {
            // Like SetVisable, this does nothing when the EnabledStates entry has not been
            // created.
            Dictionary<string, bool> enableds = Provider[ProviderConst.WebToolbarProviderConst.EnabledStates] as Dictionary<string, bool>;
            if (enableds != null)
            {
                if (enableds.ContainsKey(name))
                { enableds[name] = enabled; }
                else { enableds.Add(name, enabled); }
            }
        }
        #endregion

        #region ICommand 成员

        public virtual void Command()
        {
            // The CommandName entry must be non-null or ToString throws. Its value is matched
            // against the Name given to AddItem, the handler receives that name, and names with no
            // handler are ignored.
            string command = Provider[ProviderConst.WebToolbarProviderConst.CommandName].ToString();
            ToolBarItemClick _tbic;
            if (_onClicks.TryGetValue(command, out _tbic))
            {
                _tbic(command);
            }
        }

        #endregion
    }
}
