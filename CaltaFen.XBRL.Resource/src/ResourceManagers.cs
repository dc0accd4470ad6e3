/*
 * Loads embedded resources by name and, on a worker thread, unzips the XBRLdata.dat archive from
 * the application directory into a fixed folder under the system temp path, at most once per
 * calendar day. ExtractAssData stores that folder in the config's ArellePath before the thread
 * starts, so the path can be read at once while files may still be arriving. The worker reports
 * completion through the config's ExtractComplete flag, and the guarded wrapper also sets that
 * flag when extraction throws.
 */
using System;
using System.IO;
using System.Threading;

namespace CaltaFen.XBRL.Resource
{
    public static class ResourceManagers
    {
        public static object GetObject(string ResourceName)
        {
            // Resolves through the generated project resources; a name with no matching resource
            // yields null.
            return CaltaFen.XBRL.Resource.Properties.Resources.ResourceManager.GetObject(ResourceName);
        }

        public static void ExtractAssData(CaltaFen.XBRL.TaxonomyService.IConfig config)
        {
            string extractDir = Path.Combine(Path.GetTempPath(), "JQXBRLData");
            config.ArellePath = extractDir;
            // A new Thread defaults to foreground, so an unfinished extraction keeps the process
            // alive.
            Thread extractThread = new Thread(new ParameterizedThreadStart(ExtractArelleFileGuarded));
            extractThread.Start(config);
        }

        private static void ExtractArelleFileGuarded(object obj)
        {
            try
            {
                ExtractArelleFile(obj);
            }
            catch (Exception)
            {
                CaltaFen.XBRL.TaxonomyService.IConfig config = obj as CaltaFen.XBRL.TaxonomyService.IConfig;
                if (config != null)
                    config.ExtractComplete = true;
            }
        }

        private static void ExtractArelleFile(object obj)
        {
            CaltaFen.XBRL.TaxonomyService.IConfig config = (CaltaFen.XBRL.TaxonomyService.IConfig)obj;
            string filePath = Path.Combine(CaltaFen.XBRL.TaxonomyService.Config.AppPath, "XBRLdata.dat");
            string extractDir = Path.Combine(Path.GetTempPath(), "JQXBRLData");
            if (Directory.Exists(extractDir) == false)
                Directory.CreateDirectory(extractDir);
            string timeFilePath = Path.Combine(extractDir, "ExtractTime.txt");
            if (File.Exists(timeFilePath) == true)
            {
                using (StreamReader reader = new StreamReader(timeFilePath))
                {
                    string time = reader.ReadLine();
                    // An empty file makes ReadLine return null and Parse throw; that exception,
                    // like one from a malformed time, is caught by ExtractArelleFileGuarded.
                    DateTime dateTime = DateTime.Parse(time);
                    // Only the calendar day is compared, so a stamp from any earlier hour today
                    // skips extraction, while one from yesterday leads to a fresh extraction.
                    if (dateTime.ToString("yyMMdd") == DateTime.Now.ToString("yyMMdd"))
                    {
                        config.ExtractComplete = true;
                        return;
                    }
                }
            }
            using (StreamWriter writer = new StreamWriter(timeFilePath))
            {
                writer.WriteLine(DateTime.Now.ToString());
            }
            if (File.Exists(filePath) == true)
            {
                ICSharpCode.SharpZipLib.Zip.FastZip fastZip = new ICSharpCode.SharpZipLib.Zip.FastZip();
                fastZip.ExtractZip(filePath, extractDir, null);
            }
            else
            {
                config.ExtractComplete = false;
            }
            config.ExtractComplete = true;
        }
    }
}
