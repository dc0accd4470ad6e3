/*
 * Drives ReportEServ end to end inside a scratch folder. Each test instance writes the mapping ini
 * and the task xml, builds a data package zip, starts a background export or import, and polls
 * GetProgress until the step reaches 100 or -1. The round trip turns two cover rows and two form
 * rows into one XBRL instance per unit, then imports one of those instances back into quoted text
 * rows. The failure test checks that a broken package, an unknown id and an id dropped by FreeObj
 * all read as step -1 without success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace CaltaFen.XBRL.ReportE.Tests
{
    public class ReportEServTests : IDisposable
    {
        /// <summary>
        /// The settings the mapping editor writes: the report rules, namespaces, elements and unit.
        /// </summary>
        private const string Ini =
            "[SYS_XSDZIP]\nzip=xbrlTax.zip\npoint=rpt.xsd\nscheme=http://www.aqsiq.gov.cn/\nreportDate=2013-12-31\nelmZzjg=rpt:OrgCode\nelmQymc=rpt:CompanyName\n" +
            "[SYS_NS]\nxbrli=http://www.xbrl.org/2003/instance\nlink=http://www.xbrl.org/2003/linkbase\nxlink=http://www.w3.org/1999/xlink\nrpt=http://www.example.com/rpt\n" +
            "[SYS_ELM]\nrpt:CompanyName=1;-1;0;xbrli:stringItemType\nrpt:OrgCode=1;-1;0;xbrli:stringItemType\nrpt:FoundedOn=2;2;0;xbrli:dateItemType\n" +
            "rpt:Assets=2;0;0;xbrli:monetaryItemType\nrpt:Revenue=1;0;0;xbrli:monetaryItemType\n" +
            "[SYS_UNIT]\nCNY=CNY;M`iso4217:CNY;\n";

        /// <summary>
        /// The reporting program's task: the cover and one form, each column mapped to an element.
        /// </summary>
        private const string Task =
            "<task period=\"2013N0001\" TaskYear=\"2013\" TaskType=\"N\">" +
            "<unitcat code=\"FMDM\" datafile=\"FMDM.txt\"><col index=\"1\" code=\"UUID\"/><col index=\"2\" code=\"[rpt:CompanyName]\"/><col index=\"3\" code=\"[rpt:OrgCode]\"/><col index=\"4\" code=\"[rpt:FoundedOn]\"/></unitcat>" +
            "<report code=\"A01\"><basetable code=\"A01\" datafile=\"A01.txt\"><col index=\"1\" code=\"UUID\"/><col index=\"2\" code=\"CYC_CODE\"/>" +
            "<col index=\"3\" code=\"[rpt:Assets,D_2,U_CNY]\"/><col index=\"4\" code=\"[rpt:Revenue,D_2,U_CNY]\"/></basetable></report></task>";

        private readonly string _dir;
        private readonly string _ini;
        private readonly string _xml;
        private readonly ReportEServ _serv = new ReportEServ();

        public ReportEServTests()
        {
            // Each test instance gets a fresh GUID-named folder, so the two tests, even run in
            // parallel, never share files; Dispose deletes it.
            _dir = Path.Combine(Path.GetTempPath(), "reporte." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            _ini = Path.Combine(_dir, "map.ini");
            File.WriteAllText(_ini, Ini);
            _xml = Path.Combine(_dir, "task.xml");
            File.WriteAllText(_xml, Task);
        }

        public void Dispose()
        {
            _serv.Dispose();
            // The recursive delete removes the data, output and zip files the tests leave behind.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Builds the input package: two units, each with one cover row and one A01 row, written as
        /// quoted comma-separated text with CRLF endings and zipped flat from the data folder. With
        /// withTask false the task xml is left out, and the failure test relies on that.
        /// </summary>
        private string DataZip(bool withTask)
        {
            string data = Path.Combine(_dir, "data");
            Directory.CreateDirectory(data);
            if (withTask)
            {
                // File.Copy without overwrite throws if task.xml is already there, so two calls
                // with true must not happen in one test; the failure test calls with false first
                // and then with true.
                File.Copy(_xml, Path.Combine(data, "task.xml"));
            }
            // The fields line up with the unitcat col indexes in Task: UUID first, then company
            // name, org code and founding date.
            File.WriteAllText(Path.Combine(data, "FMDM.txt"), "\"91001\",\"Alpha\",\"91001\",\"1998/05/04\"\r\n\"91002\",\"Beta\",\"91002\",\"2001/01/02\"\r\n");
            // The same holds for basetable A01: UUID, CYC_CODE, then the Assets and Revenue
            // amounts.
            File.WriteAllText(Path.Combine(data, "A01.txt"), "\"91001\",\"1\",\"1234\",\"560\"\r\n\"91002\",\"1\",\"99\",\"7\"\r\n");
            string zip = Path.Combine(_dir, "data.zip");
            // With recurse false, only the files directly in data are packed, with no folder
            // prefix.
            new FastZip().CreateZip(zip, data, false, null);
            return zip;
        }

        /// <summary>
        /// Polls until the task ends and returns every step seen.
        /// </summary>
        private List<ProgressResult> Poll(string taskId)
        {
            List<ProgressResult> steps = new List<ProgressResult>();
            // 600 tries spaced 50 ms apart give a task about 30 seconds before TimeoutException
            // fails the test.
            for (int i = 0; i < 600; i++)
            {
                ProgressResult result = _serv.GetProgress(taskId);
                steps.Add(result);
                // 100 ends a finished task and -1 a failed, unknown or freed one. The final step
                // is kept in the list, so callers read it with Last().
                if (result.Step == 100 || result.Step == -1)
                {
                    return steps;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException();
        }

        private static string ReadEntry(ZipFile zip, string name)
        {
            // The entry is decoded as GB2312, so the expected strings compare as text.
            using (StreamReader reader = new StreamReader(zip.GetInputStream(zip.GetEntry(name)), Encoding.GetEncoding("GB2312")))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void ExportToInstancesAndImportOneBackToRows()
        {
            string dataZip = DataZip(true);
            string outDir = Path.Combine(_dir, "out");
            Directory.CreateDirectory(outDir);

            // Export returns a task id at once and runs in the background, so its outcome is known
            // only after polling.
            List<ProgressResult> steps = Poll(_serv.Export(dataZip, _ini, outDir, null));

            Assert.Equal(100, steps.Last().Step);
            Assert.True(steps.Last().Success, steps.Last().Msg);
            // Every step before the last must lie between 1 and 99, so no early -1 or 100 shows
            // up.
            Assert.All(steps.Take(steps.Count - 1), t => Assert.InRange(t.Step, 1, 99));
            // A successful export deletes the input package.
            Assert.False(File.Exists(dataZip));
            // Single() also asserts that exactly one instance zip was written.
            string insZip = Directory.GetFiles(outDir, "*.zip").Single();
            string one = Path.Combine(_dir, "one.zip");
            using (ZipFile zip = new ZipFile(insZip))
            {
                // One instance per unit, named after the company, the code and the report date.
                Assert.Equal(new[] { "Alpha-910010-2013-12-31.xml", "Beta-910020-2013-12-31.xml" },
                    zip.Cast<ZipEntry>().Select(t => Path.GetFileName(t.Name)).OrderBy(t => t));
                ZipEntry entry = zip.Cast<ZipEntry>().Single(t => t.Name.EndsWith("Alpha-910010-2013-12-31.xml"));
                XmlDocument ins = new XmlDocument();
                ins.Load(zip.GetInputStream(entry));
                XmlNamespaceManager ns = new XmlNamespaceManager(ins.NameTable);
                ns.AddNamespace("xbrli", "http://www.xbrl.org/2003/instance");
                ns.AddNamespace("rpt", "http://www.example.com/rpt");
                XmlElement assets = (XmlElement)ins.SelectSingleNode("//rpt:Assets", ns);
                // The A01 amount 1234 comes back with two decimals.
                Assert.Equal("1234.00", assets.InnerText);
                // The fact's context, found through contextRef, carries an instant equal to
                // reportDate from the ini.
                Assert.Equal("2013-12-31", ins.SelectSingleNode("//xbrli:context[@id='" + assets.GetAttribute("contextRef") + "']//xbrli:instant", ns).InnerText);
                // The entity identifier is the unit's org code taken from the cover row.
                Assert.Equal("91001", ins.SelectSingleNode("//xbrli:identifier", ns).InnerText);
                // A date is written as text (format 2 in SYS_ELM), with no unit.
                XmlElement founded = (XmlElement)ins.SelectSingleNode("//rpt:FoundedOn", ns);
                Assert.Equal("1998-05-04", founded.InnerText);
                Assert.False(founded.HasAttribute("unitRef"));

                // Packs only Alpha's instance into a new single-entry zip, so the import below
                // works on one unit.
                using (ZipOutputStream output = new ZipOutputStream(File.Create(one)))
                {
                    output.PutNextEntry(new ZipEntry("Alpha-910010-2013-12-31.xml"));
                    zip.GetInputStream(entry).CopyTo(output);
                }
            }

            string rows = Path.Combine(_dir, "rows.zip");
            // Import takes the ini, the task xml, the instance zip, the output path and the period
            // code from the task's period attribute.
            steps = Poll(_serv.Import(_ini, _xml, one, rows, "2013N0001"));

            Assert.True(steps.Last().Success, steps.Last().Msg);
            Assert.Equal(100, steps.Last().Step);
            using (ZipFile zip = new ZipFile(rows))
            {
                // Only Alpha's row comes back, and the slash-separated source date now reads
                // dash-separated, as it does in the instance.
                Assert.Equal("\"91001\",\"Alpha\",\"91001\",\"1998-05-04\"\r\n", ReadEntry(zip, "FMDM.txt"));
                // Both amounts keep the two decimals the instance carried, so 560 returns as
                // 560.00.
                Assert.Equal("\"91001\",\"1\",\"1234.00\",\"560.00\"\r\n", ReadEntry(zip, "A01.txt"));
                // The output package also carries the task xml.
                Assert.NotNull(zip.GetEntry("task.xml"));
            }
        }

        [Fact]
        public void FailedUnknownAndFreedTasksReportMinusOne()
        {
            string outDir = Path.Combine(_dir, "out");
            Directory.CreateDirectory(outDir);
            // A package without its task xml fails in the background.
            ProgressResult failed = Poll(_serv.Export(DataZip(false), _ini, outDir, null)).Last();
            Assert.Equal(-1, failed.Step);
            Assert.False(failed.Success);
            // The exact message text is compared, so any change to the service's wording breaks
            // this test.
            Assert.Equal("任务终止：数据包文件有误", failed.Msg);

            // An id that was never issued gives -1 at once, without polling.
            ProgressResult unknown = _serv.GetProgress("no such task");
            Assert.Equal(-1, unknown.Step);
            Assert.False(unknown.Success);

            string taskId = _serv.Export(DataZip(true), _ini, outDir, null);
            // FreeObj drops the running task, so its id then reads the same as an unknown one.
            _serv.FreeObj();
            ProgressResult freed = _serv.GetProgress(taskId);
            Assert.Equal(-1, freed.Step);
            Assert.False(freed.Success);
        }
    }
}
