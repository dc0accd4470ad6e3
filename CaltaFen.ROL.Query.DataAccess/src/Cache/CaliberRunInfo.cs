/*
 * Pairs a caliber definition with its items, sorted by their Order string. The parameterless form
 * leaves Value null with an empty item list.
 */
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.Query.Caliber;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.Query.DataAccess.Cache
{
    public class CaliberRunInfo
    {
        public SortedList<string, CaliberItem> Items { get; set; }

        public CaliberDefine Value { get; set; }

        public CaliberRunInfo(CaliberDefine caliberDefine, IList<CaliberItem> caliberItems)
        {
            Value = caliberDefine;
            Dictionary<string, CaliberItem> dir_items = new Dictionary<string,CaliberItem>();
            foreach (CaliberItem item in caliberItems)
            {
                // A repeated Order makes Add throw ArgumentException, so the constructor fails on
                // duplicates.
                dir_items.Add(item.Order, item);
            }
            Items = new SortedList<string,CaliberItem>(dir_items);
        }

        public CaliberRunInfo()
        {
            Items = new SortedList<string, CaliberItem>();
        }
    }
}
