/*
 * Empty implementation of IDataBaseObjectDescribe with only a parameterless constructor.
 */
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 对数据库对象的描述
    /// </summary>
    public class DataBaseObjectDescribe : IDataBaseObjectDescribe
    {
        public DataBaseObjectDescribe()
        { }
    }
}
