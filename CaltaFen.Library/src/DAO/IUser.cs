using System.Collections.Generic;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 数据库用户操作
    /// </summary>
    public interface IUser
    {
        /// <summary>
        /// Case handling of userName depends on the database.
        /// </summary>
        bool UserExsist(string userName);

        /// <summary>
        /// 得到所有的用户
        /// </summary>
        /// <returns></returns>
        IEnumerable<string> GetAllUserName();

    }
}
