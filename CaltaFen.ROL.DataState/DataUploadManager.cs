using System;
using System.Data;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.ROL.DataState
{
    /// <summary>
    /// The upload state of a unit's data for a task and period, as ROL_ENTITY_STATE keeps it
    /// (the states the entity tree shows: no row not uploaded, 2 uploaded, 4 confirmed, 8 rejected).
    /// </summary>
    public enum RolDataState
    {
        /// <summary>no state kept: the data is not uploaded</summary>
        Unknown = 0,
        /// <summary>uploaded by the unit (已上报)</summary>
        EntityValidated = 2,
        /// <summary>confirmed for the task (已确认)</summary>
        TaskValidated = 4
    }

    /// <summary>Reads the upload states of the units.</summary>
    public class DataUploadManager
    {
        private static readonly DataUploadManager _instance = new DataUploadManager();

        public static DataUploadManager Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The state of the unit's data for the task and period; the states are kept for all data
        /// areas alike. context null reads through the current context (AppUtils.CurrentContext).
        /// </summary>
        public RolDataState GetEntityState(int taskId, string period, string dataAreaCode, string entityKey, IContext context)
        {
            IDao dao = (context ?? AppUtils.CurrentContext).Dao;
            object state = dao.ExecuteScalar("select State from ROL_ENTITY_STATE where TaskId = @t and PeriodCode = @p and EntityKey = @e",
                dao.CreateParameter("t", DbType.Int32, taskId),
                dao.CreateParameter("p", DbType.String, period ?? string.Empty),
                dao.CreateParameter("e", DbType.String, entityKey ?? string.Empty));
            return state == null || state == DBNull.Value ? RolDataState.Unknown : (RolDataState)Convert.ToInt32(state);
        }
    }
}
