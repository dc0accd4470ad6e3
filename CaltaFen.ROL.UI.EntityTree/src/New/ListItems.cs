/*
 * Holds a serializable dropdown as parallel lists, so entry i of Id, KeyData, EntitySelectInfo and
 * Code describes Items[i]. Adding to one list means adding to all of them.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.EntityTree.New
{
    /// <summary>
    /// 下拉列表的数据：Items 为显示文本，其余各列表与 Items 同序
    /// </summary>
    [Serializable]
    public class ListItems
    {
        public ListItems()
        {
            Items = new List<string>();
            Id = new List<int>();
            KeyData = new List<string>();
            EntitySelectInfo = new List<string>();
            Code = new List<string>();
            // The value -1 means nothing is selected; the lists start empty, so no index is valid
            // yet.
            SelectedIndex = -1;
        }

        public List<string> Items { get; set; }

        public List<int> Id { get; set; }

        public List<string> KeyData { get; set; }

        public List<string> EntitySelectInfo { get; set; }

        public List<string> Code { get; set; }

        public int SelectedIndex { get; set; }

        public string Value { get; set; }
    }
}
