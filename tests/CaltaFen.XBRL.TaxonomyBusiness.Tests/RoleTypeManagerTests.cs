/*
 * Checks the taxonomy business managers against a copy of the TestData schema. Each test instance
 * copies the files into its own temp folder, loads the DTS from test.xsd and changes it through
 * the managers. Where saving matters, the test saves and loads again to read the written schema.
 * Role removal is refused while a link still uses the role, adding a known role merges its usedOn
 * list, and an id change is refused when another type already holds that id.
 */
using System;
using System.IO;
using System.Linq;
using CaltaFen.XBRL.TaxonomyBusiness;
using CaltaFen.XBRL.TaxonomyService;
using Xunit;

namespace CaltaFen.XBRL.TaxonomyBusiness.Tests
{
    public class RoleTypeManagerTests : IDisposable
    {
        private readonly string _dir;

        public RoleTypeManagerTests()
        {
            // Config.AppPath is static and is set before any DTS.Load in these tests.
            Config.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            _dir = Path.Combine(Path.GetTempPath(), "tb_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            // The tests rewrite the schema files, so they work on copies and the originals in
            // TestData stay as built.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData")))
            {
                File.Copy(file, Path.Combine(_dir, Path.GetFileName(file)));
            }
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void RoleChangesGoThroughTheValidatorsAndAreSaved()
        {
            string xsd = Path.Combine(_dir, "test.xsd");
            DTS dts = DTS.Load(xsd, new Config());

            // A role still used by a presentation link is refused by the validator and kept.
            var ex = Assert.Throws<Exception>(() => RoleTypeManager.RemoveRoleType(dts, "http://www.example.com/role/IncomeStatement"));
            Assert.Contains("不能删除", ex.Message);

            RoleTypeManager.AddRoleType(dts, "http://www.example.com/role/Notes", UsedOn.PresentationLink);
            // Adding a known role merges its usedOn list instead of adding it twice.
            RoleTypeManager.AddRoleType(dts, "http://www.example.com/role/BalanceSheet", UsedOn.DefinitionLink);
            // Save writes the in-memory changes to disk; the reload below reads them back from
            // there.
            dts.FileManager.Save();

            DTS reloaded = DTS.Load(xsd, new Config());
            // Only roles declared in the point file are compared, which leaves out roles from
            // imported schemas.
            var roles = reloaded.RoleTypeList.Where(t => t.XBRLFile == reloaded.FileManager.PointFile).ToList();
            Assert.Equal(new[] { "http://www.example.com/role/BalanceSheet", "http://www.example.com/role/IncomeStatement", "http://www.example.com/role/Notes" },
                roles.Select(t => t.RoleURI).OrderBy(t => t));
            Assert.True(roles.Single(t => t.RoleURI.EndsWith("Notes")).UsedOnList.Exists("link:presentationLink"));
            // BalanceSheet ends with three usedOn entries: the added definitionLink joins the two
            // it already declared, and none appears twice.
            Assert.Equal(new[] { "link:calculationLink", "link:definitionLink", "link:presentationLink" },
                roles.Single(t => t.RoleURI.EndsWith("BalanceSheet")).UsedOnList.Select(t => t.Text).OrderBy(t => t));

            // An unused role can be removed, and the saved schema no longer declares it.
            RoleTypeManager.RemoveRoleType(reloaded, "http://www.example.com/role/Notes");
            reloaded.FileManager.Save();
            // A fresh load confirms that the removal reached the file and not only memory.
            Assert.DoesNotContain(DTS.Load(xsd, new Config()).RoleTypeList, t => t.RoleURI.EndsWith("Notes"));

            // So can an unused arcrole type.
            ArcRoleTypeManager.AddArcRoleType(reloaded, "http://www.example.com/arcrole/note", UsedOn.DefinitionArc);
            // The arcrole add and remove run on the in-memory DTS only; nothing is saved.
            ArcRoleTypeManager.RemoveArcRoleType(reloaded, "http://www.example.com/arcrole/note");
            Assert.DoesNotContain(reloaded.ArcroleTypeList, t => t.ArcroleURI.EndsWith("note"));
        }

        [Fact]
        public void TypeIdChangeIsMadeAndAClashIsReported()
        {
            string xsd = Path.Combine(_dir, "test.xsd");
            // Two simple types are appended before the schema's closing tag: the change acts on
            // one, and the other holds the clashing id.
            File.WriteAllText(xsd, File.ReadAllText(xsd).Replace("</xsd:schema>",
                "<xsd:simpleType name=\"CodeType\" id=\"test_CodeType\"><xsd:restriction base=\"xsd:string\" /></xsd:simpleType>" +
                "<xsd:simpleType name=\"NameType\" id=\"test_NameType\"><xsd:restriction base=\"xsd:string\" /></xsd:simpleType></xsd:schema>"));
            DTS dts = DTS.Load(xsd, new Config());
            SimpleType code = dts.SimpleTypeList.Single(t => t.Name == "CodeType");

            // An id another type holds is refused; a free one is taken.
            Assert.Throws<TaxonomyBusinessException>(() => TypeAndAttributLogic.RelatedChangesID(dts, code, "test_NameType"));
            // After the refused change, a free id is accepted and set on the type.
            TypeAndAttributLogic.RelatedChangesID(dts, code, "test_Code");
            Assert.Equal("test_Code", code.Id);
        }
    }
}
