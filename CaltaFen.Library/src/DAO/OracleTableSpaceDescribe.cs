using CaltaFen.Nep.DA;
using CaltaFen.Nep;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// Oracle 表空间描述
    /// </summary>
    public class OracleTableSpaceDescribe:ITableSpaceDescribe
    {
    }
}
