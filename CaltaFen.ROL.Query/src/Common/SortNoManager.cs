using System.Collections.Generic;
using System.Linq;

namespace CaltaFen.ROL.Query.Common
{
    /// <summary>One value ranked by a rank column or row, at its cell.</summary>
    public class SortNoItem
    {
        public int ColNum { get; set; }
        public int RowNum { get; set; }
        public double Value { get; set; }
        public LevelNode Node { get; set; }
        /// <summary>the rank, from 1</summary>
        public int No { get; set; }
    }

    /// <summary>
    /// Ranks the values of one rank column or row, group by group: the largest first when desc,
    /// else the smallest. Equal values share a rank; the next rank then skips as many places as
    /// shared it (1, 2, 2, 4).
    /// </summary>
    public class SortNoManager
    {
        private readonly List<SortNoItem> _items = new List<SortNoItem>();

        private readonly bool _desc;

        /// <summary>series is the rank column's numbering setting; the ranks are the same for every one.</summary>
        public SortNoManager(QuerySortNoType series, bool desc)
        {
            _desc = desc;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public SortNoItem GetItem(int index)
        {
            return _items[index];
        }

        public void AddSortItem(int col, int row, double value, LevelNode node)
        {
            _items.Add(new SortNoItem { ColNum = col, RowNum = row, Value = value, Node = node, No = 1 });
        }

        /// <summary>Ranks the count items from start among themselves.</summary>
        public void Sort(int start, int count)
        {
            List<SortNoItem> group = _items.Skip(start).Take(count).ToList();
            foreach (SortNoItem item in group)
            {
                int before = group.Count(other => _desc ? other.Value > item.Value : other.Value < item.Value);
                item.No = before + 1;
            }
        }
    }
}
