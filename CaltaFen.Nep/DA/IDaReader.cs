using System.Data;

namespace CaltaFen.Nep.DA
{
    /// <summary>
    /// Forward-only rows from IDao.ExecuteReader; disposing it frees its connection.
    /// </summary>
    public interface IDaReader : IDataReader
    {
    }
}
