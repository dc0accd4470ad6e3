/*
 * Builds a web toolbar and renders it to HTML through the provider that it shares with the page.
 * AddItem keeps the item list sorted by numeric Order and records click handlers by item name.
 * Command later uses those handlers to dispatch the provider's CommandName. The state setters
 * write visibility, enabled flags, titles, icons and data into provider dictionaries. The layout
 * code groups items by target container, keeps one item per group, and estimates widths against
 * each container's width. Items past the width limit are marked hidden and also copied into a
 * separate overflow list. It then writes both HTML maps back to the provider.
 */
using System;
using System.Collections.Generic;
using System.Text;

using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Controls.Actions;
using System.Linq;

namespace CaltaFen.ROL.UI.Controls
{
    public class WebToolbar : Model<IWebToolbarProvider>, IWebToolbarOld,ICommand
    {
        /// <summary>
        /// Keeps a local title map, created on first use. The whole map is reassigned to the
        /// provider on every call, so the provider always sees every title set so far. A second
        /// call with the same name overwrites that title.
        /// </summary>
        public void SetItemTitle(string name, string title)
        {
            if (_itemTitles == null)
            {
                _itemTitles = new Dictionary<string, object>();
            }
            _itemTitles[name] = title;
            Provider.ItemTitles = _itemTitles;
        }

        /// <summary>
        /// Works like SetItemTitle but for icons. Any icon map already held by the provider is
        /// replaced by this local map on the first call.
        /// </summary>
        public void SetItemIcon(string name, string icon)
        {
            if (_itemIcons == null)
            {
                _itemIcons = new Dictionary<string, object>();
            }
            _itemIcons[name] = icon;
            Provider.ItemIcons = _itemIcons;
        }

        /// <summary>
        /// Writes a new two-element array of visible and enabled flags. It replaces any earlier
        /// entry for the name. The provider's getter creates the dictionary if it is missing.
        /// </summary>
        public void SetItemState(string name, bool visable, bool enable)
        {
            Provider.ItemStates[name] = new bool[]{visable,enable};
        }

        /// <summary>
        /// Reads from ItemDataGet, which is separate from the ItemDatas map that SetItemData
        /// writes. Returns null when that map is missing or has no entry for the name.
        /// </summary>
        public object GetItemData(string name)
        {
            Dictionary<string, object> data = Provider.ItemDataGet;
            if (data != null)
            {
                object value;
                if (data.TryGetValue(name, out value))
                {
                    return value;
                }
            }
            return null;

        }
        /// <summary>
        /// On the first call, the local map is seeded from the provider's existing ItemDatas, so
        /// entries already there are kept. A new map is created only when the provider has none.
        /// </summary>
        public void SetItemData(string name, object data)
        {
            if (_itemDatas == null)
            {
                _itemDatas = Provider.ItemDatas;
                if (_itemDatas == null)
                {
                    _itemDatas = new Dictionary<string, object>();
                }   
            }
            _itemDatas[name] = data;
            Provider.ItemDatas = _itemDatas;
        }

        /// <summary>
        /// Returns the live list. Changes made through it skip the ordering and handler
        /// registration done by AddItem.
        /// </summary>
        public List<ToolItem> Items
        {
            get
            {
                return _items;
            }
        }

        /// <summary>
        /// An item equal by Name is removed first, so re-adding moves or replaces it. Existing
        /// orders "1", "3", "" and a new "2": at index 1, 2 &lt; 3 stops the scan and the item goes
        /// before "3". A new "5" stops at the unordered entry at index 2. Equal orders go after
        /// existing ones because the comparison is strict. Unordered new items go to the end.
        /// </summary>
        public virtual void AddItem(ToolItem item, ToolBarItemClick onClick)
        {
            if (_items.Contains(item))
            {
                _items.Remove(item);
            }
            int i = 0;
            for (; i < _items.Count; i++)
            {
                // An unordered new item forces the append path by pushing the index to the end.
                if (string.IsNullOrEmpty(item.Order)||item.Order=="0")
                {
                    i = _items.Count;
                    break;
                }

                // Ordered items always stay ahead of unordered ones.
                if (string.IsNullOrEmpty(_items[i].Order) || _items[i].Order == "0")
                {
                    break;
                }

                if (int.Parse(item.Order) < int.Parse(_items[i].Order))
                {
                    break;
                }

            }
            if (i < _items.Count)
            {
                _items.Insert(i, item);
            }
            else
            {
                _items.Add(item);
            }

            // Handlers are keyed by item name. Registering again under the same name replaces the
            // earlier handler.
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
        /// Clears only the item list. Registered click handlers and item states stay.
        /// </summary>
        public void Clear()
        {
            _items.Clear();
        }

        public virtual ToolItem[] GetAllItems()
        {
            return _items.ToArray();
        }

        /// <summary>
        /// Pushes a snapshot array of the current items, so later changes to the list need another
        /// Update call.
        /// </summary>
        public void Update()
        {
            Provider.Items = GetAllItems();
        }
        /// <summary>
        /// Does nothing when the provider has no ContainerWidth. Otherwise it makes one bucket per
        /// container key and puts each item into the bucket named by its Target, keeping list
        /// order. Items with an unknown target are skipped.
        /// </summary>
        private void buildHtml()
        {
            StringBuilder sb = new StringBuilder();
            Dictionary<string, int> containerWidth = Provider.ContainerWidth;
            Dictionary<string, int> ContainerHeight = Provider.ContainerHeight;
            if (containerWidth != null)
            {
                Dictionary<string, List<ToolItem>> targets = new Dictionary<string, List<ToolItem>>();
                foreach (string s in containerWidth.Keys)
                {
                    List<ToolItem> lt = new List<ToolItem>();
                    targets.Add(s, lt);
                }
                foreach (ToolItem item in _items)
                {
                    if (targets.Keys.Contains(item.Target))
                    {
                        targets[item.Target].Add(item);
                    }
                }
                SetHtml(targets, containerWidth);
            }
        }

        /// <summary>
        /// Builds the markup for each container at that container's width. It then replaces the
        /// provider's ToolbarHtml and ToolbarCtrl maps completely. Both maps are keyed by container
        /// name, and the overflow value is an empty string when nothing overflowed.
        /// </summary>
        private void SetHtml(Dictionary<string, List<ToolItem>> targets, Dictionary<string, int> ContainerWidth)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            Dictionary<string, string> ctrlPanelHtmlDictionary = new Dictionary<string, string>();
            foreach (KeyValuePair<string, List<ToolItem>> pair in targets)
            {
                string[] htmlAndctrlPanelHtml = GetHtml(pair.Value, ContainerWidth[pair.Key]);
                result[pair.Key] = htmlAndctrlPanelHtml[0];
                if (string.IsNullOrEmpty(htmlAndctrlPanelHtml[1]))
                {
                    ctrlPanelHtmlDictionary[pair.Key] = "";
                }
                else
                {
                    ctrlPanelHtmlDictionary[pair.Key] = htmlAndctrlPanelHtml[1];
                }
                
            }
            Provider.ToolbarHtml = result;
            Provider.ToolbarCtrl = ctrlPanelHtmlDictionary;
        }

        /// <summary>
        /// The enabled flag defaults to true when the item has no state entry. The IsEnabled method
        /// returns false in that case. Every template carries the title, the name as the code
        /// attribute, the confirm message, a disabled class and, when requested, a hiddenByResize
        /// class.
        /// </summary>
        private string GetOneHtml(ToolItem tools, bool hiddenByResize)
        {
            bool isEnabled = true;
            if (Provider.ItemStates.Keys.Contains(tools.Name))
            {
                isEnabled = Provider.ItemStates[tools.Name][1];
            }
            // Both group styles add a split span that carries the item's Group in a group
            // attribute.
            if (tools.Style == ToolItem.Style_Group || tools.Style == ToolItem.Style_GroupText)
            {
                return string.Format(
                    "<table title='{0}' code='{1}' ConfirmMessage='{6}' cellspacing='0' class='x-btn  ui-corner-all  ui-state-default  x-btn-text-icon  {2} {5}'  style='width: auto;display: block;'><tbody class='x-btn-small x-btn-icon-small-left'><tr><td class='x-btn-tl'><i>&nbsp;</i></td><td class='x-btn-tc'></td><td class='x-btn-tr'><i>&nbsp;</i></td></tr><tr><td class='x-btn-mc' style='margin-left:2px; '><em unselectable='on'  ><button type='button'  class=' x-btn-text {3}'>{0}</button></em></td><td class='x-btn-mr'> <span  code='{1}' group='{4}' class='x-btn-split down'></span></td></tr><tr><td class='x-btn-bl'><i>&nbsp;</i></td><td class='x-btn-bc'></td><td class='x-btn-br'><i>&nbsp;</i></td></tr></tbody></table>", tools.Title, tools.Name, isEnabled ? "" : "disabled", tools.ImageCssClass, tools.Group, hiddenByResize ? "hiddenByResize" : "", tools.ConfirmMessage);
            }
            else if (tools.Style == ToolItem.Style_Image)
            {
                return string.Format("<table  title='{0}'  code='{1}' ConfirmMessage='{5}' cellspacing='0' class='x-btn ui-corner-all   ui-state-default  x-btn-text-icon {2} {4} '  style='width: auto;display: block;'><tbody class='x-btn-small x-btn-icon-small-left'><tr><td class='x-btn-tl'><i>&nbsp;</i></td><td class='x-btn-tc'></td><td class='x-btn-tr'><i>&nbsp;</i></td></tr><tr><td class='x-btn-ml'><i>&nbsp;</i></td><td class='x-btn-mc'><em class='image '><button type='button'  class=' x-btn-text {3}'></button></em></td><td class='x-btn-mr'><i>&nbsp;</i></td></tr><tr><td class='x-btn-bl'><i>&nbsp;</i></td><td class='x-btn-bc'></td><td class='x-btn-br'><i>&nbsp;</i></td></tr></tbody></table>", tools.Title, tools.Name, isEnabled ? "" : "disabled", tools.ImageCssClass, hiddenByResize ? "hiddenByResize" : "", tools.ConfirmMessage);
            }
            else if (tools.Style == ToolItem.Style_Select)
            {
                // The select box's font size is fixed at 9pt. When ImageCssClass is empty, the
                // button gets a zero left padding instead of the class name in its style.
                string fontSize = "9pt";
                return string.Format(
                    "<table  title='{0}' code='{1}' ConfirmMessage='{8}' cellspacing='0' class='x-btn  ui-state-default  ui-corner-all   x-btn-text-icon {2} {7} '  style='width: auto;display: block;'><tbody class='x-btn-small x-btn-icon-small-left'><tr><td class='x-btn-tl'><i>&nbsp;</i></td><td class='x-btn-tc'></td><td class='x-btn-tr'><i>&nbsp;</i></td></tr><tr><td class='x-btn-ml'><i>&nbsp;</i></td><td class='x-btn-mc'><button type='button'  style='width:auto; {3}' class=' x-btn-text {4}'  >{0}</button><select style='width:{5};height:23px;font-size:{6};position:relative;' class='data'></select></td><td class='x-btn-mr'><i>&nbsp;</i></td></tr><tr><td class='x-btn-bl'><i>&nbsp;</i></td><td class='x-btn-bc'></td><td class='x-btn-br'><i>&nbsp;</i></td></tr></tbody></table>"
                    , tools.Title, tools.Name, isEnabled ? "" : "disabled", (tools.ImageCssClass == null || tools.ImageCssClass == "") ? "padding-left:0px;" : tools.ImageCssClass, tools.ImageCssClass, tools.Width == 0 ? "auto" : tools.Width + "px", fontSize, hiddenByResize ? "hiddenByResize" : "", tools.ConfirmMessage);
            }
            else if (tools.Style == ToolItem.Style_Text)
            {
                // Style_Text, Style_TextBox and Style_Date produce identical markup: a title span
                // and a read-only text input.
                return string.Format("<table title='{0}'  code='{1}' ConfirmMessage='{5}' cellspacing='0' class='x-btn   ui-state-default  ui-corner-all  x-btn-text-icon {2} {4} '  style='width: auto;display: block;'><tbody class='x-btn-small x-btn-icon-small-left'><tr><td class='x-btn-tl'><i>&nbsp;</i></td><td class='x-btn-tc'></td><td class='x-btn-tr'><i>&nbsp;</i></td></tr><tr><td class='x-btn-ml'><i>&nbsp;</i></td><td class='x-btn-mc'><span class='title' style='float:left;'>{0}</span><span><input class='data' style='width:{3};' type='text' readonly='readonly' ></input></span></td><td class='x-btn-mr'><i>&nbsp;</i></td></tr><tr><td class='x-btn-bl'><i>&nbsp;</i></td><td class='x-btn-bc'></td><td class='x-btn-br'><i>&nbsp;</i></td></tr></tbody></table>", tools.Title, tools.Name, isEnabled ? "" : "disabled", tools.Width == 0 ? "auto" : tools.Width + "px", hiddenByResize ? "hiddenByResize" : "", tools.ConfirmMessage);

            }
            else if (tools.Style == ToolItem.Style_TextBox)
            {
                return string.Format("<table title='{0}'  code='{1}' ConfirmMessage='{5}' cellspacing='0' class='x-btn   ui-state-default  ui-corner-all  x-btn-text-icon {2} {4} '  style='width: auto;display: block;'><tbody class='x-btn-small x-btn-icon-small-left'><tr><td class='x-btn-tl'><i>&nbsp;</i></td><td class='x-btn-tc'></td><td class='x-btn-tr'><i>&nbsp;</i></td></tr><tr><td class='x-btn-ml'><i>&nbsp;</i></td><td class='x-btn-mc'><span class='title' style='float:left;'>{0}</span><span><input class='data' style='width:{3};' type='text' readonly='readonly' ></input></span></td><td class='x-btn-mr'><i>&nbsp;</i></td></tr><tr><td class='x-btn-bl'><i>&nbsp;</i></td><td class='x-btn-bc'></td><td class='x-btn-br'><i>&nbsp;</i></td></tr></tbody></table>", tools.Title, tools.Name, isEnabled ? "" : "disabled", tools.Width == 0 ? "auto" : tools.Width + "px", hiddenByResize ? "hiddenByResize" : "", tools.ConfirmMessage);
            }
            else if (tools.Style == ToolItem.Style_Checkbox)
            {
                // Checkbox items are rendered as a span rather than a table. The Width sets the
                // width of the checkbox input.
                return string.Format(
                    @"<span readonly='readonly' style='width:100px;'    span code='{1}'   title='{0}'  ConfirmMessage='{5}'  class='ui-state-default ui-corner-all {2} {4} '><span   style='float:left; ' class='title'>{0}</span><span><input class='data' type='checkbox'  style='width:{3};'></input></span></span>", tools.Title, tools.Name, isEnabled ? "" : "disabled", tools.Width == 0 ? "auto" : tools.Width + "px", hiddenByResize ? "hiddenByResize" : "", tools.ConfirmMessage);
            }else if(tools.Style == ToolItem.Style_StaticTree)
            {
                // Static tree markup matches the text markup except that the input gets
                // viewId='empty'.
                return string.Format("<table  title='{0}' code='{1}' ConfirmMessage='{5}' cellspacing='0' class='x-btn   ui-state-default  ui-corner-all  x-btn-text-icon {2} {4} '  style='width: auto;display: block;'><tbody class='x-btn-small x-btn-icon-small-left'><tr><td class='x-btn-tl'><i>&nbsp;</i></td><td class='x-btn-tc'></td><td class='x-btn-tr'><i>&nbsp;</i></td></tr><tr><td class='x-btn-ml'><i>&nbsp;</i></td><td class='x-btn-mc'><span class='title' style='float:left;'>{0}</span><span><input class='data' style='width:{3};' viewId='empty' type='text' readonly='readonly' ></input></span></td><td class='x-btn-mr'><i>&nbsp;</i></td></tr><tr><td class='x-btn-bl'><i>&nbsp;</i></td><td class='x-btn-bc'></td><td class='x-btn-br'><i>&nbsp;</i></td></tr></tbody></table>", tools.Title, tools.Name, isEnabled ? "" : "disabled", tools.Width == 0 ? "auto" : tools.Width + "px", hiddenByResize ? "hiddenByResize" : "", tools.ConfirmMessage);
            }
            else if (tools.Style == ToolItem.Style_Date)
            {
                return string.Format("<table title='{0}'  code='{1}' ConfirmMessage='{5}' cellspacing='0' class='x-btn   ui-state-default  ui-corner-all  x-btn-text-icon {2} {4} '  style='width: auto;display: block;'><tbody class='x-btn-small x-btn-icon-small-left'><tr><td class='x-btn-tl'><i>&nbsp;</i></td><td class='x-btn-tc'></td><td class='x-btn-tr'><i>&nbsp;</i></td></tr><tr><td class='x-btn-ml'><i>&nbsp;</i></td><td class='x-btn-mc'><span class='title' style='float:left;'>{0}</span><span><input class='data' style='width:{3};' type='text' readonly='readonly' ></input></span></td><td class='x-btn-mr'><i>&nbsp;</i></td></tr><tr><td class='x-btn-bl'><i>&nbsp;</i></td><td class='x-btn-bc'></td><td class='x-btn-br'><i>&nbsp;</i></td></tr></tbody></table>", tools.Title, tools.Name, isEnabled ? "" : "disabled", tools.Width == 0 ? "auto" : tools.Width + "px", hiddenByResize ? "hiddenByResize" : "", tools.ConfirmMessage);
            }
            else
            {
                // The fallback covers every other Style value. When ImageCssClass is empty, a
                // zero-left-padding style attribute is added to the button.
                return string.Format("<table  title='{0}' code='{1}' ConfirmMessage='{6}' cellspacing='0' class='x-btn  ui-state-default ui-corner-all  x-btn-text-icon {2} {5}'  style='width: auto;display: block;'><tbody class='x-btn-small x-btn-icon-small-left'><tr><td class='x-btn-tl'><i>&nbsp;</i></td><td class='x-btn-tc'></td><td class='x-btn-tr'><i>&nbsp;</i></td></tr><tr><td class='x-btn-mc'  style='margin-left:2px; '><em unselectable='on'  ><button type='button'  class=' x-btn-text {3}' {4}>{0}</button></em></td><td class='x-btn-mr'></td></tr><tr><td class='x-btn-bl'><i>&nbsp;</i></td><td class='x-btn-bc'></td><td class='x-btn-br'><i>&nbsp;</i></td></tr></tbody></table>", tools.Title, tools.Name, isEnabled ? "" : "disabled", tools.ImageCssClass, (tools.ImageCssClass == null || tools.ImageCssClass == "") ? "style='padding-left:0px;'" : "", hiddenByResize ? "hiddenByResize" : "", tools.ConfirmMessage);
            }


        }

        /// <summary>
        /// Returns the main row cells first and the overflow list items second.
        /// </summary>
        private string[] GetHtml(List<ToolItem> tools, int width)
        {
            List<ToolItem> tsInCtrlPanel = new List<ToolItem>();
            List<string> seenGroups = new List<string>();
            List<ToolItem> tsNotInCtrlPanel = new List<ToolItem>();
            List<string> ctrlPanelHtml = new List<string>();
            for (int i = 0; i < tools.Count; i++)
            {
                // An empty Group never dedupes, so every ungrouped item passes. For a named group,
                // only its first item in list order is kept.
                if (!seenGroups.Contains(tools[i].Group.ToString()) || string.IsNullOrEmpty(tools[i].Group))
                {
                    seenGroups.Add(tools[i].Group.ToString());

                    string value;
                    if (tools[i].CustomAttrbutes != null && tools[i].CustomAttrbutes.TryGetValue("NotInCtrlPanelFlag", out value) && value.ToUpper() == "TRUE")
                    {
                        tsNotInCtrlPanel.Add(tools[i]);
                    }
                    else
                    {
                        tsInCtrlPanel.Add(tools[i]);
                    } 
                    
                   
                }
            }
            StringBuilder sb = new StringBuilder();
            StringBuilder sbInMore = new StringBuilder();
           
            // The running width starts at 100. Pinned items are counted before any panel item, so
            // they always reduce the room left.
            int swidth = 100;
            for (int i = 0; i < tsNotInCtrlPanel.Count; i++)
            {
                swidth = swidth + getItemWidth(tsNotInCtrlPanel[i]);
            }
            bool hiddenFlg = false;
            // Once the running total reaches the width, hiddenFlg stays true for all later items.
            // Example with width 300: an image item adds 30 to make 130, a "Save" text button adds
            // 30+4*13=82 to make 212, and a select of width 120 adds 150 to make 362. That total
            // is at least 300, so the select and every item after it are hidden.
            for (int i = 0; i < tsInCtrlPanel.Count; i++)
            {
                swidth = swidth + getItemWidth(tsInCtrlPanel[i]);
                if (swidth >= width)
                {
                    hiddenFlg = true;

                }
                if (hiddenFlg)
                {
                    // Invisible items still get a cell but with the buttonDisplay class. Invisible
                    // items past the width limit are not copied into the overflow list.
                    if (!IsVisable(tsInCtrlPanel[i].Name))
                    {
                        sb.Append("<td class='x-toolbar-cell resizehidden buttonDisplay'>" + GetOneHtml(tsInCtrlPanel[i], true) + "</td>");
                    }
                    else
                    {
                        sb.Append("<td class='x-toolbar-cell resizehidden'>" + GetOneHtml(tsInCtrlPanel[i], true) + "</td>");
                        // Visible overflowed items appear twice: hidden in the row and unhidden in
                        // the overflow list.
                        sbInMore.Append("<LI>" + GetOneHtml(tsInCtrlPanel[i], false) + "</LI>");
                    }
                }
                else
                {
                    if (!IsVisable(tsInCtrlPanel[i].Name))
                    {
                        sb.Append("<td class='x-toolbar-cell buttonDisplay'>" + GetOneHtml(tsInCtrlPanel[i], false) + "</td>");
                    }
                    else
                    {
                        sb.Append("<td class='x-toolbar-cell'>" + GetOneHtml(tsInCtrlPanel[i], false) + "</td>");
                    }
                }
               
            }

            // Pinned items go after all panel items and are never hidden by width.
            for (int i = 0; i < tsNotInCtrlPanel.Count; i++)
            {
                sb.Append("<td class='x-toolbar-cell'>"+GetOneHtml(tsNotInCtrlPanel[i], false) +"</td>");
                
            }
          
            string[] htmlAndInMoreHtml = new string[2] { sb.ToString(), sbInMore.ToString() };
            return htmlAndInMoreHtml;
        }
        /// <summary>
        /// Invisible items count as 0 width, including items with no state entry. Image items count
        /// 30 and select items count 30 plus Width. All others count 30 plus 13 per title
        /// character, so Title must not be null.
        /// </summary>
        private int getItemWidth(ToolItem item)
        {
            if (IsVisable(item.Name))
            {
                if (item.Style == ToolItem.Style_Image)
                {
                    return 30;
                }
                else if (item.Style == ToolItem.Style_Select)
                {
                    return 30 + item.Width;
                }
                else
                {
                    return 30 + item.Title.Length * 13;
                }
          }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns false when the item has no state entry.
        /// </summary>
        public bool IsVisable(string name)
        {
            bool[] states;
            if (Provider.ItemStates.TryGetValue(name,out states))
            {
                return states[0];
            }
            return false;
            
        }
        public bool IsEnabled(string name)
        {
            bool[] states;
            if (Provider.ItemStates.TryGetValue(name, out states))
            {
                return states[1];
            }
            return false;
        }
        /// <summary>
        /// A new entry defaults enabled to true. An existing entry's array is changed in place.
        /// </summary>
        public void SetVisable(string name, bool visable)
        {
            if(Provider.ItemStates.ContainsKey(name))
            {
                Provider.ItemStates[name][0] = visable;
            }
            else
            {
                Provider.ItemStates.Add(name, new bool[] { visable, true });
            }
        }
        /// <summary>
        /// A new entry defaults visible to true.
        /// </summary>
        public void SetEnabled(string name, bool enabled)
        {
            if (Provider.ItemStates.ContainsKey(name))
            {
                Provider.ItemStates[name][1] = enabled;
            }
            else
            {
                Provider.ItemStates.Add(name, new bool[] { true, enabled });
            }
        }
        /// <summary>
        /// Calls the handler registered for the provider's CommandName, passing that name. Unknown
        /// names do nothing. A null CommandName makes the dictionary lookup throw.
        /// </summary>
        public virtual void Command()
        {
            if (_onClicks.ContainsKey(Provider.CommandName))
            {
                _onClicks[Provider.CommandName](Provider.CommandName);
            }
        }
        private int _autoId = 1;
        private readonly Dictionary<string, ToolBarItemClick> _onClicks = new Dictionary<string, ToolBarItemClick>(4);
        private readonly List<ToolItem> _items = new List<ToolItem>();

        private Dictionary<string, object> _itemTitles;
        private Dictionary<string, object> _itemIcons;
        private Dictionary<string, object> _itemDatas;
    }
}
