using System.Collections.Generic;

namespace CaltaFen.ROL.Query
{
    /// <summary>One band of an indicator's pre-warning: values from Min to Max show in Color.</summary>
    public class QueryPreWarnItem
    {
        public double Min { get; set; }
        public double Max { get; set; }
        public string Color { get; set; }
    }

    /// <summary>The pre-warning bands of a selected indicator.</summary>
    public class QueryPreWarnSetting
    {
        public QueryPreWarnSetting()
        {
            Items = new List<QueryPreWarnItem>();
        }

        public List<QueryPreWarnItem> Items { get; private set; }

        /// <summary>The colour of the first band that holds value, or null.</summary>
        public string GetWarnColor(double value)
        {
            foreach (QueryPreWarnItem item in Items)
            {
                if (value >= item.Min && value <= item.Max)
                    return item.Color;
            }
            return null;
        }
    }
}
