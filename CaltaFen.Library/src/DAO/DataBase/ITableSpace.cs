/*
 * Declares table-space queries: a check that a named table space exists, and a listing of every
 * table-space name.
 */
using System.Collections.Generic;

namespace CaltaFen.Library.DAO.DataBase
{
    public interface ITableSpace
    {
        bool TableSpaceExsist(string tableSpaceName);

        /// <summary>
        /// 得到所有的表空间信息
        /// </summary>
        /// <returns></returns>
        IEnumerable<string> GetAllTableSpaceName();
    }
}
