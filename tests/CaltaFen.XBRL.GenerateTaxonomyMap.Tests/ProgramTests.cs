/*
 * Runs the taxonomy map generator as a separate mono process on a copy of the test taxonomy and
 * checks the map file and log it writes. The arguments are the entry schema, the output map and,
 * if given, an old map to merge. The merged map must keep the old role settings and ZB keys where
 * role URIs and link keys match. A broken schema must produce a parse message in the log and no
 * map.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using Xunit;

namespace CaltaFen.XBRL.GenerateTaxonomyMap.Tests
{
    public class ProgramTests : IDisposable
    {
        private readonly string _dir;

        public ProgramTests()
        {
            // Each test works in its own temp copy of TestData, which Dispose removes.
            _dir = Path.Combine(Path.GetTempPath(), "gtm_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData")))
            {
                File.Copy(file, Path.Combine(_dir, Path.GetFileName(file)));
            }
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Main reads its config through Application.ExecutablePath, so the program runs in its own
        /// mono process from the test folder, where it was copied with its config and xbrl folder.
        /// </summary>
        private static string RunProgram(params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CaltaFen.XBRL.GenerateTaxonomyMap.exe");
            // Wraps each argument in double quotes so paths with spaces stay single arguments; an
            // argument that itself holds a quote would break this.
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + string.Join("\" \"", args) + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            };
            // Mono's IO mapping, set only for the child process, lets Windows-style paths and
            // letter case in the program resolve on this file system.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(info))
            {
                // Waits up to 120000 ms, two minutes; if the process is still running then, the
                // assert fails and the log is not read.
                Assert.True(process.WaitForExit(120000));
            }
            // The log is read from the test folder, the working directory, and not from the temp
            // folder, so all tests share this one file.
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GTaxMapLog.txt"));
        }

        [Fact]
        public void MainWritesTheMapOfTheTaxonomyMergedWithTheOldMap()
        {
            string oldMap = Path.Combine(_dir, "old.xml");
            File.WriteAllText(oldMap,
                "<content nameSpace=\"http://www.example.com/test\">" +
                "<Role key=\"bs\" roleName=\"http://www.example.com/role/BalanceSheet\" roleTitle=\"Balance sheet\" segment=\"seg1\">" +
                "<Form FormId=\"bs\" FormKey=\"test:BalanceSheetAbstract\">" +
                "<Link key=\"test:Assets\" row=\"2\" col=\"2\"><ZBItem key=\"A01\" title=\"Assets\" /></Link>" +
                "</Form></Role></content>");
            string map = Path.Combine(_dir, "map.xml");

            // The third argument is the old map, which gives the merge something to keep.
            string log = RunProgram(Path.Combine(_dir, "test.xsd"), map, oldMap);

            Assert.Contains("生成成功", log);
            var doc = new XmlDocument();
            doc.Load(map);
            // IncomeStatement is not in the old map, so it must come from the taxonomy alone.
            Assert.NotNull(doc.SelectSingleNode("/content/Role[@roleName='http://www.example.com/role/IncomeStatement']/Form/Link/Element[@id='test:Revenue']"));
            XmlElement role = (XmlElement)doc.SelectSingleNode("/content/Role[@roleName='http://www.example.com/role/BalanceSheet']");
            Assert.Equal("seg1", role.GetAttribute("segment"));
            foreach (string id in new[] { "test:Assets", "test:CurrentAssets", "test:NonCurrentAssets" })
            {
                Assert.NotNull(role.SelectSingleNode("Form/Link/Element[@id='" + id + "']"));
            }
            Assert.Equal("A01", ((XmlElement)role.SelectSingleNode("Form/Link[@key='test:Assets']/ZBItem")).GetAttribute("key"));
            // CurrentAssets has no link in the old map and so gets an empty ZB key.
            Assert.Equal("", ((XmlElement)role.SelectSingleNode("Form/Link[@key='test:CurrentAssets']/ZBItem")).GetAttribute("key"));
        }

        [Fact]
        public void MainDoesNotLogSuccessWhenTheEntryFileDoesNotParse()
        {
            string entry = Path.Combine(_dir, "broken.xsd");
            File.WriteAllText(entry, "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><broken");
            string map = Path.Combine(_dir, "map.xml");

            // No old map is passed here, so the run depends only on parsing the entry.
            string log = RunProgram(entry, map);

            Assert.Contains("解析分类标准", log);
            Assert.DoesNotContain("生成成功", log);
            Assert.False(File.Exists(map));
        }
    }
}
