/*
 * Writes one form's rows to its text file in GB2312 and holds a busy flag that a row sets with
 * Lock and clears with UnLock while it writes. Each flag change is made while holding the monitor
 * on _lock. CreateRow sizes rows from the form's highest column index.
 */
using System.Text;
using CaltaFen.XBRL.Resource;
using CaltaFen.XBRL.DataTransForReportE;
using DataTransForReportE;
using System.IO;
using System.Threading;

namespace CaltaFen.XBRL.ReportE
{
    internal class StreamWriterWrapper : StreamWriter
    {

        bool _lockState;
        FormMapItem _form;
        private object _lock = new object();
        public StreamWriterWrapper(FormMapItem form, string fileName, bool append)
            : base(fileName, append, Encoding.GetEncoding("GB2312"))
        {
            _form = form;
        }


        public void Lock()
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(_lock, ref isLocked);
                // Waits until no other row is marked as writing, then marks this one.
                while (_lockState)
                {
                    Thread.SpinWait(1);
                }
                _lockState = true;
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(_lock);
                }
            }
        }

        public void UnLock()
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(_lock, ref isLocked);
                while (!_lockState)
                {
                    Thread.SpinWait(1);
                }
                _lockState = false;
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(_lock);
                }
            }
        }

        internal TxtRow CreateRow()
        {
            TxtRow txtRow = new TxtRow(this);
            // One slot per column up to the form's highest index, e.g. MaxColIdx 5 gives 6 values.
            txtRow.Count = _form.MaxColIdx + 1;
            return txtRow;
        }
    }
}
