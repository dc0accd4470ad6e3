/*
 * Contracts for level-based log output and for progress reporting with a start, position updates
 * and an end carrying an error text.
 */
using System;

namespace DataTransForReportE
{
    //日志打印	
    public interface ILogWriter
    {
        void WriteLog(int level, string msg);
    }

    public interface IProgress
    {
        void Start();
        void SetValue(int pos, string msg);
        void End(string errStr);
    }
}
