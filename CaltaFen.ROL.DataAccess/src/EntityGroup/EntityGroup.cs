using System;
using System.Collections.Generic;
using CaltaFen.Nep;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.DataAccess.EntityGroup
{
    /// <summary>
    /// Entity groups: the units of a view as they stood in an earlier period (历史单位视图), which
    /// history queries read. History is not kept in this database, so no group query is made.
    /// </summary>
    public static class EntityGroupFactory
    {
        public static IEntityGroupQuery GetEntityGroupQueryInstance()
        {
            throw new NotSupportedException("历史单位视图不可用：没有历史数据表");
        }
    }

    /// <summary>A query of the entities of a group, as a tree.</summary>
    public interface IEntityGroupQuery
    {
        int DefaultTaskId { get; set; }

        bool FilterRowByAuthority { get; set; }

        /// <summary>the period the group is read for</summary>
        string PeriodData { get; set; }

        EntityGroup.EntityGroupDefine QueryGroupByID(int groupId, int userId);

        IList<IDataRow> QueryRootEntitysByGroup(string rowFilter, EntityGroup.EntityGroupDefine group, IContext context, EntityViewDefine entityView, int userId);

        IList<IDataRow> QueryChildEntitysInGroup(string rowFilter, EntityGroup.EntityGroupDefine group, string parentEntityKeyData, IContext context, EntityViewDefine entityView, int userId);
    }

    public class EntityGroup
    {
        /// <summary>A group of entities, by id.</summary>
        public class EntityGroupDefine
        {
        }
    }
}
