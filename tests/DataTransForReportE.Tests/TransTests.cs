/*
 * Tests a library that converts data. Export turns zipped form rows plus a task file into zipped
 * XBRL instances, import turns an instance back into rows, and the last test validates an
 * instance. Each test gets its own temporary folder, filled from TestData, in which test.xsd gains
 * an integer element and a mapping ini is saved for that taxonomy; Dispose deletes the folder. The
 * Export and Import helpers build zip packages, start a manager and block on a Listener until End
 * is called. A test fails if End carries an error or takes more than 60 seconds. The tests then
 * unzip the output and check it, either through Instance or through raw XPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using CaltaFen.XBRL.Core.Common;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.MappingOcx;
using CaltaFen.XBRL.ReportE;
using CaltaFen.XBRL.Resource;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using DataTransForReportE;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace DataTransForReportE.Tests
{
    public class TransTests : IDisposable
    {
        /// <summary>
        /// This identifier scheme is saved in the mapping settings and expected on every exported
        /// context. The Context helper writes it, and the validation test swaps it out.
        /// </summary>
        private const string Scheme = "http://www.aqsiq.gov.cn/";
        /// <summary>
        /// This period code is handed to the import manager; it matches the task's period
        /// attribute.
        /// </summary>
        private const string Period = "2013N0001";
        /// <summary>
        /// The unit block is laid out the way the exporter writes it, so it can sit among the other
        /// body lines of InstanceXml.
        /// </summary>
        private const string Cny = "  <xbrli:unit id=\"CNY\">\r\n    <xbrli:measure>iso4217:CNY</xbrli:measure>\r\n  </xbrli:unit>";

        /// <summary>
        /// The reporting program's task settings: the cover form FMDM and form A01, whose columns are
        /// the unit, the period code, this year's assets, current assets and revenue (to 2 decimals),
        /// last year's assets and the employees. Periods are written as the mapping editor writes
        /// them: "0" is the report period, as is no period, and "-1" the one before.
        /// </summary>
        private const string TaskXml =
            "<task period=\"2013N0001\" TaskYear=\"2013\" TaskType=\"N\">" +
            "<unitcat code=\"FMDM\" datafile=\"FMDM.txt\"><col index=\"1\" code=\"UUID\" /></unitcat>" +
            "<report code=\"A01\"><basetable code=\"A01\" datafile=\"A01.txt\">" +
            "<col index=\"1\" code=\"UUID\" /><col index=\"2\" code=\"CYC_CODE\" />" +
            "<col index=\"3\" code=\"[test:Assets]\" /><col index=\"4\" code=\"[test:CurrentAssets,P_0]\" />" +
            "<col index=\"5\" code=\"[test:Revenue,D_2]\" /><col index=\"6\" code=\"[test:Assets,P_-1]\" /><col index=\"7\" code=\"[test:Employees]\" />" +
            "</basetable></report></task>";

        /// <summary>
        /// The folder name ends in a GUID, so tests never share files; Dispose removes it.
        /// </summary>
        private readonly string _dir;
        /// <summary>
        /// The constructor writes this ini, and AddTuples rewrites it after it extends the
        /// taxonomy.
        /// </summary>
        private readonly string _ini;

        /// <summary>
        /// The order matters here. TestData must be copied before test.xsd is patched, and the
        /// schema must be patched before the DTS is loaded, or the saved mapping would not know
        /// Employees.
        /// </summary>
        public TransTests()
        {
            Config.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            _dir = Path.Combine(Path.GetTempPath(), "trans_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData")))
            {
                File.Copy(file, Path.Combine(_dir, Path.GetFileName(file)));
            }
            // An integer element beside the monetary ones.
            string xsd = Path.Combine(_dir, "test.xsd");
            // Inserts the new element just before the closing schema tag, so it lands inside the
            // schema.
            File.WriteAllText(xsd, File.ReadAllText(xsd).Replace("</xsd:schema>", "<xsd:element name=\"Employees\" id=\"test_Employees\" " +
                "type=\"xbrli:integerItemType\" substitutionGroup=\"xbrli:item\" nillable=\"true\" xbrli:periodType=\"instant\" /></xsd:schema>"));
            // The mapping settings as the mapping editor saves them for the test taxonomy.
            _ini = Path.Combine(_dir, "map.ini");
            DTS dts = LoadDts();
            TaxMapCache cache = new TaxMapCache(dts);
            // Loads whatever settings the ini holds for this DTS, so the fields set below are
            // added to them rather than replacing them.
            cache.LoadSysInfoFromIni(dts, _ini);
            cache.XsdInfo.ZipFileName = "xbrlTax.zip";
            cache.XsdInfo.PointFileName = "test.xsd";
            cache.XsdInfo.Scheme = Scheme;
            // The dates in the tests come from this report date. It gives instant 2013-12-31 for
            // the report period, 2012-12-31 for P_-1, the duration 2013-01-01/2013-12-31, and the
            // -2013-12-31 file name suffix.
            cache.XsdInfo.ReportDate = "2013-12-31";
            cache.Save(dts, _ini);
        }

        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards, so every folder
        /// is deleted recursively once its test ends.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Reloads the DTS from disk on each call, so a schema extended by AddTuples is seen.
        /// </summary>
        private DTS LoadDts()
        {
            return DTS.Load(Path.Combine(_dir, "test.xsd"), new Config());
        }

        /// <summary>
        /// One object serves as both the progress sink and the log sink. It keeps every progress
        /// position and the final error, and it signals Done when the task ends. Start and log
        /// lines are ignored.
        /// </summary>
        private class Listener : IProgress, ILogWriter
        {
            /// <summary>
            /// A manual-reset event stays set once End fires, so Wait still succeeds if End ran
            /// before the wait began.
            /// </summary>
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public readonly List<int> Steps = new List<int>();
            public string Error;

            public void Start()
            {
            }

            public void SetValue(int pos, string msg)
            {
                Steps.Add(pos);
            }

            public void End(string errStr)
            {
                // Error is stored before the event is set, so the waiting thread reads it only
                // after End has finished with it.
                Error = errStr;
                Done.Set();
            }

            public void WriteLog(int level, string msg)
            {
            }
        }

        /// <summary>
        /// Call this only after Export or Import has started. A null error counts as success.
        /// </summary>
        private static void Wait(Listener listener)
        {
            Assert.True(listener.Done.WaitOne(TimeSpan.FromSeconds(60)), "the task did not end");
            Assert.Null(listener.Error);
        }

        private static string Unzip(string zip, string dir)
        {
            new FastZip().ExtractZip(zip, dir, null);
            return dir;
        }

        /// <summary>
        /// Laid out as the exporter writes instances, one element a line.
        /// </summary>
        private static string Context(string id, string entity, params string[] period)
        {
            // Each period part goes on its own indented line. One string gives an instant context;
            // a start and an end string give a duration.
            return "  <xbrli:context id=\"" + id + "\">\r\n    <xbrli:entity>\r\n      <xbrli:identifier scheme=\"" + Scheme + "\">" + entity +
                "</xbrli:identifier>\r\n    </xbrli:entity>\r\n    <xbrli:period>\r\n      " + string.Join("\r\n      ", period) +
                "\r\n    </xbrli:period>\r\n  </xbrli:context>";
        }

        /// <summary>
        /// Wraps the body lines in an xbrl root that declares the instance, linkbase, xlink,
        /// iso4217 and test namespaces, with a schemaRef to test.xsd.
        /// </summary>
        private static string InstanceXml(params string[] body)
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n" +
                "<xbrli:xbrl xmlns:xbrli=\"http://www.xbrl.org/2003/instance\" xmlns:link=\"http://www.xbrl.org/2003/linkbase\"" +
                " xmlns:xlink=\"http://www.w3.org/1999/xlink\" xmlns:iso4217=\"http://www.xbrl.org/2003/iso4217\" xmlns:test=\"http://www.example.com/test\">\r\n" +
                "  <link:schemaRef xlink:type=\"simple\" xlink:href=\"test.xsd\" />\r\n" +
                string.Join("\r\n", body) + "\r\n</xbrli:xbrl>";
        }

        [Fact]
        public void ExportWritesOneInstancePerUnitThatInstanceServiceReadsBack()
        {
            string data = Path.Combine(_dir, "data");
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "task.xml"), TaskXml);
            // The cover form lists the units, one quoted code per line: E001 and E002.
            File.WriteAllText(Path.Combine(data, "FMDM.txt"), "\"E001\"\r\n\"E002\"\r\n");
            // The columns follow TaskXml. For E001: Assets 100, CurrentAssets 60, Revenue 25.5,
            // last year's assets 90 and Employees 12.
            File.WriteAllText(Path.Combine(data, "A01.txt"),
                "\"E001\",\"1\",\"100\",\"60\",\"25.5\",\"90\",\"12\"\r\n\"E002\",\"1\",\"7\",\"3\",\"2\",\"5\",\"1\"\r\n");
            string dataZip = Path.Combine(_dir, "data.zip");
            // The false argument stops recursion, so only the files directly in the data folder
            // are packed.
            new FastZip().CreateZip(dataZip, data, false, null);
            string outDir = Path.Combine(_dir, "out");
            Directory.CreateDirectory(outDir);

            DataExportManager mgr = new DataExportManager(new ThreadMgr());
            Listener listener = new Listener();
            mgr.SetListener(listener, listener);
            mgr.Init(_ini, dataZip, outDir);
            mgr.Export();
            Wait(listener);
            Assert.Equal(100, listener.Steps.Last());

            // The export writes a single zip. Inside it, each of the two units gets its own
            // instance.
            string[] files = Directory.GetFiles(Unzip(Directory.GetFiles(outDir, "*.zip").Single(), Path.Combine(_dir, "ins")), "*.xml");
            Assert.Equal(2, files.Length);
            // Named <company>-<unit><report type>-<report date>.xml.
            string file = files.Single(t => Path.GetFileName(t).EndsWith("-E0010-2013-12-31.xml"));
            Instance ins = Instance.Load(new Config(), file, LoadDts());
            Assert.Equal("test.xsd", ins.SchemaRef.Href);

            // One context a period: the report period's instant, last year's and the year's duration.
            Assert.Equal(3, ins.ContextList.Count);
            Assert.Equal("E001", ins.ContextList.Select(t => t.Entity.Identifier.Value).Distinct().Single());
            Assert.Equal(Scheme, ins.ContextList.Select(t => t.Entity.Identifier.Scheme).Distinct().Single());
            Dictionary<string, Context> contexts = ins.ContextList.ToDictionary(t => t.Id);
            // Finds a fact by name and period, where the period is either the instant or
            // "start/end". Single makes a duplicate or a missing fact fail the test.
            Func<string, string, string> fact = (name, period) => ins.FactList.Single(t => t.Name == name &&
                (contexts[t.ContextRef].Period.Instant ?? contexts[t.ContextRef].Period.StartDate + "/" + contexts[t.ContextRef].Period.EndDate) == period).Value;
            Assert.Equal("100", fact("test:Assets", "2013-12-31"));
            Assert.Equal("60", fact("test:CurrentAssets", "2013-12-31"));
            Assert.Equal("90", fact("test:Assets", "2012-12-31"));
            // The D_2 mapping writes 25.5 with two decimals.
            Assert.Equal("25.50", fact("test:Revenue", "2013-01-01/2013-12-31"));
            Assert.Equal("12", fact("test:Employees", "2013-12-31"));
            // E002's values go to the other file, so this instance holds only E001's five facts.
            Assert.Equal(5, ins.FactList.Count);
            // Every fact refers to the one CNY unit, even the integer Employees.
            Assert.Equal("CNY", ins.FactList.Select(t => t.UnitRef).Distinct().Single());
            Assert.Equal("iso4217:CNY", ins.UnitList.Single().MeasureList.Single().Value);
        }

        /// <summary>
        /// Adds tuples to the test taxonomy and to the mapping settings.
        /// </summary>
        private void AddTuples(params string[] names)
        {
            string xsd = Path.Combine(_dir, "test.xsd");
            File.WriteAllText(xsd, File.ReadAllText(xsd).Replace("</xsd:schema>", string.Concat(names.Select(t => "<xsd:element name=\"" + t + "\" id=\"test_" + t +
                "\" substitutionGroup=\"xbrli:tuple\" nillable=\"true\"><xsd:complexType><xsd:sequence /></xsd:complexType></xsd:element>")) + "</xsd:schema>"));
            DTS dts = LoadDts();
            TaxMapCache cache = new TaxMapCache(dts);
            cache.LoadSysInfoFromIni(dts, _ini);
            cache.Save(dts, _ini);
        }

        [Fact]
        public void ExportNestsEachTupleInsideItsOwnParent()
        {
            // Group holds Assets and a Part; the Part holds CurrentAssets and two tuples of its own.
            AddTuples("Group", "Part", "Sales", "Staff");
            // Each mapping code lists its parent tuples from the innermost outwards. For example,
            // Revenue lies in Sales, in Part, in Group.
            string outDir = Export(TaskXml.Replace("[test:Assets]", "[test:Assets]{test:Group}")
                .Replace("[test:CurrentAssets,P_0]", "[test:CurrentAssets]{test:Part}{test:Group}")
                .Replace("[test:Revenue,D_2]", "[test:Revenue]{test:Sales}{test:Part}{test:Group}").Replace("[test:Employees]", "[test:Employees]{test:Staff}{test:Part}{test:Group}"),
                "\"E001\"\r\n", "\"E001\",\"1\",\"100\",\"60\",\"25\",\"90\",\"12\"\r\n", new Listener());

            XmlDocument ins = new XmlDocument();
            ins.Load(Directory.GetFiles(Unzip(Directory.GetFiles(outDir, "*.zip").Single(), Path.Combine(_dir, "ins")), "*.xml").Single());
            XmlNamespaceManager ns = new XmlNamespaceManager(ins.NameTable);
            ns.AddNamespace("test", "http://www.example.com/test");
            XmlNode part = ins.SelectSingleNode("//test:Group/test:Part", ns);
            // CurrentAssets, Sales and Staff all name the same Part under the same Group, so the
            // exporter must write a single Part holding all three.
            Assert.Equal(1, ins.SelectNodes("//test:Part", ns).Count);
            Assert.Equal("60", part.SelectSingleNode("test:CurrentAssets", ns).InnerText);
            Assert.Equal("25", part.SelectSingleNode("test:Sales/test:Revenue", ns).InnerText);
            Assert.Equal("12", part.SelectSingleNode("test:Staff/test:Employees", ns).InnerText);
        }

        [Fact]
        public void ExportOfAPackageWhoseFormsHaveNoRowsEnds()
        {
            Listener listener = new Listener();
            // Empty strings leave both forms without rows; the export must still end without an
            // error.
            Export(TaskXml, "", "", listener);
            Assert.Equal(100, listener.Steps.Last());
        }

        /// <summary>
        /// Exports a data package of the task file and the rows of FMDM and A01, and gives the output folder.
        /// </summary>
        private string Export(string taskXml, string fmdm, string a01, Listener listener)
        {
            string data = Path.Combine(_dir, "data");
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "task.xml"), taskXml);
            File.WriteAllText(Path.Combine(data, "FMDM.txt"), fmdm);
            File.WriteAllText(Path.Combine(data, "A01.txt"), a01);
            string dataZip = Path.Combine(_dir, "data.zip");
            new FastZip().CreateZip(dataZip, data, false, null);
            string outDir = Path.Combine(_dir, "out");
            Directory.CreateDirectory(outDir);

            DataExportManager mgr = new DataExportManager(new ThreadMgr());
            mgr.SetListener(listener, listener);
            mgr.Init(_ini, dataZip, outDir);
            mgr.Export();
            Wait(listener);
            return outDir;
        }

        /// <summary>
        /// Imports a package of the one instance with the task file, and gives the folder of the rows.
        /// </summary>
        private string Import(string taskXml, string instance)
        {
            string xml = Path.Combine(_dir, "task.xml");
            File.WriteAllText(xml, taskXml);
            string insDir = Path.Combine(_dir, "ins");
            Directory.CreateDirectory(insDir);
            File.WriteAllText(Path.Combine(insDir, "ACME-E0010-2013-12-31.xml"), instance);
            string inZip = Path.Combine(_dir, "in.zip");
            new FastZip().CreateZip(inZip, insDir, false, null);
            string outZip = Path.Combine(_dir, "rows.zip");

            DataImportManager mgr = new DataImportManager(new ThreadMgr());
            Listener listener = new Listener();
            mgr.SetListener(listener, listener);
            mgr.Init(_ini, xml, inZip, outZip, Period);
            mgr.Import();
            Wait(listener);
            return Unzip(outZip, Path.Combine(_dir, "rows"));
        }

        [Fact]
        public void ImportWritesTheFactsOfAnInstanceAsTextRowsOfTheirForms()
        {
            // Written with no white space between the elements, which the reader must not rely on.
            string rows = Import(TaskXml, Regex.Replace(InstanceXml(
                Context("c2013", "E001", "<xbrli:instant>2013-12-31</xbrli:instant>"),
                Context("c2012", "E001", "<xbrli:instant>2012-12-31</xbrli:instant>"),
                Context("d2013", "E001", "<xbrli:startDate>2013-01-01</xbrli:startDate>", "<xbrli:endDate>2013-12-31</xbrli:endDate>"),
                Cny,
                "  <test:Assets contextRef=\"c2013\" unitRef=\"CNY\" decimals=\"0\">100</test:Assets>",
                "  <test:Revenue contextRef=\"d2013\" unitRef=\"CNY\" decimals=\"0\">25</test:Revenue>",
                "  <test:Assets contextRef=\"c2012\" unitRef=\"CNY\" decimals=\"0\">90</test:Assets>"), @">\s+<", "><"));

            // The rows package carries the task file along with the forms.
            Assert.True(File.Exists(Path.Combine(rows, "task.xml")));
            // The unit, the period code, then each fact in the column its mapping names; current
            // assets and the employees were not reported.
            Assert.Equal(new[] { "\"E001\",\"1\",\"100\",\"\",\"25\",\"90\",\"\"" },
                File.ReadAllLines(Path.Combine(rows, "A01.txt"), Encoding.GetEncoding("GB2312")));
        }

        [Fact]
        public void ImportSkipsAFactOfAnElementTheMappingDoesNotKnow()
        {
            // Goodwill is neither in the taxonomy nor in the mapping. The facts on both sides of
            // it must still reach their columns.
            string rows = Import(TaskXml, InstanceXml(
                Context("c2013", "E001", "<xbrli:instant>2013-12-31</xbrli:instant>"),
                Cny,
                "  <test:Assets contextRef=\"c2013\" unitRef=\"CNY\" decimals=\"0\">100</test:Assets>",
                "  <test:Goodwill contextRef=\"c2013\" unitRef=\"CNY\" decimals=\"0\">30</test:Goodwill>",
                "  <test:CurrentAssets contextRef=\"c2013\" unitRef=\"CNY\" decimals=\"0\">60</test:CurrentAssets>"));

            Assert.Equal(new[] { "\"E001\",\"1\",\"100\",\"60\",\"\",\"\",\"\"" },
                File.ReadAllLines(Path.Combine(rows, "A01.txt"), Encoding.GetEncoding("GB2312")));
        }

        [Fact]
        public void ImportMapsTheFactsOfATupleThreeLevelsDown()
        {
            AddTuples("Group", "Part", "Sales", "Item");
            // Revenue sits three tuples deep, and Employees sits one tuple deeper, inside Item.
            string rows = Import(TaskXml.Replace("[test:Revenue,D_2]", "[test:Revenue]{test:Sales}{test:Part}{test:Group}")
                .Replace("[test:Employees]", "[test:Employees]{test:Item}{test:Sales}{test:Part}{test:Group}"), InstanceXml(
                Context("c2013", "E001", "<xbrli:instant>2013-12-31</xbrli:instant>"),
                Context("d2013", "E001", "<xbrli:startDate>2013-01-01</xbrli:startDate>", "<xbrli:endDate>2013-12-31</xbrli:endDate>"),
                Cny,
                "  <test:Group><test:Part><test:Sales><test:Revenue contextRef=\"d2013\" unitRef=\"CNY\" decimals=\"0\">25</test:Revenue>",
                "  <test:Item><test:Employees contextRef=\"c2013\" unitRef=\"CNY\" decimals=\"0\">12</test:Employees></test:Item></test:Sales></test:Part></test:Group>"));

            // No Assets fact is given at the top level, so columns 3 and 6 stay empty.
            Assert.Equal(new[] { "\"E001\",\"1\",\"\",\"\",\"25\",\"\",\"12\"" },
                File.ReadAllLines(Path.Combine(rows, "A01.txt"), Encoding.GetEncoding("GB2312")));
        }

        [Fact]
        public void ImportReadsOnPastAnEmptyGroupMappedOrNot()
        {
            AddTuples("Group");
            // Notes is not in the taxonomy, and Group is a known tuple with no children. Reading
            // must continue past both of them.
            string rows = Import(TaskXml, InstanceXml(
                Context("c2013", "E001", "<xbrli:instant>2013-12-31</xbrli:instant>"),
                Cny,
                "  <test:Notes />",
                "  <test:Assets contextRef=\"c2013\" unitRef=\"CNY\" decimals=\"0\">100</test:Assets>",
                "  <test:Group />",
                "  <test:CurrentAssets contextRef=\"c2013\" unitRef=\"CNY\" decimals=\"0\">60</test:CurrentAssets>"));

            Assert.Equal(new[] { "\"E001\",\"1\",\"100\",\"60\",\"\",\"\",\"\"" },
                File.ReadAllLines(Path.Combine(rows, "A01.txt"), Encoding.GetEncoding("GB2312")));
        }

        [Fact]
        public void ValidationReportsTheGzwRulesAndTheFaultsTheArelleValidatorFinds()
        {
            IConfig config = ConfigHelper.CreateDefConfig();
            ResourceManagers.ExtractAssData(config);
            // Waits for the resources to be extracted, polling every 500 ms at most 60 times,
            // which is 30 seconds.
            for (int n = 0; !config.ExtractComplete && n < 60; n++)
            {
                Thread.Sleep(500);
            }
            Assert.True(config.ExtractComplete);
            // Capitals, which the taxonomy model lower-cases in the file names it hands on (see README).
            string file = Path.Combine(_dir, "ACME-1234567890-20131231.xml");
            // The identifier scheme is not the Gzw one, and revenue names a unit the instance lacks.
            File.WriteAllText(file, InstanceXml(
                Context("c2013", "1234567890", "<xbrli:instant>2013-12-31</xbrli:instant>").Replace(Scheme, "http://www.example.com/id"),
                Cny,
                "  <test:Assets contextRef=\"c2013\" unitRef=\"CNY\" decimals=\"0\">100</test:Assets>",
                "  <test:CurrentAssets contextRef=\"c2013\" unitRef=\"USD\" decimals=\"0\">60</test:CurrentAssets>"));

            List<ValidateMsg> msgs;
            // The validator returns false on failure and hands back every message it produced.
            bool passed = new ImportValidater("2013").Validate(config, ImportItem.FromFolder(file), Path.Combine(_dir, "test.xsd"), out msgs);

            Assert.False(passed);
            Assert.Contains("3.08.01", msgs.Select(t => t.Id));
            ValidateMsg unit = msgs.Single(t => t.Id == "xbrl.4.6.2");
            // The unit message names both the element and the missing unit.
            Assert.Contains("test:CurrentAssets unitRef=USD", unit.Msg.Single().MsgInfo);
        }
    }
}
