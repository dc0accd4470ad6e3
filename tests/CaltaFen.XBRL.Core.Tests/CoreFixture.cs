using System;
using System.IO;
using CaltaFen.XBRL.TaxonomyService;
using Xunit;

namespace CaltaFen.XBRL.Core.Tests
{
    /// <summary>
    /// The configuration singletons of 028 are shared, so its tests run one after another.
    /// </summary>
    [CollectionDefinition("Core")]
    public class CoreCollection
    {
    }

    public static class TestFiles
    {
        /// <summary>
        /// A copy of the test taxonomy in a new temporary folder; Config.AppPath is the test folder,
        /// which holds 035's Resource.
        /// </summary>
        public static string CopyTaxonomy()
        {
            Config.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            string dir = NewDir();
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData")))
            {
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            }
            return dir;
        }

        public static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "core_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// A program config file whose global copy goes to globalDir.
        /// </summary>
        public static string WriteConfig(string dir, string globalDir, string lang)
        {
            string path = Path.Combine(dir, "app.config");
            File.WriteAllText(path,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <appSettings>\n" +
                "    <add key=\"GobalInstantCFGPath\" value=\"" + globalDir + "\" />\n" +
                "    <add key=\"GobalInstantCFGFileName\" value=\"global.config\" />\n" +
                "    <add key=\"AppPath\" value=\"xbrl\" />\n" +
                "    <add key=\"Lang\" value=\"" + lang + "\" />\n" +
                "    <add key=\"CachePath\" value=\"\" />\n" +
                "  </appSettings>\n</configuration>\n");
            return path;
        }
    }
}
