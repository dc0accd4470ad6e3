/*
 * Holds the latest progress value and message of one task. The data manager writes it through
 * IProgress, and ReportEServ.GetProgress reads it. CurValue is 0 until Start, 1–99 while running,
 * 100 after a successful End and -1 after a failed one.
 */
using DataTransForReportE;
using System;

namespace CaltaFen.XBRL.ReportE
{
    public class TaskRecorder : IProgress, ILogWriter
    {
        #region IProgress 成员

        public int CurValue
        {
            get;private set;
        }

        public string CurMsg
        {
            get; private set;
        }
        public void Start()
        {
            CurMsg = "开始执行任务";
            CurValue = 1;
        }

        /// <summary>
        /// Clamped into 1–99, e.g. 0 becomes 1 and 150 becomes 99, so only End can set the end
        /// values 100 and -1.
        /// </summary>
        public void SetValue(int pos, string msg)
        {
            if (pos < 1)
            {
                CurValue = 1;
            }
            else if(pos>99)
            {
                CurValue = 99; //为了方便前端绘制进度条，这里不能超过100
            }
            else
            {
                CurValue = pos;
            }

            CurMsg = msg;
        }

        public void End(string errStr)
        {
            if (string.IsNullOrEmpty(errStr))
            {
                CurValue = 100;
                CurMsg = "执行完成";
            }
            else
            {
                CurValue = -1;
                CurMsg = errStr;
            }
        }

        #endregion

        #region ILogWriter 成员

        public void WriteLog(int level, string msg)
        {
            Console.WriteLine(msg);
        }

        #endregion
    }
}
