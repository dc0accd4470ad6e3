using System;
using System.IO;
using CaltaFen.JavaLib.text;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.InstanceViewer
{
    class Program
    {
        /// <summary>
        /// args[0] picks the mode; "init" needs args 1-3, any other value is a refresh that also
        /// needs args 4 and 5 as '|'-separated lists. log.txt is written into the working folder:
        /// args[3] for init, args[2] for a refresh.
        /// </summary>
        static void Main(string[] args)
        {
            // Every failure ends here, including too few arguments: its message goes to standard
            // error and the exit code is 1. What was already written to log.txt remains.
            try
            {
                // The taxonomy resources (Resource) sit in the "xbrl" folder beside the program.
                TaxonomyService.Config.AppPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xbrl");
                if (args[0].Equals("init", StringComparison.OrdinalIgnoreCase))
                {
                    using (var service = new Service())
                    using (var logWriter = new LogWriter() {LogFileName = Path.Combine(args[3], "log.txt")})
                    {
                        service.InfoWriter = logWriter;
                        service.Init(args[1], args[2], args[3]);
                    }
                }
                else
                {
                    using (var service = new Service())
                    using (var logWriter = new LogWriter()
                    { LogFileName = Path.Combine(args[2], "log.txt") })
                    {
                        service.InfoWriter = logWriter;
                        // Each of args[4] and args[5] is split on '|', so an item can never
                        // contain that character.
                        service.Refresh(args[1], args[2], args[3], args[4].Split('|'), args[5].Split('|'));
                    }
                }
            }
            catch (Exception ex)
            {
                Environment.ExitCode = 1;
                Console.Error.WriteLine(ex.Message);
            }
            
        }

        /// <summary>
        /// Only Log does anything. The task and step callbacks are accepted and ignored.
        /// </summary>
        class LogWriter : IServeiceInfoWriter, IDisposable
        {
            private StreamWriter _sw;
            private string _logFileName;

            public string LogFileName
            {
                get { return _logFileName; }
                set { _logFileName = value; }
            }

            /// <summary>
            /// The log file is opened on the first Log call, so a run that logs nothing never
            /// creates log.txt. It is opened for append in UTF-8, so repeated runs add to the same
            /// file.
            /// </summary>
            private StreamWriter SW
            {
                get
                {
                    if (_sw == null)
                    {
                        _sw = new StreamWriter(LogFileName,true,System.Text.Encoding.UTF8);
                    }
                    return _sw;
                }
            }

            public void Log(logType type, string info, string desc)
            {
                System.Diagnostics.Debug.WriteLine(info + "\t" + desc);
                SW.WriteLine(info + "\t" + desc);
            }

            public void BeginTask()
            {
                return;
            }

            public void StepInfo(int step, string msg)
            {
                return;
            }

            public void FinishTask(bool hasError, string info, Exception ex)
            {
                return;
            }


            /// <summary>
            /// Closing only happens if Log opened the file; otherwise there is nothing to release.
            /// </summary>
            public void Dispose()
            {
                if (_sw != null)
                    _sw.Close();
            }
        }
    }
}
