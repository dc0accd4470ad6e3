using System.Linq.Expressions;

using CaltaFen.Nep.DA;
using CaltaFen.Nep;

namespace CaltaFen.Library.DAO
{
    #region Oracle Blob类型

    /// <summary>
    /// Oracle Blob类型
    /// </summary>
    public class OracleBlobField
    {
   }
    #endregion
}
