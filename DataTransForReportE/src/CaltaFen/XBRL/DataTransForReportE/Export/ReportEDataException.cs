/*
 * Exception that carries only a message, which it hands unchanged to the base Exception.
 */
using System;

namespace CaltaFen.XBRL.DataTransForReportE.Export
{
    /// <summary>
    /// 数据逻辑异常
    /// </summary>
    class ReportEDataException : Exception
    {
        public ReportEDataException(string msg)
            : base(msg)
        { }
    }
}
