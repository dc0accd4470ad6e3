/*
 * Keeps one IDAO per thread. On first request, that DAO opens a single connection and begins a
 * transaction. Dispose commits and closes it. GetDAO creates the DAO lazily through
 * ConnectSetting. Because the field is thread-static, Dispose must run on the same thread that
 * called GetDAO. After Dispose, the next GetDAO on that thread builds a fresh DAO and transaction.
 */
using System;
using CaltaFen.Framework;

namespace CaltaFen.Library.DAO {
    class DAOSingleton {
        private const string LogTableName = "DaoManagerLog";

        /// <summary>
        /// Each thread has its own copy, and each copy starts as null, so DAOs and transactions are
        /// never shared between threads.
        /// </summary>
        [ThreadStatic]
        static IDAO _dao = null;

        /// <summary>
        /// Shared by all threads, unlike _dao. When false, GetDAO returns the created DAO without
        /// opening it or starting a transaction.
        /// </summary>
        static bool _isAutoTanscation = true;
        /// <summary>
        /// Commits everything; if the commit fails, logs it and rolls back. A rollback failure is
        /// logged and rethrown. After a successful rollback the commit exception is rethrown.
        /// </summary>
        public static void Dispose() {
            try {
                if (_dao != null) {
                    try {
                        try {
                            _dao.CommitAll();
                        } catch {
                            CaltaFen.Library.Log.WriteLog(CaltaFen.Library.LogType.lt_Error, ExceptionDescribe.CommitError, "DaoManager.Dispose_for_log", CaltaFen.Library.StorageType.st_Txt, LogTableName);
                            try {
                                _dao.Rollback();
                            } catch (Exception) {
                                CaltaFen.Library.Log.WriteLog(CaltaFen.Library.LogType.lt_Error, ExceptionDescribe.RollBackError, "DaoManager.Dispose_for_log", CaltaFen.Library.StorageType.st_Txt, LogTableName);
                                throw;
                            }
                            throw;
                        }
                    } finally {
                        // Runs after a commit, a rollback or a failure, so the connection is
                        // closed and the slot cleared even while an exception propagates.
                        DAOTrace.DaoClosed(_dao);
                        _dao.Close();
                        _dao = null;
                    }
                }
            } catch {
                throw;
            }                
        }

        public static IDAO GetDAO() {
            if (_dao == null) {
                _dao = ConnectSetting.CreateDAO();
                // The null check guards against CreateDAO returning nothing. In that case the null
                // is returned, and the next call tries again.
                if (_isAutoTanscation && _dao != null){
                    _dao.IsOneConnection = true;
                    _dao.Open();
                    _dao.BeginTransaction();
                    DAOTrace.DaoOpened(_dao, DAOType.ForLog);
                }
            }
            return _dao;
        }
    }
}
