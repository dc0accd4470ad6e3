/*
 * Command-line entry point that builds an instance. It picks a log directory, passes the arguments
 * to GenerateInstance, and records either success or the error message in the log.
 */
using System;
namespace CaltaFen.ROL.XBRL.MiddleDataInstance
{
    class Program
    {
        static void Main(string[] args)
        {
            LogWriter logWriter;

            if (args.Length < 5)
            {
                logWriter = new LogWriter(@"c:\error");
            }
            else
            {
                logWriter = new LogWriter(args[4]);
            }

            try
            {
                GenerateInstance gi = new GenerateInstance();
                gi.Init(logWriter, args[0], args[1]);
                // Arguments six and seven are optional and are passed as null when absent.
                gi.Generate(args[2], args[3],args.Length > 5?args[5]:null, args.Length > 6 ? args[6] : null);

                logWriter.WriteErrorMessage("实例生成成功！");
            }
            catch (Exception ex)
            {
                logWriter.WriteErrorMessage(ex.Message);
            }
        }
    }
}
