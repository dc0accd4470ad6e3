/*
 * Builds the IDAO the library uses: a DAO bound to the named connection ConnectName, or the
 * parameterless DAO when that name is empty.
 */
using CaltaFen.Framework;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace CaltaFen.Library.DAO {
    class ConnectSetting {
        public static readonly string ConnectName = "ROL";

        public static IDAO CreateDAO() {
            if (string.IsNullOrEmpty(ConnectName)) {
                return new DAO();
            } else {
                return new DAO(ConnectName);
            }
        }
    }
}
