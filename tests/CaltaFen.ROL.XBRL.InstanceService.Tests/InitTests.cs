/*
 * Runs the instance service's entry point as a command line would, with an init or refresh verb,
 * on XBRL instance documents from the test data folder, and checks the INI files it writes. Init
 * copies an instance into a new temp folder and runs init with a taxonomy schema, using that
 * folder as output. The tests then read Sys_InstanceInfo.ini and ROLE-0.ini, whose grids are
 * stored as base64 text and decoded with GridData.base64ToGrid. Refresh runs on the same folder
 * with a role, a section, the chosen contexts and a unit, and writes the CUR grids and footnotes
 * next to the full ones, so each refresh test runs init first.
 */
using System;
using System.IO;
using System.Reflection;
using CaltaFen.JavaLib.text;
using com.miletra.grid;
using Xunit;

namespace CaltaFen.ROL.XBRL.InstanceService.Tests
{
    public class InitTests
    {
        /// <summary>
        /// The data folder is looked up under the test run's base directory.
        /// </summary>
        static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        /// <summary>
        /// The section that holds the role's grid entries; refresh is also given this name.
        /// </summary>
        const string Section = "Balance sheet";

        /// <summary>
        /// Passes args as the entry point's single string[] parameter; it is wrapped in an object[]
        /// so that Invoke does not spread it into separate arguments.
        /// </summary>
        static void Main(params string[] args)
        {
            Assembly.Load("CaltaFen.ROL.XBRL.InstanceService").EntryPoint.Invoke(null, new object[] { args });
        }

        /// <summary>
        /// Each call gets a folder of its own, so tests do not read each other's output; the
        /// instance is always copied as instance.xml, whatever its source name.
        /// </summary>
        static string Init(string file = "instance.xml", string taxonomy = "tax")
        {
            string work = Path.Combine(Path.GetTempPath(), "ins-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            string instance = Path.Combine(work, "instance.xml");
            File.Copy(Path.Combine(Data, file), instance);
            // init takes the instance, the taxonomy's cas.xsd, and then the output folder.
            Main("init", instance, Path.Combine(Data, taxonomy, "cas.xsd"), work);
            return work;
        }

        static GridData Grid(IniFiles ini, string key)
        {
            // Reads the base64 grid stored under key in Section and decodes it.
            return GridData.base64ToGrid(ini.ReadString(Section, key, null));
        }

        [Fact]
        public void InitWritesTheIniFilesOfAnInstance()
        {
            string work = Init();

            var info = new IniFiles(Path.Combine(work, "Sys_InstanceInfo.ini"));
            // The instance has one role, which is described under ROLE-0.
            Assert.Equal("1", info.ReadString("INFO", "ROLECOUNT", null));
            Assert.Equal("http://example.com/role/BalanceSheet", info.ReadString("ROLE-0", "ROLENAME", null));
            Assert.Equal("[100] Balance Sheet", info.ReadString("ROLE-0", "ROLETITLE_EN", null));
            Assert.Equal("footnote1:zh`含受限资金|@footnote1:f1|f1:footnote1", info.ReadString("FOOTNOTE", "DATASTR", null));
            Assert.True(File.Exists(Path.Combine(work, "insData.dat")));

            // One primary item, named by its label without the bracketed part.
            var role = new IniFiles(Path.Combine(work, "ROLE-0.ini"));
            Assert.Equal("资产负债表", role.ReadString("PRIMARYROLE", "CN", null));
            Assert.Equal("Balance sheet", role.ReadString("PRIMARYROLE", "EN", null));
            Assert.Equal("E001;2023-12-31-", role.ReadString(Section, "CONTEXT", null));
            Assert.Equal("CNY;iso4217:CNY", role.ReadString(Section, "UNIT", null));

            // Rows are the line items, columns the axis members; each fact sits in its cell with
            // its id, and the footnote of f1 points at that cell.
            GridData cn = Grid(role, "FORMDATA_CN");
            GridData en = Grid(role, "FORMDATA_EN");
            // getCell takes the column first: column 1 holds the line-item labels, row 1 the
            // member headers, and Cash under share capital sits at column 2, row 3.
            Assert.Equal("货币资金", cn.getCell(1, 3).CellData);
            Assert.Equal("Cash", en.getCell(1, 3).CellData);
            Assert.Equal("Share capital [member]", en.getCell(2, 1).CellData);
            Assert.Equal("Total [member]", en.getCell(3, 1).CellData);
            Assert.Equal("100", cn.getCell(2, 3).CellData);
            Assert.Equal("300", cn.getCell(3, 3).CellData);
            // Script holds the fact's id, and FOOTNOTE_CN points at the same cell as [3,3].
            Assert.Equal("f1", cn.getCell(3, 3).Script);
            Assert.Equal("70", cn.getCell(3, 4).CellData);
            // A member with no fact on a line leaves that cell empty.
            Assert.True(string.IsNullOrEmpty(cn.getCell(2, 4).CellData));
            Assert.Equal("[3,3]:含受限资金", role.ReadString(Section, "FOOTNOTE_CN", null));
            Assert.Equal("0;0;4;5;2;2", role.ReadString(Section, "GRIDINFO", null));
        }

        [Fact]
        public void APeriodReportedOnlyOnALaterPairOfMembersGetsItsContext()
        {
            // tax2 adds a second column axis (regions); 2022 has its one fact on share capital
            // and the south, the second region.
            var role = new IniFiles(Path.Combine(Init("two-axes.xml", "tax2"), "ROLE-0.ini"));
            // The 2022 context is found although its only fact lies on the later pair of members,
            // and it is listed after 2023.
            Assert.Equal("E001;2023-12-31-|E001;2022-12-31-", role.ReadString(Section, "CONTEXT", null));
        }

        [Fact]
        public void RefreshKeepsOnlyTheChosenContextsInTheCurrentGrid()
        {
            string work = Init();

            // refresh takes the role, the output folder, the section, the chosen contexts joined
            // by |, and then the unit.
            Main("refresh", "ROLE-0", work, Section, "E001;2023-12-31-", "CNY;iso4217:CNY");
            var role = new IniFiles(Path.Combine(work, "ROLE-0.ini"));
            // With the instance's only context chosen, the current grid keeps all 4 columns of the
            // full grid.
            Assert.Equal(4, Grid(role, "CURFORMDATA_CN").ColCount);

            // A context that is not in the grid leaves none of its columns.
            Main("refresh", "ROLE-0", work, Section, "E009;2020-01-01-", "CNY;iso4217:CNY");
            role = new IniFiles(Path.Combine(work, "ROLE-0.ini"));
            // An unknown context leaves 2 of the 4 columns in both languages and drops the current
            // footnote; refresh rewrites only the CUR entries, so the full grid keeps 4.
            Assert.Equal(2, Grid(role, "CURFORMDATA_CN").ColCount);
            Assert.Equal(2, Grid(role, "CURFORMDATA_EN").ColCount);
            Assert.True(string.IsNullOrEmpty(role.ReadString(Section, "CURFOOTNOTE_CN", null)));
            Assert.Equal(4, Grid(role, "FORMDATA_CN").ColCount);
        }

        [Fact]
        public void RefreshShowsAFootnoteInBothItsLanguages()
        {
            string file = Path.Combine(Path.GetTempPath(), "ins-" + Guid.NewGuid().ToString("N") + ".xml");
            // Adds an en-US footnote resource with the same label right after the existing one, so
            // footnote1 has text in both languages.
            File.WriteAllText(file, File.ReadAllText(Path.Combine(Data, "instance.xml")).Replace("含受限资金</link:footnote>",
                "含受限资金</link:footnote><link:footnote xlink:type=\"resource\" xlink:label=\"footnote1\" xlink:role=\"http://www.xbrl.org/2003/role/footnote\" xml:lang=\"en-US\">Restricted cash</link:footnote>"));
            string work = Init(file);

            // Refreshing first to an empty grid shows that the later refresh builds its footnotes
            // again rather than keeping the earlier ones.
            Main("refresh", "ROLE-0", work, Section, "E009;2020-01-01-", "CNY;iso4217:CNY");
            var role = new IniFiles(Path.Combine(work, "ROLE-0.ini"));
            Assert.Equal(2, Grid(role, "CURFORMDATA_CN").ColCount);
            Main("refresh", "ROLE-0", work, Section, "E001;2023-12-31-", "CNY;iso4217:CNY");
            role = new IniFiles(Path.Combine(work, "ROLE-0.ini"));
            Assert.Equal("[3,3]:含受限资金", role.ReadString(Section, "CURFOOTNOTE_CN", null));
            Assert.Equal("[3,3]:Restricted cash", role.ReadString(Section, "CURFOOTNOTE_EN", null));
        }

        [Fact]
        public void EachUnitAndPeriodGetsItsOwnBlockAndRefreshKeepsTheChosenUnit()
        {
            string work = Init("units-periods.xml");

            // Units are stacked in row blocks (3 rows, after the period header row), periods side
            // by side in column blocks (2 columns, after the unit header column).
            var role = new IniFiles(Path.Combine(work, "ROLE-0.ini"));
            // Both periods are listed, 2022 first.
            Assert.Equal("E001;2022-12-31-|E001;2023-12-31-", role.ReadString(Section, "CONTEXT", null));
            GridData grid = Grid(role, "FORMDATA_CN");
            // Before refresh, facts 1 and 2 sit in row 4 of the first unit block and facts 3 and 4
            // in row 7 of the second, in columns 4 and 6.
            Assert.Equal("1", grid.getCell(4, 4).CellData);
            Assert.Equal("2", grid.getCell(6, 4).CellData);
            Assert.Equal("3", grid.getCell(4, 7).CellData);
            Assert.Equal("4", grid.getCell(6, 7).CellData);

            // Both contexts with USD only: the USD block takes the first block's rows, so 3 and 4
            // move from row 7 to row 4, and with one block fewer the grid has 6 rows.
            Main("refresh", "ROLE-0", work, Section, "E001;2022-12-31-|E001;2023-12-31-", "USD;iso4217:USD");
            role = new IniFiles(Path.Combine(work, "ROLE-0.ini"));
            foreach (string key in new[] { "CURFORMDATA_CN", "CURFORMDATA_EN" })
            {
                grid = Grid(role, key);
                Assert.Equal(6, grid.RowCount);
                Assert.Equal("3", grid.getCell(4, 4).CellData);
                Assert.Equal("4", grid.getCell(6, 4).CellData);
            }
        }

        [Fact]
        public void EachUnitHeaderSpansTheRowsOfItsOwnBlock()
        {
            var role = new IniFiles(Path.Combine(Init("units-periods.xml"), "ROLE-0.ini"));

            // Unit blocks are rows 3 to 5 and 6 to 8; each label is merged over its own block.
            GridData grid = Grid(role, "FORMDATA_CN");
            // expandCell gives the merged range that holds a cell; the first unit label, at column
            // 1, row 3, reaches down to row 5.
            Assert.Equal(5, grid.expandCell(1, 3).bottom);
            Assert.Equal(6, grid.expandCell(1, 6).top);
            Assert.Equal(8, grid.expandCell(1, 6).bottom);
            // The second block's label is the USD unit, which is the block refresh keeps when USD
            // is chosen.
            Assert.Equal("iso4217:USD", grid.getCell(1, 6).CellData);
        }
    }
}
