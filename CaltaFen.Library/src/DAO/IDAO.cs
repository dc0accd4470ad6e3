/*
 * Extends the framework DAO contract with the Enterprise Library Database and a bulk-insert
 * helper.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using CaltaFen.Framework;

namespace CaltaFen.Library.DAO {
    public interface IDAO : CaltaFen.Framework.IDAO {
        Database Database { get; } 

        IBulkInsert GetBulkInstance();
    }
}
