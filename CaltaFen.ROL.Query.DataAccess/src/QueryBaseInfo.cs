using System.Collections.Generic;

namespace CaltaFen.ROL.Query.DataAccess
{
    /// <summary>
    /// One entity of a view as the query's pickers show it: its code and title, with its children
    /// when the tree is asked for.
    /// </summary>
    public class QueryBaseInfo
    {
        public QueryBaseInfo()
        {
            Childs = new List<QueryBaseInfo>();
        }

        public string Code { get; set; }
        public string Title { get; set; }
        public IList<QueryBaseInfo> Childs { get; set; }
    }
}
