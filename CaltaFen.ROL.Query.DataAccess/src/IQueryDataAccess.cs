namespace CaltaFen.ROL.Query.DataAccess
{
    /// <summary>The data access of the query system (QueryDataAccessManager.getRuntimeDataController).</summary>
    public interface IQueryDataAccess
    {
    }
}
