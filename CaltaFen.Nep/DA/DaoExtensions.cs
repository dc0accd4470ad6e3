namespace CaltaFen.Nep.DA
{
    public static class DaoExtensions
    {
        /// <summary>
        /// The DAO's DDL statements: create, alter, drop and comment.
        /// </summary>
        public static DdlOps ForDdlOps(this IDao dao)
        {
            return new DdlOps(dao);
        }
    }

    /// <summary>
    /// Runs DDL statements, which take no parameters, through a DAO.
    /// </summary>
    public class DdlOps
    {
        private readonly IDao _dao;

        public DdlOps(IDao dao)
        {
            _dao = dao;
        }

        public void DoCreate(string sql)
        {
            _dao.ExecuteNonQuery(sql);
        }

        public void DoAlter(string sql)
        {
            _dao.ExecuteNonQuery(sql);
        }

        public void DoDrop(string sql)
        {
            _dao.ExecuteNonQuery(sql);
        }

        public void DoComment(string sql)
        {
            _dao.ExecuteNonQuery(sql);
        }
    }
}
