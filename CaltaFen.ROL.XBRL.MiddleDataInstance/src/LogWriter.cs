/*
 * Writes error and status lines to a text file in the given directory, using gb2312 encoding; the
 * file is named by the date and time the writer was created.
 */
using System.IO;
using System.Text;
using System;

namespace CaltaFen.ROL.XBRL.MiddleDataInstance
{
    public class LogWriter
    {
        private string _path;
        private string _fileName;
        private StreamWriter sw;

        public LogWriter(string path)
        {
            _path = path;
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);

            _fileName = DateTime.Now.ToString("yyyy-MM-dd") + "-" + DateTime.Now.ToString("HH-mm-ss");
            // Overwrites any existing file of the same name.
            sw = new StreamWriter(Path.Combine(_path, _fileName + ".txt"), false, Encoding.GetEncoding("gb2312"));
        }

        public void WriteErrorMessage(string errorMessage)
        {
            sw.WriteLine(errorMessage);
            // Flushing after each line puts the message on disk at once.
            sw.Flush();
        }
    }
}
