/*
 * Holds run-time data for one query template group: the group itself, its child groups and its
 * templates, each keyed and sorted by its Order string. QueryModalRunInfo only wraps a single
 * template definition.
 */
using CaltaFen.Framework;
using CaltaFen.Nep;
using System.Collections.Generic;
using System.Linq;

namespace CaltaFen.ROL.Query.DataAccess.Cache
{
    /// <summary>
    /// 运行时用的映射缓存
    /// </summary>
    public class QueryModalGroupRunInfo
    {
        /// <summary>
        /// 自身定义
        /// </summary>
        public QueryModalGroup Value { get; set; }

        /// <summary>
        /// 子节点的组
        /// </summary>
        public SortedList<string, QueryModalGroup> ChildrenGroups { get; set; }
        /// <summary>
        /// Keys use the default string comparer, so an Order of "10" sorts before "9".
        /// </summary>
        public SortedList<string, QueryModalDefine> Modals { get; set; }

        /// <summary>
        /// Starts with empty lists so both collections are non-null before SetData is called.
        /// </summary>
        public QueryModalGroupRunInfo()
        {
            ChildrenGroups = new SortedList<string, QueryModalGroup>();
            Modals = new SortedList<string, QueryModalDefine>();
        }

        public QueryModalGroupRunInfo(QueryModalGroup caliberGroup, IList<QueryModalGroup> childrenGroups, IList<QueryModalDefine> modals)
        {
            this.SetData(caliberGroup, childrenGroups, modals);
        }

        public void SetData(QueryModalGroup caliberGroup, IList<QueryModalGroup> childrenGroups, IList<QueryModalDefine> modals)
        {
            this.Value = caliberGroup;

            var groupdic = new Dictionary<string, QueryModalGroup>();
            foreach (var item in childrenGroups)
            {
                // Add throws on a duplicate or null Order; Value has then already been replaced
                // while the lists have not.
                groupdic.Add(item.Order, item);
            }
            // Building the SortedList from the dictionary puts the children in key order.
            this.ChildrenGroups = new SortedList<string, QueryModalGroup>(groupdic);


            var modaldic = new Dictionary<string, QueryModalDefine>();
            foreach (var item in modals)
            {
                modaldic.Add(item.Order, item);
            }
            this.Modals = new SortedList<string, QueryModalDefine>(modaldic);
        }
    }

    /// <summary>
    /// Wraps one template definition for run-time use.
    /// </summary>
    public class QueryModalRunInfo
    {
        /// <summary>
        /// 自身定义
        /// </summary>
        public QueryModalDefine Value { get; set; }

        public QueryModalRunInfo(QueryModalDefine caliberDefine)
        {
            this.Value = caliberDefine;
        }

        /// <summary>
        /// Leaves Value null until it is set.
        /// </summary>
        public QueryModalRunInfo()
        {

        }
    }
}
