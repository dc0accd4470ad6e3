using System.Data;

namespace CaltaFen.Nep.DA
{
    /// <summary>
    /// A statement parameter, made by IDao.CreateParameter. Its name carries no prefix.
    /// </summary>
    public interface IDaParameter : IDbDataParameter
    {
    }
}
