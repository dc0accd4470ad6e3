/*
 * Declares a log severity enum and a writer contract for log entries and for a task's start,
 * numbered steps and finish with an optional error.
 */
using System;

namespace CaltaFen.ROL.XBRL.InstanceService
{
    enum logType
    {
        lt_Info,
        lt_Error,
        lt_Warnning
    }
    interface IServeiceInfoWriter
    {
        void Log(logType type, string info, string desc);
        void BeginTask();
        void StepInfo(int step, string msg);
        void FinishTask(bool hasError, String info, Exception ex);
    }
}
