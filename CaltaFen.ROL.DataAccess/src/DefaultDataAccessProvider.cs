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
            return new SimpleAccess();
        }

        public static IRunTimeViewCtlWithAuthority NewRunTimeViewCtlWithAuthority(IContext context)
        {
            return new RunTimeViewCtlWithAuthority();
        }
    }
}
