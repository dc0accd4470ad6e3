/*
 * Command-line entry point. An "init" first argument passes the instance file, taxonomy file and
 * work directory to Service.Init. Any other first argument calls Refresh with role key, work
 * directory, primary item, "|"-separated contexts and optional "|"-separated units. Any exception,
 * including one from missing arguments, sets exit code 1.
 */
using System;
using System.IO;
using CaltaFen.XBRL.InstanceViewer;

namespace CaltaFen.ROL.XBRL.InstanceService
{
    class Program
    {
        /// <summary>
        /// Accepts every progress and log call from Service and discards it, so nothing is reported
        /// while a run succeeds.
        /// </summary>
        private class LogWriter : IServeiceInfoWriter
        {
            public void Log(logType type, string info, string desc)
            {
            }

            public void BeginTask()
            {
            }

            public void StepInfo(int step, string msg)
            {
            }

            public void FinishTask(bool hasError, string info, Exception ex)
            {
            }
        }
        static void Main(string[] args)
        {
            string logPath = null;
            try
            {
                // args[0] is read before any length check, so an empty command line throws here
                // and lands in the catch below.
                if (args[0].Equals("init", StringComparison.OrdinalIgnoreCase))
                {
                    var service = new Service();
                    service.InfoWriter = new LogWriter();
                    service.Init(args[1], args[2], args[3]);
                }
                else
                {
                    var service = new Service();
                    service.InfoWriter = new LogWriter();
                    // A sixth argument is optional; without it, null is passed and Refresh
                    // replaces it with a single empty unit.
                    service.Refresh(args[1], args[2], args[3], args[4].Split('|'), args.Length >= 6 ? args[5].Split('|') : null);
                }
            }
            catch (Exception ex)
            {
                Environment.ExitCode = 1;
                // logPath is never assigned, so every exception is reported on standard error and no log
                // file is written.
                if (string.IsNullOrEmpty(logPath))
                {
                    Console.Error.WriteLine(ex.Message);
                    Console.Error.WriteLine(ex.StackTrace);
                    return;
                }
                
                using (
                    var fileStream = new FileStream(Path.Combine(logPath, @"log.txt"),
                                                    FileMode.OpenOrCreate))
                {
                    using (var sr = new StreamWriter(fileStream))
                    {
                        sr.WriteLine(ex.Message);
                        sr.WriteLine(ex.StackTrace);
                    }
                }
            }
        }
    }
}
