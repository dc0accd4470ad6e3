/*
 * Tests loading, editing, saving and creating XBRL taxonomies (DTS) against a small fixture made
 * of test.xsd and its linkbases. The constructor points Config.AppPath at the test output folder
 * and copies every TestData file into a fresh temp folder, which Dispose deletes, so a test may
 * rewrite fixture files before loading them. AssertTestTaxonomy holds the expected shape of the
 * fixture and is run both on a first load and after a SaveAs round trip, so a change to TestData
 * must be matched there. The remaining tests patch schema text in place to cover circular imports,
 * an import without a location and a missing linkbase.
 */
using System;
using System.IO;
using System.Linq;
using CaltaFen.XBRL.TaxonomyService;
using Xunit;

namespace CaltaFen.XBRL.TaxonomyService.Tests
{
    public class DTSTests : IDisposable
    {
        /// <summary>
        /// Working copy of TestData for one test; xUnit builds a new class instance per test, so
        /// tests never share it.
        /// </summary>
        private readonly string _dir;

        public DTSTests()
        {
            // Templates and the standard schemas are read from AppPath/Resource, copied there by the build.
            Config.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            // The "N" format gives 32 hex digits without dashes, so repeated or parallel runs get
            // distinct folders.
            _dir = Path.Combine(Path.GetTempPath(), "dts_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData")))
            {
                File.Copy(file, Path.Combine(_dir, Path.GetFileName(file)));
            }
        }

        public void Dispose()
        {
            // Recursive, so the "saved" and "new" subfolders that some tests create go too.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Uses a default Config, under which links of one role stay separate; the merge test
        /// builds its own Config with IsMergerLink.
        /// </summary>
        private DTS Load(string dir)
        {
            return DTS.Load(Path.Combine(dir, "test.xsd"), new Config());
        }

        private static void AssertTestTaxonomy(DTS dts)
        {
            Element assets = dts.ElementList.GetElementByKey("test:Assets");
            Assert.NotNull(assets);
            Assert.Equal(PeriodTypeEnum.instant, assets.PeriodType);
            Assert.Equal(BalanceEnum.debit, assets.Balance);
            Assert.False(assets.Abstract);
            Assert.True(assets.IsNumericItemDecl());
            Assert.Same(assets, dts.ElementList.GetElementByUri("test.xsd#test_Assets"));
            // Counts only elements whose file is the entry schema, leaving out those from imported
            // standard schemas; AssertTestTaxonomy and the save test both rely on this count.
            Assert.Equal(5, dts.ElementList.Count(t => t.XBRLFile == dts.FileManager.PointFile));

            // Also filtered to the entry schema, and sorted so declaration order does not matter.
            Assert.Equal(new[] { "http://www.example.com/role/BalanceSheet", "http://www.example.com/role/IncomeStatement" },
                dts.RoleTypeList.Where(t => t.XBRLFile == dts.FileManager.PointFile).Select(t => t.RoleURI).OrderBy(t => t));
            RoleType balanceSheet = dts.RoleTypeList.Single(t => t.ID == "BalanceSheet");
            Assert.Equal("Balance sheet", balanceSheet.Definition);
            Assert.True(balanceSheet.UsedOnList.Exists("link:calculationLink"));

            // Without merging, each file's link for a role stays apart.
            Assert.Equal(3, dts.PresentationLinkList.Count);
            // Three links in all: one for the balance-sheet role and two for the income-statement
            // role, one from test_pre.xml and one from test_pre2.xml, as the merge test shows.
            PresentationLink pre = dts.PresentationLinkList.Single(t => t.Role == balanceSheet.RoleURI);
            Assert.Equal("Balance sheet", pre.RoleText);
            // The root is the locator with no incoming arc; the tree here is BalanceSheetAbstract,
            // then Assets, then its two children.
            Loc root = pre.GetRootLoc().Single();
            Assert.Equal("BalanceSheetAbstract", root.Element.Name);
            Loc assetsLoc = root.GetArc().Single().GetLoc();
            Assert.Same(assets, assetsLoc.Element);
            // Sorting by the order attribute fixes the indexes, so children[1] is
            // NonCurrentAssets, the arc carrying the terse preferred label.
            var children = assetsLoc.GetArc().Cast<PresentationArc>().OrderBy(t => t.Order).ToList();
            Assert.Equal(new[] { "CurrentAssets", "NonCurrentAssets" }, children.Select(t => t.GetLoc().Element.Name));
            Assert.Equal("http://www.xbrl.org/2003/role/terseLabel", children[1].PreferredLabel);
            Assert.Same(assetsLoc, children[0].GetParentLoc());

            CalculationLink cal = dts.CalculationLinkList.Single();
            // Weights in arc order: the first child adds to the total and the second subtracts.
            Assert.Equal(new[] { 1m, -1m }, cal.ArcList.OrderBy(t => t.Order).Select(t => t.Weight));

            Assert.Equal("Assets & holdings", assets.LabelText);
            Assert.Equal("Revenue", dts.ElementList.GetElementByKey("test:Revenue").LabelText);
            // Without a label the key is shown.
            Assert.Equal("test:CurrentAssets", dts.ElementList.GetElementByKey("test:CurrentAssets").LabelText);
        }

        [Fact]
        public void LoadReadsElementsRolesArcsAndLabels()
        {
            AssertTestTaxonomy(Load(_dir));
        }

        [Fact]
        public void SaveAsWritesTheTaxonomyAndItsAdditionsBack()
        {
            DTS dts = Load(_dir);
            // Built in memory with the loaded DTS, so after the save its key reads test:Cash under
            // the schema's own prefix.
            Element cash = new Element(dts, "Cash")
            {
                Id = "test_Cash",
                Type = "xbrli:monetaryItemType",
                SubstitutionGroupInternal = "xbrli:item",
                PeriodType = PeriodTypeEnum.Instant,
                Balance = BalanceEnum.debit,
                Abstract = false,
            };
            dts.ElementList.Add(cash);
            // UpdateDict follows Add here and in the other tests that add elements, before
            // anything looks the new element up or points a locator at it.
            dts.ElementList.UpdateDict();

            // The single label link of the fixture gets a locator, a label resource and an arc
            // joining them, the three parts a label needs.
            LabelLink labelLink = dts.LabelLinkList.Single();
            Loc loc = TaxFactory.NewLoc(labelLink, cash);
            labelLink.LocList.Add(loc);
            Label label = TaxFactory.NewLabel(labelLink.GetFile(), labelLink, cash);
            label.Lang = "en";
            // The angle brackets check that the text is escaped on save and read back unchanged.
            label.Text = "Cash <on hand>";
            labelLink.ResourceList.Add(label);
            labelLink.ArcList.Add(new LabelArc(labelLink, loc, label));
            labelLink.UpdateDict();
            // Marks the label linkbase file as edited alongside the new arc.
            labelLink.GetFile().IsEdit = true;

            string saveDir = Path.Combine(_dir, "saved");
            // Saving to a new folder and reloading from there shows that every file the DTS needs
            // was written.
            dts.FileManager.SaveAs(saveDir);

            DTS reloaded = Load(saveDir);
            Element reloadedCash = reloaded.ElementList.GetElementByKey("test:Cash");
            Assert.NotNull(reloadedCash);
            Assert.Equal(PeriodTypeEnum.instant, reloadedCash.PeriodType);
            // Checks the raw schema text as well, where the period type must appear in lowercase.
            Assert.Contains("xbrli:periodType=\"instant\"", File.ReadAllText(Path.Combine(saveDir, "test.xsd")));
            Assert.Equal("Cash <on hand>", reloadedCash.LabelText);
            // The taxonomy otherwise reads back as it was, with one more element.
            Assert.Equal(6, reloaded.ElementList.Count(t => t.XBRLFile == reloaded.FileManager.PointFile));
            // With Cash removed, the shared check and its count of five own elements apply
            // unchanged to the reloaded taxonomy.
            reloaded.ElementList.Remove(reloadedCash);
            AssertTestTaxonomy(reloaded);
        }

        [Fact]
        public void MergedLinksOfOneRoleAreSavedBackToTheirOwnFiles()
        {
            const string income = "http://www.example.com/role/IncomeStatement";
            // With IsMergerLink the two income-statement links from the two presentation files
            // become one link.
            DTS dts = DTS.Load(Path.Combine(_dir, "test.xsd"), new Config { IsMergerLink = true });
            PresentationLink merged = dts.PresentationLinkList.Single(t => t.Role == income);
            Assert.Equal(new[] { "test_pre.xml", "test_pre2.xml" }, merged.GetFiles().Select(t => t.FileName).OrderBy(t => t));
            // In the merged tree Revenue is the root and Assets its only child.
            Loc revenue = merged.GetRootLoc().Single();
            Assert.Equal("Assets", revenue.GetArc().Single().GetLoc().Element.Name);

            string saveDir = Path.Combine(_dir, "saved");
            dts.FileManager.SaveAs(saveDir);

            DTS reloaded = Load(saveDir);
            var links = reloaded.PresentationLinkList.Where(t => t.Role == income).ToList();
            // After the save each file keeps only its own part: test_pre2.xml holds the one arc,
            // and test_pre.xml a lone Revenue locator with no arcs.
            Assert.Equal(1, links.Single(t => t.GetFile().FileName == "test_pre2.xml").ArcList.Count);
            PresentationLink first = links.Single(t => t.GetFile().FileName == "test_pre.xml");
            Assert.Empty(first.ArcList);
            Assert.Equal("Revenue", first.LocList.Single().Element.Name);
        }

        [Fact]
        public void CreateMakesANewTaxonomyFromTheTemplates()
        {
            string newDir = Path.Combine(_dir, "new");
            Directory.CreateDirectory(newDir);
            // Creates mine.xsd in an empty folder from the templates under AppPath.
            DTS dts = DTS.Create(newDir, "mine.xsd", new Config());
            dts.FileManager.PointFile.SetTargetNamespace("http://www.example.com/mine");
            // Replaces the template's "tax" prefix, so new elements get keys such as mine:Total.
            dts.FileManager.PointFile.ChangePrefixAndNamespace("tax", "mine", "http://www.example.com/mine");

            Element total = new Element(dts, "Total") { Id = "mine_Total", Type = "xbrli:monetaryItemType", SubstitutionGroupInternal = "xbrli:item", PeriodType = PeriodTypeEnum.duration };
            Element part = new Element(dts, "Part") { Id = "mine_Part", Type = "xbrli:monetaryItemType", SubstitutionGroupInternal = "xbrli:item", PeriodType = PeriodTypeEnum.duration };
            dts.ElementList.Add(total);
            dts.ElementList.Add(part);
            dts.ElementList.UpdateDict();

            // The role is declared usable on presentation links only.
            var role = new RoleType(dts, "http://www.example.com/role/Mine") { Definition = "Mine", UsedOnList = new UsedOnList { UsedOn.PresentationLink } };
            dts.RoleTypeList.Add(role);

            // Creates mine_pre.xml; the reload and the roleRef check show that the link added next
            // is written into it.
            dts.FileManager.CreateLink("mine_pre.xml", FileType.Presentation);
            var link = new PresentationLink(dts, role.RoleURI);
            dts.PresentationLinkList.Add(link);
            Loc totalLoc = TaxFactory.NewLoc(link, total);
            link.LocList.Add(totalLoc);
            Loc partLoc = TaxFactory.NewLoc(link, part);
            link.LocList.Add(partLoc);
            // One arc from Total to Part, making Total the only root.
            link.ArcList.Add(TaxFactory.NewPreArc(link, totalLoc, partLoc));
            link.UpdateDict();
            // Save, not SaveAs, writes into the folder the taxonomy was created in.
            dts.FileManager.Save();

            DTS reloaded = DTS.Load(Path.Combine(newDir, "mine.xsd"), new Config());
            Assert.NotNull(reloaded.ElementList.GetElementByKey("mine:Total"));
            Assert.Equal("Mine", reloaded.RoleTypeList.Single(t => t.RoleURI == role.RoleURI).Definition);
            PresentationLink reloadedLink = reloaded.PresentationLinkList.Single();
            Assert.Equal(role.RoleURI, reloadedLink.Role);
            Loc root = reloadedLink.GetRootLoc().Single();
            Assert.Equal("Total", root.Element.Name);
            Assert.Equal("Part", root.GetArc().Single().GetLoc().Element.Name);
            // The link file refers to the new role through a roleRef.
            Assert.Contains("roleRef", File.ReadAllText(Path.Combine(newDir, "mine_pre.xml")));
        }

        [Fact]
        public void AddingAnElementWithATakenNameFails()
        {
            DTS dts = Load(_dir);
            // Same name as an existing element but a new id: Add throws on the name alone.
            Element copy = new Element(dts, "Assets") { Id = "test_Assets2" };
            Assert.Throws<TaxonomyServiceException>(() => dts.ElementList.Add(copy));
        }

        [Fact]
        public void ANumericItemStaysNumericAfterTheItemCheck()
        {
            // IsItem runs first, so the test shows it leaves IsNumericItemDecl still returning
            // true.
            Element revenue = Load(_dir).ElementList.GetElementByKey("test:Revenue");
            Assert.True(revenue.IsItem());
            Assert.True(revenue.IsNumericItemDecl());
        }

        [Fact]
        public void SchemasThatImportEachOtherGiveTheirDescendants()
        {
            // other.xsd imports test.xsd, and test.xsd is patched to import other.xsd, making a
            // cycle.
            File.WriteAllText(Path.Combine(_dir, "other.xsd"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><xsd:schema targetNamespace=\"http://www.example.com/other\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">"
                + "<xsd:import namespace=\"http://www.example.com/test\" schemaLocation=\"test.xsd\" /></xsd:schema>");
            string xsd = Path.Combine(_dir, "test.xsd");
            // The import is put before the first element declaration.
            File.WriteAllText(xsd, File.ReadAllText(xsd).Replace("<xsd:element name=\"BalanceSheetAbstract\"",
                "<xsd:import namespace=\"http://www.example.com/other\" schemaLocation=\"other.xsd\" />\n  <xsd:element name=\"BalanceSheetAbstract\""));
            DTS dts = Load(_dir);
            // The walk over descendant schemas finishes despite the cycle and includes other.xsd.
            Assert.Contains(dts.FileManager.PointFile.GetDescendantAndSelfSchemas(), t => t.FileName == "other.xsd");
        }

        [Fact]
        public void AnImportWithoutSchemaLocationDoesNotStopTheLoad()
        {
            string xsd = Path.Combine(_dir, "test.xsd");
            // The import names a namespace but no location; loading still yields the fixture's
            // elements.
            File.WriteAllText(xsd, File.ReadAllText(xsd).Replace("<xsd:element name=\"BalanceSheetAbstract\"",
                "<xsd:import namespace=\"http://www.example.com/other\" />\n  <xsd:element name=\"BalanceSheetAbstract\""));
            Assert.NotNull(Load(_dir).ElementList.GetElementByKey("test:Assets"));
        }

        [Fact]
        public void ALinkbaseThatDoesNotLoadStopsTheLoad()
        {
            // With the label linkbase gone, Load throws FileNotFoundException rather than loading
            // the rest.
            File.Delete(Path.Combine(_dir, "test_lab.xml"));
            Assert.Throws<FileNotFoundException>(() => Load(_dir));
        }
    }
}
