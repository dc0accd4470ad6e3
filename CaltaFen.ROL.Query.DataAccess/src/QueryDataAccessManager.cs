/*
 * Implements the query data-access manager registered by the late-binding attribute below. It
 * holds one entity accessor and one data accessor, both created in the constructor. Each call to
 * either getter returns that same instance.
 */
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Query.DataAccess.Data;
using CaltaFen.Nep;

// QueryDataAccessFactory.NewInstance late-binds IQueryDataAccessManager to this class.
[assembly: CaltaFen.Framework.Asm.LateBinding(typeof(CaltaFen.ROL.Query.DataAccess.IQueryDataAccessManager), typeof(CaltaFen.ROL.Query.DataAccess.QueryDataAccessManager))]

namespace CaltaFen.ROL.Query.DataAccess
{
    /// <summary>
    /// 查询系统的数据访问
    /// </summary>
    class QueryDataAccessManager : IQueryDataAccessManager
    {
        /// <summary>
        /// 实体查询的数据访问类
        /// </summary>
        IQueryEnityDataAccess m_entityAccess;

        /// <summary>
        /// 数据查询的数据访问类
        /// </summary>
        IQueryDataAccess m_dataAccess;

        /// <summary>
        /// 构造
        /// </summary>
        public QueryDataAccessManager()
        {
            m_entityAccess = new QueryEnityDataAccess();            
            m_dataAccess = new QueryDataAccess();
        }

        /// <summary>
        /// 得到查询实体的访问类
        /// </summary>
        /// <returns>实体访问类</returns>
        public IQueryEnityDataAccess getRuntimeEntityDataController()
        {
            return m_entityAccess;
        }

        /// <summary>
        /// 取到查询数据的访问类
        /// </summary>
        /// <returns>数据的访问类</returns>
        public IQueryDataAccess getRuntimeDataController()
        {
            return m_dataAccess;
        }

        public void ResetAll()
        {
            // Only the entity accessor is dropped. Afterwards getRuntimeEntityDataController
            // returns null, while getRuntimeDataController keeps returning its instance.
            m_entityAccess = null;
        }
    }
}
