/*
 * Tests loading a program config file into the global configuration. It runs in the "Core"
 * collection because Config.AppPath and the configuration singletons are static and shared with
 * the other Core tests. A missing file must return false. A good file is copied to
 * GobalInstantCFGPath/GobalInstantCFGFileName. Loading a second time does not replace that copy.
 */
using System;
using System.IO;
using CaltaFen.XBRL.Core.Common;
using CaltaFen.XBRL.Core.ConfigurationHelper;
using CaltaFen.XBRL.TaxonomyService;
using Xunit;

namespace CaltaFen.XBRL.Core.Tests
{
    [Collection("Core")]
    public class ConfigurationHelperTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own temp folder, which Dispose deletes with everything in
        /// it.
        /// </summary>
        private readonly string _dir = TestFiles.NewDir();

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void MissingConfigFileIsNotLoaded()
        {
            // AppPath is static, so each test sets it before loading rather than relying on test
            // order.
            Config.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            string missing = Path.Combine(_dir, "missing.config");

            Assert.False(ConfigurationHelper.ConfigurationHelper.Instance.LoadGobalConfig(missing));
        }

        [Fact]
        public void GoodConfigFileBecomesTheGlobalConfigOnce()
        {
            Config.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            string globalDir = Path.Combine(_dir, "global");

            // WriteConfig points the global copy at globalDir, and the load must create
            // global.config there.
            Assert.True(ConfigurationHelper.ConfigurationHelper.Instance.LoadGobalConfig(TestFiles.WriteConfig(_dir, globalDir, "en")));
            Assert.True(File.Exists(Path.Combine(globalDir, "global.config")));
            IConfig config = ConfigHelper.CreateDefConfig();
            Assert.Equal("en", config.Lang);
            // An empty CachePath falls back to AppPath/Resource.
            Assert.Equal(Path.Combine(Config.AppPath, "Resource"), config.XMLPath);

            // An existing global file is not overwritten, so its settings win.
            Assert.True(ConfigurationHelper.ConfigurationHelper.Instance.LoadGobalConfig(TestFiles.WriteConfig(_dir, globalDir, "zh")));
            // The second file says "zh", yet the shared singleton still reports "en" from the kept
            // global file.
            Assert.Equal("en", TaxonomyConfiguration.Instance.Lang);
        }
    }
}
