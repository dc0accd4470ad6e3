/*
 * Installs an adapter as the framework's default DAO manager and forwards its calls to static
 * DAOManager methods. The static constructor runs once, before the class is first used. It sets
 * the default only when none is set, checking again inside a lock so that concurrent first uses
 * register one instance. GetDAO, GetDAO(daoType) and Dispose add no logic of their own.
 */
using CaltaFen.Framework;

namespace CaltaFen.Library.DAO
{
    public class DAOManagerIntegration : IDAOManager
    {
        private static readonly object m_syncLock = new object();
        /// <summary>
        /// A static constructor only runs when this type is first referenced, so registration does
        /// not happen until something touches DAOManagerIntegration.
        /// </summary>
        static DAOManagerIntegration()
        {
            if (CaltaFen.Framework.DAOManager.DefaultDAOManager == null)
            {
                lock (m_syncLock)
                {
                    if (CaltaFen.Framework.DAOManager.DefaultDAOManager == null)
                    {
                        CaltaFen.Framework.DAOManager.DefaultDAOManager = new DAOManagerIntegration();
                    }
                }
            }
        }
        #region IDAOManager 成员

        public CaltaFen.Framework.IDAO GetDAO()
        {
            return DAOManager.GetDAO();
        }

        public CaltaFen.Framework.IDAO GetDAO(DAOType daoType)
        {
            return DAOManager.GetDAO(daoType);
        }

        public void Dispose()
        {
            DAOManager.Dispose();
        }

        #endregion
    }
}
