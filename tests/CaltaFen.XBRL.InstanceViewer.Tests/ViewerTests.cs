/*
 * Runs the InstanceViewer program in process. Each test copies the test taxonomy into its own
 * temporary folder, builds an instance in code and saves it. It then adds a footnote link and a
 * roleRef to the saved XML and calls the program's entry point with init or refresh arguments.
 * Results are read from the ini files, the base64 grid files and the data file the program writes
 * into the work folder. The refresh test calls Init first so the role files exist. Config.AppPath
 * is static and Init sets it before the instance is created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using CaltaFen.JavaLib.text;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using com.miletra.grid;
using Xunit;

namespace CaltaFen.XBRL.InstanceViewer.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test and calls Dispose after it, so each test gets and
    /// removes its own folder.
    /// </summary>
    public class ViewerTests : IDisposable
    {
        /// <summary>
        /// Concept key of the balance sheet heading; the role ini files use it as the section
        /// holding that role's grid file names, context list, unit list and footnotes.
        /// </summary>
        private const string Section = "test:BalanceSheetAbstract";
        private readonly string _dir;
        /// <summary>
        /// Output folder handed to the program; it lies inside _dir, so the recursive delete in
        /// Dispose removes it as well.
        /// </summary>
        private readonly string _work;

        public ViewerTests()
        {
            // The "N" format gives 32 hex digits without hyphens, which gives each test instance
            // its own folder.
            _dir = Path.Combine(Path.GetTempPath(), "view_" + Guid.NewGuid().ToString("N"));
            _work = Path.Combine(_dir, "work");
            Directory.CreateDirectory(_work);
            // Only the top-level files of TestData are copied; subfolders are not.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData")))
            {
                File.Copy(file, Path.Combine(_dir, Path.GetFileName(file)));
            }
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private static void Main(params string[] args)
        {
            // The argument array is wrapped in an object[] so Invoke passes it as the single
            // string[] parameter of the entry point instead of spreading the strings as separate
            // arguments.
            Assembly.Load("CaltaFen.XBRL.InstanceViewer").EntryPoint.Invoke(null, new object[] { args });
        }

        /// <summary>
        /// Every context has the same entity scheme and value ACME, so contexts differ only in Id
        /// and Period; the viewer lists them as strings such as "ACME;2020-12-31-".
        /// </summary>
        private static Context NewContext(string id, Period period)
        {
            return new Context
            {
                Id = id,
                Entity = new Entity { Identifier = new Identifier { Scheme = "http://www.example.com/id", Value = "ACME" } },
                Period = period,
            };
        }

        /// <summary>
        /// Two year-ends and a year, in two units; the 2020 assets in USD carry a footnote, and a
        /// text fact without a unit sits on the balance sheet's heading, which has a zh label only.
        /// firstQuarter adds the revenue of the year's first quarter. Init runs on it through Main.
        /// </summary>
        private void Init(string footnote = "Restated", bool firstQuarter = false)
        {
            Config.AppPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xbrl");
            string lab = Path.Combine(_dir, "test_lab.xml");
            // Adds a locator, a zh label and a concept-label arc just before the end of the label
            // link, so the balance sheet heading gets a zh label and no en one.
            File.WriteAllText(lab, File.ReadAllText(lab).Replace("</link:labelLink>",
                "<link:loc xlink:type='locator' xlink:href='test.xsd#test_BalanceSheetAbstract' xlink:label='BS' />"
                + "<link:label xlink:type='resource' xlink:label='label_BS' xlink:role='http://www.xbrl.org/2003/role/label' xml:lang='zh'>资产负债表</link:label>"
                + "<link:labelArc xlink:type='arc' xlink:arcrole='http://www.xbrl.org/2003/arcrole/concept-label' xlink:from='BS' xlink:to='label_BS' /></link:labelLink>"));
            Instance ins = Instance.Create(new Config(), Path.Combine(_dir, "test.xsd"));
            Context y2020 = NewContext("c2020", new Period { Instant = "2020-12-31" });
            Context y2019 = NewContext("c2019", new Period { Instant = "2019-12-31" });
            Context year = NewContext("d2020", new Period { StartDate = "2020-01-01", EndDate = "2020-12-31" });
            ins.ContextList.AddRange(new[] { y2020, y2019, year });
            ins.UnitList.Add(new Unit { Id = "USD", MeasureList = new List<Measure> { new Measure { Value = "iso4217:USD" } } });
            ins.UnitList.Add(new Unit { Id = "EUR", MeasureList = new List<Measure> { new Measure { Value = "iso4217:EUR" } } });
            ElementCollection elements = ins.DTS.ElementList;
            // This is the only fact with Id a1, the id the footnote locator's href "#a1" points
            // at.
            ins.FactList.Add(new Fact(elements.GetElementByKey("test:Assets"), y2020) { Id = "a1", Value = "1234567", UnitRef = "USD", Decimals = "0" });
            ins.FactList.Add(new Fact(elements.GetElementByKey("test:CurrentAssets"), y2020) { Value = "400", UnitRef = "USD", Decimals = "0" });
            ins.FactList.Add(new Fact(elements.GetElementByKey("test:Assets"), y2019) { Value = "900", UnitRef = "USD", Decimals = "0" });
            // Same concept and context as a1 but in EUR, so it fills the EUR block of the grid
            // instead of the USD one.
            ins.FactList.Add(new Fact(elements.GetElementByKey("test:Assets"), y2020) { Value = "800", UnitRef = "EUR", Decimals = "0" });
            ins.FactList.Add(new Fact(elements.GetElementByKey("test:Revenue"), year) { Id = "r1", Value = "25.5", UnitRef = "USD", Decimals = "2" });
            // Has no UnitRef and no Decimals, which makes it the text fact that shows up in every
            // unit block.
            ins.FactList.Add(new Fact(elements.GetElementByKey("test:BalanceSheetAbstract"), y2020) { Value = "ACME Ltd" });
            if (firstQuarter)
            {
                // Starts on the same day as the year context but ends earlier, on 2020-03-31.
                Context quarter = NewContext("q2020", new Period { StartDate = "2020-01-01", EndDate = "2020-03-31" });
                ins.ContextList.Add(quarter);
                ins.FactList.Add(new Fact(elements.GetElementByKey("test:Revenue"), quarter) { Value = "7.5", UnitRef = "USD", Decimals = "2" });
            }
            string instance = Path.Combine(_dir, "instance.xml");
            // The saved file is loaded as plain XML next, so the footnote link and roleRef can be
            // written straight into it and saved again before the program reads it.
            ins.SaveAs(instance);

            var doc = new XmlDocument();
            doc.Load(instance);
            var footnotes = doc.CreateDocumentFragment();
            // The footnote's text comes from the parameter, so a test can pass text that holds
            // characters such as '@'; its xml:lang is zh, which is why it shows up under
            // FOOTNOTE_CN.
            footnotes.InnerXml = "<link:footnoteLink xlink:type='extended' xlink:role='http://www.xbrl.org/2003/role/link' xmlns:link='http://www.xbrl.org/2003/linkbase' xmlns:xlink='http://www.w3.org/1999/xlink'>"
                + "<link:loc xlink:type='locator' xlink:href='#a1' xlink:label='a1' />"
                + "<link:footnote xlink:type='resource' xlink:label='fn1' xlink:role='http://www.xbrl.org/2003/role/footnote' xml:lang='zh'>" + footnote + "</link:footnote>"
                + "<link:footnoteArc xlink:type='arc' xlink:arcrole='http://www.xbrl.org/2003/arcrole/fact-footnote' xlink:from='a1' xlink:to='fn1' />"
                + "</link:footnoteLink>";
            doc.DocumentElement.AppendChild(footnotes);
            // A roleRef among the facts is not taken for one.
            var roleRef = doc.CreateDocumentFragment();
            roleRef.InnerXml = "<link:roleRef roleURI='http://www.example.com/role/BalanceSheet' xlink:type='simple' xlink:href='test.xsd#BalanceSheet' xmlns:link='http://www.xbrl.org/2003/linkbase' xmlns:xlink='http://www.w3.org/1999/xlink' />";
            doc.DocumentElement.InsertAfter(roleRef, doc.DocumentElement.FirstChild);
            doc.Save(instance);

            // init takes the instance path, the schema path and the folder to write its output
            // into.
            Main("init", instance, Path.Combine(_dir, "test.xsd"), _work);
        }

        private GridData Grid(IniFiles role, string key)
        {
            // The role ini stores, under Section, a file name relative to _work for each key, and
            // that file holds a base64 grid. A missing key gives null, and Path.Combine then
            // throws instead of failing an assertion.
            return GridData.base64ToGrid(File.ReadAllText(Path.Combine(_work, role.ReadString(Section, key, null))));
        }

        [Fact]
        public void InitWritesTheRolesWithTheFactsInTheirGrids()
        {
            Init();

            var info = new IniFiles(Path.Combine(_work, "Sys_InstanceInfo.ini"));
            // One role a presentation link: the income statement has two.
            Assert.Equal("3", info.ReadString("INFO", "ROLECOUNT", null));
            Assert.Equal("http://www.example.com/role/BalanceSheet", info.ReadString("ROLE-0", "ROLENAME", null));
            Assert.Equal("Income statement", info.ReadString("ROLE-1", "ROLETITLE_EN", null));
            // Six lines, the same count as the facts Init adds when firstQuarter is false.
            Assert.Equal(6, File.ReadAllLines(Path.Combine(_work, "insData.dat")).Length);

            var role = new IniFiles(Path.Combine(_work, "ROLE-0.ini"));
            // EN falls back to the concept key because the heading only has a zh label.
            Assert.Equal(Section, role.ReadString("PRIMARYROLE", "EN", null));
            Assert.Equal("资产负债表", role.ReadString("PRIMARYROLE", "CN", null));
            // Each entry is the entity value, ';', the start and '-' the end; an instant fills the
            // start and leaves the end empty, so 2020-12-31 becomes "ACME;2020-12-31-".
            Assert.Equal("ACME;2020-12-31-|ACME;2019-12-31-", role.ReadString(Section, "CONTEXT", null));
            // EUR comes before USD even though USD was added to the unit list first.
            Assert.Equal("EUR;iso4217:EUR|USD;iso4217:USD", role.ReadString(Section, "UNIT", null));
            // A header row for the units and a header column for the periods; each block holds
            // the facts of its own unit and date.
            GridData cn = Grid(role, "FORMDATA_CN");
            // Cells are read as getCell(column, row): the USD block is column 4 and the EUR block
            // column 3; rows 3 and 4 hold the 2020 facts and row 7 the 2019 one.
            Assert.Equal("USD", cn.getCell(4, 1).CellData);
            Assert.Equal("Assets & holdings", Grid(role, "FORMDATA_EN").getCell(2, 3).CellData.Trim());
            Assert.Equal("800", cn.getCell(3, 3).CellData);
            // With Decimals 0, the value 1234567 is shown with thousands separators, and the
            // cell's Script holds the fact id.
            Assert.Equal("1,234,567", cn.getCell(4, 3).CellData);
            Assert.Equal("a1", cn.getCell(4, 3).Script);
            Assert.Equal("400", cn.getCell(4, 4).CellData);
            Assert.Equal("900", cn.getCell(4, 7).CellData);
            // There is no EUR fact for 2019, so that cell stays empty.
            Assert.True(string.IsNullOrEmpty(cn.getCell(3, 7).CellData));
            // The text fact has no unit and fills its cell in each unit block.
            Assert.Equal("ACME Ltd", cn.getCell(3, 2).CellData);
            Assert.Equal("ACME Ltd", cn.getCell(4, 2).CellData);
            // The footnote key gives row then column: a1 sits at column 4, row 3 and is written as
            // [3,4].
            Assert.Equal("[3,4]:Restated", role.ReadString(Section, "FOOTNOTE_CN", null));

            // The decimals are kept.
            var income = new IniFiles(Path.Combine(_work, "ROLE-1.ini"));
            // The income statement role keeps its section under the name "Revenue"; the value 25.5
            // with Decimals 2 stays 25.5 in column 2, row 1.
            Assert.Equal("25.5", GridData.base64ToGrid(File.ReadAllText(Path.Combine(_work, income.ReadString("Revenue", "FORMDATA_CN", null)))).getCell(2, 1).CellData);
        }

        [Fact]
        public void InitLeavesTheInstanceItsOwnSchemaRef()
        {
            Init();

            var doc = new XmlDocument();
            doc.Load(Path.Combine(_dir, "instance.xml"));
            // The href is compared with the plain relative file name, so any rewrite of the
            // schemaRef by init fails this test.
            Assert.Equal("test.xsd", doc.DocumentElement.GetElementsByTagName("link:schemaRef")[0].Attributes["xlink:href"].Value);
        }

        [Fact]
        public void InitTakesTheLatestEndOfPeriodsThatBeginTogether()
        {
            Init(firstQuarter: true);

            // The quarter and the year begin on the same day: the period runs to the year's end.
            var income = new IniFiles(Path.Combine(_work, "ROLE-1.ini"));
            // A single period string covers both facts, and cell (2,1) still holds the year's
            // 25.5, not the quarter's 7.5.
            Assert.Equal("ACME;2020-01-01-2020-12-31", income.ReadString("Revenue", "CONTEXT", null));
            Assert.Equal("25.5", GridData.base64ToGrid(File.ReadAllText(Path.Combine(_work, income.ReadString("Revenue", "FORMDATA_CN", null)))).getCell(2, 1).CellData);
        }

        [Fact]
        public void AFailedRunEndsWithExitCodeOne()
        {
            // The entry point runs in this process, so the exit code it sets stays on Environment.
            try
            {
                // Too few arguments for a refresh.
                Main("refresh", "ROLE-0", _work);
                Assert.Equal(1, Environment.ExitCode);
            }
            finally
            {
                // Environment.ExitCode is process-wide, so it is put back to 0 even when the
                // assertion fails, or later tests and the test host would see 1.
                Environment.ExitCode = 0;
            }
        }

        [Fact]
        public void RefreshKeepsTheChosenContextAndUnit()
        {
            Init();

            // One unit and both dates: the unit header row goes from both grids alike.
            Main("refresh", "ROLE-0", _work, Section, "ACME;2020-12-31-|ACME;2019-12-31-", "USD;iso4217:USD");
            var role = new IniFiles(Path.Combine(_work, "ROLE-0.ini"));
            // The full grid has 10 rows; dropping the unit header row leaves 9.
            Assert.Equal(9, Grid(role, "CURFORMDATA_CN").RowCount);
            Assert.Equal(9, Grid(role, "CURFORMDATA_EN").RowCount);
            // With the unit row and the EUR column gone, the 2019 USD value moves from column 4,
            // row 7 to column 3, row 6.
            Assert.Equal("900", Grid(role, "CURFORMDATA_EN").getCell(3, 6).CellData);

            // One date too: the period header column goes as well.
            Main("refresh", "ROLE-0", _work, Section, "ACME;2020-12-31-", "USD;iso4217:USD");
            role = new IniFiles(Path.Combine(_work, "ROLE-0.ini"));
            GridData cn = Grid(role, "CURFORMDATA_CN");
            GridData en = Grid(role, "CURFORMDATA_EN");
            Assert.Equal(3, cn.ColCount);
            Assert.Equal(3, en.ColCount);
            Assert.Equal(5, cn.RowCount);
            Assert.Equal(5, en.RowCount);
            // a1's value moves from column 4, row 3 to column 2, row 2, and the footnote key
            // follows as [2,2].
            Assert.Equal("1,234,567", en.getCell(2, 2).CellData);
            Assert.Equal("400", cn.getCell(2, 3).CellData);
            Assert.Equal("[2,2]:Restated", role.ReadString(Section, "CURFOOTNOTE_CN", null));
            // The full grid stays.
            Assert.Equal(10, Grid(role, "FORMDATA_CN").RowCount);
        }

        [Fact]
        public void InitKeepsAFootnoteHoldingAnAt()
        {
            Init("Restated, see ir@acme.com");

            var role = new IniFiles(Path.Combine(_work, "ROLE-0.ini"));
            // The whole footnote text, '@' included, has to follow the "[3,4]:" key.
            Assert.Equal("[3,4]:Restated, see ir@acme.com", role.ReadString(Section, "FOOTNOTE_CN", null));
        }
    }
}
