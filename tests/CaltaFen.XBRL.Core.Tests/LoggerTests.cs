/*
 * Sets the shared logger to INFO, sends console output into a StringWriter, and logs through the
 * level-taking InfoLog helper with WARN. It then checks that the captured text starts with WARN.
 */
using System;
using System.IO;
using CaltaFen.XBRL.Common;
using Xunit;

namespace CaltaFen.XBRL.Core.Tests
{
    /// <summary>
    /// Joining the Core collection runs this test one after another with the other tests that
    /// change shared singletons such as the logger.
    /// </summary>
    [Collection("Core")]
    public class LoggerTests
    {
        [Fact]
        public void AWarningGivenToTheLevelTakingHelperIsWrittenAsAWarning()
        {
            Level globalLevel = Logger.Instance.GlobalLevel;
            TextWriter console = Console.Out;
            var output = new StringWriter();
            try
            {
                Logger.Instance.GlobalLevel = Level.INFO;
                Console.SetOut(output);
                Logger.InfoLog(Level.WARN, "owner", "method", "content", "remark");
            }
            finally
            {
                // The finally block puts back the console writer and the global level even when
                // the log call throws, so later tests neither write into this StringWriter nor run
                // at INFO.
                Console.SetOut(console);
                Logger.Instance.GlobalLevel = globalLevel;
            }

            Assert.StartsWith("WARN", output.ToString());
        }
    }
}
