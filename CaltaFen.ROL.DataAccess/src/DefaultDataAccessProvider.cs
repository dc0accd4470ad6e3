using CaltaFen.Nep;

namespace CaltaFen.ROL.DataAccess
{
    /// <summary>Makes the queries and accesses of the ROL data, over the context's IDao.</summary>
    public class DefaultDataAccessProvider
    {
        public static IEntityQuery NewEntityQuery(IContext context)
        {
            return new EntityQuery();
        }

        public static IDataQuery NewDataQuery(IContext context)
        {
            return new CommonQuery(false);
        }

        public static IGroupingQuery NewGroupingQuery(IContext context)
        {
            return new CommonQuery(true);
        }

        public static ISimpleAccess NewSimpleAccess(IContext context)
        {
            return new SimpleAccess(context);
        }

        public static IDataAssist NewDataAssist(IContext context)
        {
            return new Impl.DataAssistImpl(context);
        }

        public static IRunTimeViewCtlWithAuthority NewRunTimeViewCtlWithAuthority(IContext context)
        {
            return new RunTimeViewCtlWithAuthority(context);
        }

        public static IFormulaSyntaxChecker NewFormulaSyntaxChecker(IContext context, int taskId, int schemeId)
        {
            return new FormulaSyntaxChecker();
        }

        /// <summary>A formula runner; it reads the formulas through the current context, as the definitions are read.</summary>
        public static IFormulaRunner NewFormulaRunner(IContext context)
        {
            return new FormulaRunner();
        }

        /// <summary>History data (the values as they stood before) is not kept in this database.</summary>
        public static IGroupingQuery NewHistoryGroupingQuery(IContext context)
        {
            throw new System.NotSupportedException("历史数据查询不可用：没有历史数据表");
        }

        public static IDataQuery NewHistoryDataQuery(IContext context)
        {
            throw new System.NotSupportedException("历史数据查询不可用：没有历史数据表");
        }
    }
}
