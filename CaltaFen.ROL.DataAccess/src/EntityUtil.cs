using System;
using System.Linq;
using CaltaFen.Nep;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.DataAccess
{
    /// <summary>Short ways to the tasks and entity views of the definitions.</summary>
    public class EntityUtil
    {
        public static TaskDefine QueryTaskDefine(IContext context, int taskId)
        {
            return ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController().QueryTaskDefine(taskId);
        }

        /// <summary>The task's main entity view: the first of its EntitiesID; null when it has none.</summary>
        public static EntityViewDefine GetDefaultEntityView(IContext context, int taskId)
        {
            TaskDefine task = QueryTaskDefine(context, taskId);
            if (task == null)
                return null;
            int viewId;
            string first = (task.EntitiesID ?? "").Split(',').FirstOrDefault();
            int.TryParse(first, out viewId);
            return viewId > 0 ? DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController().QueryEntityView(viewId) : null;
        }

        /// <summary>A query of the view's entities as they stood at versionDate.</summary>
        public static IEntityQuery NewEntityQuery(IContext context, EntityViewDefine entityView, DateTime versionDate)
        {
            IEntityQuery query = DefaultDataAccessProvider.NewEntityQuery(context);
            query.EntityView = entityView;
            query.QueryVersionDate = versionDate;
            return query;
        }
    }

    /// <summary>What the data access tells of the definitions.</summary>
    public interface IDataAssist
    {
        /// <summary>True for a table of periods: its only business key is its period field.</summary>
        bool IsPeriodEntity(int tableId);
    }

    public interface ISimpleAccess : IDataAssist
    {
    }

    internal class SimpleAccess : ISimpleAccess
    {
        public bool IsPeriodEntity(int tableId)
        {
            TableDefine table = DataDefinitionsManagerFactory.NewInstance().GetRuntimeController().QueryTableDefine(tableId);
            return table != null && table.PeriodFieldID > 0 && table.BizKeyFieldsID.Length == 1 && table.BizKeyFieldsID[0] == table.PeriodFieldID;
        }
    }
}
