using System.Collections.Generic;
using com.miletra.expression.common;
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
        /// <summary>The dimensions of the tables an expression's fields stand in.</summary>
        DimensionSet GetExpressionDimensions(int taskId, string expression);
        /// <summary>The tables (by table name) of the fields an expression names.</summary>
        List<string> GetExpressionTableNames(int taskId, string expression);
        /// <summary>The calculation formulas of a scheme that write a data link, with the links each reads.</summary>
        List<CalcFormulaInfo> GetDataLinkCalcInfos(int taskId, int schemeId, int dataLinkId);
        /// <summary>The dimension a key field fills.</summary>
        string GetFieldDimensionName(FieldDefine field);
        /// <summary>What the formulas of a scheme do to the field a data link shows; null for a link that shows no field.</summary>
        Impl.Formula.RelatedFormulas GetRelatedFormulas(int taskId, int schemeId, int dataLinkId);
        /// <summary>Whether the entity of a dimension stands on the period.</summary>
        bool IsEntityValidOnPeriod(string dataAreaCode, string dimensionName, string entityKey, string period, int taskId);
    }

    public interface ISimpleAccess : IDataAssist
    {
    }

    internal class SimpleAccess : Impl.DataAssistImpl, ISimpleAccess
    {
        public SimpleAccess(IContext context)
            : base(context)
        {
        }
    }
}
