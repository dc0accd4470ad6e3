/*
 * Tests the mapping component: the extension template generator, the mapping editor control with
 * its ini and zipped dat output, the check for repeated mappings, and the taxonomy mapping cache.
 * Each test copies the test taxonomy into a fresh temporary folder, can patch its schema or
 * linkbases first, and loads it as a DTS. GenerateTemplate hands a cache holding the core schema
 * address to the generator before Execute. OpenEditor shows the control on a form, calls Init,
 * sets ElmTree and then loads form A01 from the in-test report host. The editor tests save, then
 * open a second editor on the same ini to check that the mappings load back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using AxJQGridViewControl;
using CaltaFen.XBRL.Core.Common;
using CaltaFen.XBRL.MappingOcx;
using CaltaFen.XBRL.TaxonomyService;
using com.miletra.grid;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace CaltaFen.XBRL.MappingOcx.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and calls Dispose after it, so the temporary folder
    /// lives for one test only.
    /// </summary>
    public class MappingTests : IDisposable
    {
        private readonly string _dir;

        public MappingTests()
        {
            // Config.AppPath is static and is set before any DTS is loaded in this test.
            Config.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            // A dot in the folder name: the .dat still goes beside the ini.
            _dir = Path.Combine(Path.GetTempPath(), "map." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            // Only the top-level files of TestData are copied; tests then patch these copies,
            // never the originals.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData")))
            {
                File.Copy(file, Path.Combine(_dir, Path.GetFileName(file)));
            }
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private DTS LoadDts()
        {
            return DTS.Load(Path.Combine(_dir, "test.xsd"), new Config());
        }

        private static XmlNamespaceManager Ns(XmlDocument doc)
        {
            // XPath matches namespaces by URI, so these prefixes work even where a document binds
            // the same URIs to other prefixes.
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("xsd", "http://www.w3.org/2001/XMLSchema");
            ns.AddNamespace("link", "http://www.xbrl.org/2003/linkbase");
            ns.AddNamespace("xlink", "http://www.w3.org/1999/xlink");
            return ns;
        }

        /// <summary>
        /// Generates the extension of the test taxonomy into outDir.
        /// </summary>
        private XbrlTemplateGenertater GenerateTemplate(string outDir)
        {
            DTS dts = LoadDts();
            TaxMapCache cache = new TaxMapCache(dts);
            // The generated schema imports this namespace from this address, and its locators
            // point at that address instead of the local test.xsd.
            cache.SetCoreXsd("http://www.example.com/test", "test", "http://www.example.com/test.xsd");
            XbrlTemplateGenertater generater = new XbrlTemplateGenertater();
            // FileName gives the output names (ext.xsd, ext_pre.xml and so on), and NameSpace
            // becomes the target namespace and the start of each new role URI.
            generater.Setting = new XbrlTemplateSetting { FileName = "ext", NameSpace = "http://www.example.com/ext" };
            generater.TaxCache = cache;
            generater.Execute(dts, outDir);
            // The generator is returned so a caller can zip what Execute wrote.
            return generater;
        }

        [Fact]
        public void TemplateGeneratorWritesExtensionSchemaAndLinkbases()
        {
            // The schema declares its own prefix second, and a zh label shares the name of an en one.
            string xsdFile = Path.Combine(_dir, "test.xsd");
            // Removing the test prefix declaration and adding it back right after the xsd one
            // moves it to second place among the root's declarations; the import of the test
            // namespace must still come out below.
            File.WriteAllText(xsdFile, File.ReadAllText(xsdFile).Replace(" xmlns:test=\"http://www.example.com/test\"", "")
                .Replace("xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:test=\"http://www.example.com/test\""));
            string labFile = Path.Combine(_dir, "test_lab.xml");
            // Inserts a zh label carrying the same xlink:label as the existing en label for
            // Assets, just before it.
            File.WriteAllText(labFile, File.ReadAllText(labFile).Replace("<link:label xlink:type=\"resource\" xlink:label=\"label_Assets\"",
                "<link:label xlink:type=\"resource\" xlink:label=\"label_Assets\" xml:lang=\"zh\">资产</link:label><link:label xlink:type=\"resource\" xlink:label=\"label_Assets\""));
            string outDir = Path.Combine(_dir, "out");

            XbrlTemplateGenertater generater = GenerateTemplate(outDir);

            XmlDocument xsd = new XmlDocument();
            xsd.Load(Path.Combine(outDir, "ext.xsd"));
            XmlNamespaceManager ns = Ns(xsd);
            Assert.Equal("http://www.example.com/ext", xsd.DocumentElement.GetAttribute("targetNamespace"));
            Assert.NotNull(xsd.SelectSingleNode("//xsd:import[@namespace='http://www.example.com/test' and @schemaLocation='http://www.example.com/test.xsd']", ns));
            // Assert.Equal on sequences checks the order too: pre, cal, def, then the two label
            // files.
            Assert.Equal(new[] { "ext_pre.xml", "ext_cal.xml", "ext_def.xml", "ext_lab_cn.xml", "ext_lab_en.xml" },
                xsd.SelectNodes("//link:linkbaseRef/@xlink:href", ns).Cast<XmlNode>().Select(t => t.Value));
            // Each role is declared again under the extension namespace, with the id the linkbases' roleRefs point at.
            Assert.Equal(new[] { "RT_anceSheet", "RT_omeStatement" }, xsd.SelectNodes("//link:roleType/@id", ns).Cast<XmlNode>().Select(t => t.Value));

            // The locators point into the core schema at its mapped address, under the new roles.
            XmlDocument pre = new XmlDocument();
            pre.Load(Path.Combine(outDir, "ext_pre.xml"));
            ns = Ns(pre);
            XmlNodeList links = pre.SelectNodes("//link:presentationLink", ns);
            Assert.Equal(3, links.Count);
            Assert.Equal("http://www.example.com/ext/role/cas/sasac/anceSheet/anceSheet", ((XmlElement)links[0]).GetAttribute("role", "http://www.w3.org/1999/xlink"));
            // Assert.Contains looks for this href among all locator hrefs, whatever their order.
            Assert.Contains("http://www.example.com/test.xsd#test_NonCurrentAssets",
                pre.SelectNodes("//link:loc/@xlink:href", ns).Cast<XmlNode>().Select(t => t.Value));
            Assert.Equal(4, pre.SelectNodes("//link:presentationArc", ns).Count);

            // Labels go to the file of their language; the text keeps its '&'.
            XmlDocument en = new XmlDocument();
            en.Load(Path.Combine(outDir, "ext_lab_en.xml"));
            // InnerText decodes entities, so "Assets & holdings" shows the '&' was escaped once;
            // escaping it twice would read "&amp;" here. The zh label is not in this file.
            Assert.Equal(new[] { "Assets & holdings", "Revenue" }, en.SelectNodes("//link:label", Ns(en)).Cast<XmlNode>().Select(t => t.InnerText));
            XmlDocument cn = new XmlDocument();
            cn.Load(Path.Combine(outDir, "ext_lab_cn.xml"));
            Assert.Equal(new[] { "资产" }, cn.SelectNodes("//link:label", Ns(cn)).Cast<XmlNode>().Select(t => t.InnerText));

            // The zip holds the folder and unpacks to the same files.
            string zip = Path.Combine(_dir, "ext.zip");
            // Only the sorted file names of the two folders are compared below, not their
            // contents.
            generater.SaveToZip(zip);
            string back = Path.Combine(_dir, "back");
            XbrlTemplateGenertater.LoadFromZip(zip, back);
            Assert.Equal(Directory.GetFiles(outDir).Select(Path.GetFileName).OrderBy(t => t),
                Directory.GetFiles(back).Select(Path.GetFileName).OrderBy(t => t));
        }

        [Fact]
        public void TemplateGeneratorKeepsTheStandardLinkRole()
        {
            // A second calculation link and one presentation link use the standard link role, which no roleType declares.
            string calFile = Path.Combine(_dir, "test_cal.xml");
            // Appends a calculation link on the standard role with one summation arc from Revenue
            // to Assets.
            File.WriteAllText(calFile, File.ReadAllText(calFile).Replace("</link:linkbase>",
                "<link:calculationLink xlink:type=\"extended\" xlink:role=\"http://www.xbrl.org/2003/role/link\">" +
                "<link:loc xlink:type=\"locator\" xlink:href=\"test.xsd#test_Revenue\" xlink:label=\"Revenue\" />" +
                "<link:loc xlink:type=\"locator\" xlink:href=\"test.xsd#test_Assets\" xlink:label=\"Assets\" />" +
                "<link:calculationArc xlink:type=\"arc\" xlink:arcrole=\"http://www.xbrl.org/2003/arcrole/summation-item\" xlink:from=\"Revenue\" xlink:to=\"Assets\" order=\"1\" weight=\"1\" />" +
                "</link:calculationLink></link:linkbase>"));
            string preFile = Path.Combine(_dir, "test_pre2.xml");
            // Switches the income statement presentation link in test_pre2.xml to the standard
            // link role.
            File.WriteAllText(preFile, File.ReadAllText(preFile).Replace("xlink:role=\"http://www.example.com/role/IncomeStatement\"", "xlink:role=\"http://www.xbrl.org/2003/role/link\""));
            string outDir = Path.Combine(_dir, "out");

            GenerateTemplate(outDir);

            XmlDocument cal = new XmlDocument();
            cal.Load(Path.Combine(outDir, "ext_cal.xml"));
            XmlNamespaceManager ns = Ns(cal);
            Assert.Equal(new[] { "http://www.example.com/ext/role/cas/sasac/anceSheet/anceSheet", "http://www.xbrl.org/2003/role/link" },
                cal.SelectNodes("//link:calculationLink/@xlink:role", ns).Cast<XmlNode>().Select(t => t.Value));
            // Only the extension role gets a roleRef; the standard link role keeps its URI and
            // needs none.
            Assert.Equal(new[] { "http://www.example.com/ext/role/cas/sasac/anceSheet/anceSheet" }, cal.SelectNodes("//link:roleRef/@roleURI", ns).Cast<XmlNode>().Select(t => t.Value));
            // Three arcs in all, counting the one added above.
            Assert.Equal(3, cal.SelectNodes("//link:calculationArc", ns).Count);
            XmlDocument pre = new XmlDocument();
            pre.Load(Path.Combine(outDir, "ext_pre.xml"));
            Assert.Contains("http://www.xbrl.org/2003/role/link", pre.SelectNodes("//link:presentationLink/@xlink:role", Ns(pre)).Cast<XmlNode>().Select(t => t.Value));
        }

        [Fact]
        public void TemplateGeneratorKeepsAnOpenHypercubeOpen()
        {
            // A definition link whose all arc leaves its hypercube open.
            string xsdFile = Path.Combine(_dir, "test.xsd");
            // Adds a linkbaseRef for a new definition linkbase to the schema's appinfo, so the DTS
            // loads test_def.xml.
            File.WriteAllText(xsdFile, File.ReadAllText(xsdFile).Replace("</xsd:appinfo>",
                "<link:linkbaseRef xlink:type=\"simple\" xlink:href=\"test_def.xml\" xlink:role=\"http://www.xbrl.org/2003/role/definitionLinkbaseRef\" xlink:arcrole=\"http://www.w3.org/1999/xlink/properties/linkbase\" /></xsd:appinfo>"));
            File.WriteAllText(Path.Combine(_dir, "test_def.xml"),
                "<link:linkbase xmlns:link=\"http://www.xbrl.org/2003/linkbase\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" xmlns:xbrldt=\"http://xbrl.org/2005/xbrldt\">" +
                "<link:definitionLink xlink:type=\"extended\" xlink:role=\"http://www.xbrl.org/2003/role/link\">" +
                "<link:loc xlink:type=\"locator\" xlink:href=\"test.xsd#test_Assets\" xlink:label=\"Assets\" />" +
                "<link:loc xlink:type=\"locator\" xlink:href=\"test.xsd#test_BalanceSheetAbstract\" xlink:label=\"Table\" />" +
                "<link:definitionArc xlink:type=\"arc\" xlink:arcrole=\"http://xbrl.org/int/dim/arcrole/all\" xlink:from=\"Assets\" xlink:to=\"Table\" order=\"1\" xbrldt:contextElement=\"scenario\" xbrldt:closed=\"false\" />" +
                "</link:definitionLink></link:linkbase>");
            string outDir = Path.Combine(_dir, "out");

            GenerateTemplate(outDir);

            XmlDocument def = new XmlDocument();
            def.Load(Path.Combine(outDir, "ext_def.xml"));
            // GetAttribute with the xbrldt namespace URI reads the closed attribute whatever
            // prefix the generator gave it.
            Assert.Equal("false", ((XmlElement)def.SelectSingleNode("//link:definitionArc", Ns(def))).GetAttribute("closed", "http://xbrl.org/2005/xbrldt"));
        }

        /// <summary>
        /// The report program: one form whose layout has a caption row and two indicator cells.
        /// </summary>
        private class ReportHost : IDelMap
        {
            /// <summary>
            /// Each form entry is one string of four backtick-separated fields, the first being the
            /// code A01 and the second the title.
            /// </summary>
            public string[] DelGetFormList()
            {
                return new[] { "A01`Balance`Monthly`X 行列固定报表" };
            }

            public string DelGetFormData(string formCode)
            {
                // Only A01 has a layout.
                if (formCode != "A01")
                {
                    return null;
                }
                // Three columns and four rows, matching the ColCount and RowCount the editor test
                // checks; row 1 holds the two caption texts.
                GridData grid = new GridData(3, 4);
                grid.setCellData(1, 1, "资产");
                grid.setCellData(2, 1, "流动资产");
                return GridData.gridToBase64(grid);
            }

            public string DelGetZBText(string formCode, int col, int row)
            {
                // Only row 2 has indicator names, so cells (1,2) and (2,2) become ZB01 and ZB02,
                // and a cell on any other row gets null and takes no mapping.
                return row == 2 ? "ZB0" + col : null;
            }
        }

        private static List<TreeViewItemWrapper> ElmTree(DTS dts)
        {
            // Gives one root per root locator of each presentation link; Node then follows each
            // arc's target down, so a concept reached along several paths appears once per path.
            List<TreeViewItemWrapper> roots = new List<TreeViewItemWrapper>();
            foreach (PresentationLink link in dts.PresentationLinkList)
            {
                foreach (Loc loc in link.GetRootLoc())
                {
                    roots.Add(Node(loc));
                }
            }
            return roots;
        }

        private static TreeViewItemWrapper Node(Loc loc)
        {
            TreeViewItemWrapper item = TreeViewItemWrapper.FromLoc(loc);
            foreach (Arc arc in loc.GetArc())
            {
                item.Add(Node(arc.GetLoc()));
            }
            return item;
        }

        /// <summary>
        /// The tree is filled before the control is added, and the form is shown before Init;
        /// ElmTree is set after Init and before form A01 is loaded.
        /// </summary>
        private static MapSetCtrl OpenEditor(Form host, DTS dts, string ini, TaxMapCache cache)
        {
            MapSetCtrl ctrl = new MapSetCtrl();
            XBRLElmListCtrl tree = new XBRLElmListCtrl();
            tree.Init(ElmTree(dts));
            host.Controls.Add(ctrl);
            host.Show();
            ctrl.Init(dts, ini, new ReportHost(), new XbrlTemplateSetting(), cache);
            ctrl.ElmTree = tree;
            ctrl.LoadForm(new FormWrapper { Code = "A01", Title = "Balance", Type = FormType.ft_Fix });
            return ctrl;
        }

        private static string EditCell(AxJQGridView grid, int col, int row, string text)
        {
            // Makes the cell current and turns on editing, then looks for the single TextBox the
            // grid adds as its editor.
            grid.SetCurrent(col, row);
            grid.Editing = true;
            TextBox box = grid.Controls.OfType<TextBox>().SingleOrDefault();
            if (box == null)
            {
                // No editor means the cell cannot be edited, which the tests read as "takes no
                // mapping".
                return null;
            }
            string old = box.Text;
            if (text != null)
            {
                box.Text = text;
            }
            // Turning editing off again takes the typed text into the cell. Passing null for text
            // only reads the cell and returns its old text.
            grid.Editing = false;
            return old;
        }

        [Fact]
        public void MapSetCtrlSavesIniAndDatThatLoadBack()
        {
            DTS dts = LoadDts();
            string ini = Path.Combine(_dir, "map.ini");
            using (Form host = new Form())
            {
                TaxMapCache cache = new TaxMapCache(dts);
                // The cache is filled from the same ini path the editor later saves to.
                cache.LoadSysInfoFromIni(dts, ini);
                MapSetCtrl ctrl = OpenEditor(host, dts, ini, cache);
                AxJQGridView grid = ctrl.Controls.OfType<AxJQGridView>().Single();

                // The layout the report program gave is on the grid.
                Assert.Equal(3, grid.ColCount);
                Assert.Equal(4, grid.RowCount);
                Assert.Equal("流动资产", grid.GridData.GetCell(2, 1).CellData);
                // Only the indicator cells take a mapping.
                Assert.Null(EditCell(grid, 1, 1, "[test:Assets]"));
                EditCell(grid, 1, 2, "[test:Assets,P_-1,D_2,U_CNY]");
                // An element the taxonomy lacks leaves the cell unmapped.
                EditCell(grid, 2, 2, "[test:Missing]");

                // Save writes map.ini and map.dat in the same folder, even though the folder name
                // holds a dot.
                ctrl.Save();
            }

            string dat = Path.Combine(_dir, "map.dat");
            using (ZipFile zip = new ZipFile(dat))
            {
                // The dat is a zip of the generated template, with files under the SYSTMPNAME
                // name.
                Assert.NotNull(zip.GetEntry("SYSTMPNAME.xsd"));
                Assert.NotNull(zip.GetEntry("SYSTMPNAME_pre.xml"));
            }

            using (Form host = new Form())
            {
                TaxMapCache cache = new TaxMapCache(dts);
                cache.LoadSysInfoFromIni(dts, ini);
                // A cache rebuilt from the saved ini alone holds the CNY unit taken from the U_CNY
                // part of the mapping.
                Assert.Equal("CNY;M`iso4217:CNY;", cache.Units["CNY"].ToStr());
                Assert.Equal(2, cache.ElmInfoDic["test:Assets"].PeriodType);
                Assert.Equal(1, cache.ElmInfoDic["test:Revenue"].PeriodType);
                Assert.Equal(new[] { "test", "http://www.example.com/test" }, cache.NameSpaceList.Where(t => t.Key == "test").Select(t => new[] { t.Key, t.Value }).Single());

                MapSetCtrl ctrl = OpenEditor(host, dts, ini, cache);
                AxJQGridView grid = ctrl.Controls.OfType<AxJQGridView>().Single();
                // Passing null reads the cell without changing it, so the saved mapping comes back
                // exactly as typed.
                Assert.Equal("[test:Assets,P_-1,D_2,U_CNY]", EditCell(grid, 1, 2, null));
                // The ?? accepts either no editor or empty text for the cell whose element was
                // missing.
                Assert.Equal("", EditCell(grid, 2, 2, null) ?? "");
            }
        }

        [Fact]
        public void FormWithoutLayoutKeepsItsOwnMappingsWhenSaved()
        {
            DTS dts = LoadDts();
            string ini = Path.Combine(_dir, "map.ini");
            // A02 has mapping ZB09 in the ini but no layout, since the report host returns null
            // for every form but A01.
            File.WriteAllText(ini, "[A02]\nZB09=A02@[test:Revenue]\n");
            using (Form host = new Form())
            {
                TaxMapCache cache = new TaxMapCache(dts);
                cache.LoadSysInfoFromIni(dts, ini);
                MapSetCtrl ctrl = OpenEditor(host, dts, ini, cache);
                EditCell(ctrl.Controls.OfType<AxJQGridView>().Single(), 1, 2, "[test:Assets]");
                // A02 has no layout: its load fails with a message, which is closed.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                    if (box == null) return;
                    timer.Stop();
                    box.Close();
                };
                timer.Start();
                ctrl.LoadForm(new FormWrapper { Code = "A02", Title = "Income", Type = FormType.ft_Fix });

                ctrl.Save();
            }

            using (IniFileReader reader = new IniFileReader(ini))
            {
                // Saving leaves A02's entry as it was, even though that form never loaded.
                Assert.Equal(new[] { "ZB09=A02@[test:Revenue]" }, reader.ReadSection("A02").Select(t => t.Key + "=" + t.Value));
                // Each value is the form code, '@', then the mapping typed into the cell.
                Assert.Equal(new[] { "ZB01=A01@[test:Assets]" }, reader.ReadSection("A01").Where(t => t.Key == "ZB01").Select(t => t.Key + "=" + t.Value));
            }
        }

        [Fact]
        public void RepeatCheckFindsCellsSharingAMappingAcrossForms()
        {
            string ini = Path.Combine(_dir, "repeat.ini");
            // Values are the form code, '@', then the mapping; ZB5 has nothing after the '@'.
            File.WriteAllText(ini,
                "[A01]\nZB1=A01@[test:Assets,ax-m1,P_0]\nZB2=A01@[test:Revenue]\n" +
                "[A02]\nZB3=A02@[test:Assets,P_0]\nZB4=A02@[test:Revenue,ax-m2]\nZB5=A02@\n");
            ListViewItemWrapper[] forms =
            {
                new ListViewItemWrapper { Key = "A01", SubItems = new[] { "a", "", "" } },
                new ListViewItemWrapper { Key = "A02", SubItems = new[] { "b", "", "" } },
            };

            // ax-m1 is a default member, so ZB1 maps the same fact as ZB3; ZB4's member differs.
            using (CheckRepeatMapForm frm = new CheckRepeatMapForm(forms, new HashSet<string> { "ax-m1" }, ini))
            {
                ListView list = frm.Controls.OfType<ListView>().Single();
                // Each row reads mapping, form, cell. ZB1 appears with ax-m1 taken out and pairs
                // with ZB3; ZB2 and ZB4 are not listed, and neither is the empty ZB5.
                Assert.Equal(new[] { "[test:Assets,P_0] A01 ZB1", "[test:Assets,P_0] A02 ZB3" },
                    list.Items.Cast<ListViewItem>().Select(t => string.Join(" ", t.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
            }
        }

        [Fact]
        public void SaveDropsDefaultMembersTheTaxonomyNoLongerHas()
        {
            DTS dts = LoadDts();
            string ini = Path.Combine(_dir, "map.ini");
            // Saved with an earlier taxonomy, which had a default member; this one has none.
            File.WriteAllText(ini, "[SYS_DEFMEMBER]\n0=ax-m1\n");
            TaxMapCache cache = new TaxMapCache(dts);
            cache.LoadSysInfoFromIni(dts, ini);
            // Saving to the same ini and loading it into a fresh cache shows what Save kept.
            cache.Save(dts, ini);

            TaxMapCache reloaded = new TaxMapCache(dts);
            reloaded.LoadSysInfoFromIni(dts, ini);
            Assert.Empty(reloaded.DefMembers);
        }
    }
}
