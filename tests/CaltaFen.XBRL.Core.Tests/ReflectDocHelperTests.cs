/*
 * Tests ReflectDocHelper, which turns a taxonomy entry schema into a ReflectContent map. That map
 * lists roles, forms (one per abstract heading) and links from concrete items to grid cells. The
 * map can be saved as XML, loaded back, and merged with an older map. The constructor runs before
 * each test: it copies the test taxonomy to a fresh folder and loads a global config, which the
 * helper needs. The class is in the "Core" collection because that config is shared state.
 */
using System;
using System.IO;
using System.Linq;
using CaltaFen.XBRL.Core.ReflectHelper;
using Xunit;

namespace CaltaFen.XBRL.Core.Tests
{
    [Collection("Core")]
    public class ReflectDocHelperTests : IDisposable
    {
        private const string BalanceSheet = "http://www.example.com/role/BalanceSheet";
        private readonly string _dir;

        public ReflectDocHelperTests()
        {
            _dir = TestFiles.CopyTaxonomy();
            // Runs for every test, so each one starts from a global config written into its own
            // folder.
            Assert.True(ConfigurationHelper.ConfigurationHelper.Instance.LoadGobalConfig(TestFiles.WriteConfig(_dir, Path.Combine(_dir, "global"), "zh")));
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void InitMapsRolesFormsAndConcreteItems_AndTheSavedMapLoadsBack()
        {
            var helper = new ReflectDocHelper();
            ReflectContent content = helper.Init(Path.Combine(_dir, "test.xsd"));

            Assert.Equal("http://www.example.com/test", content.NameSpace);
            Assert.False(string.IsNullOrEmpty(content.InstanceInfo));
            // Roles are keyed by an internal key, so the role is found by its URI instead.
            Role role = content.Role.Values.Single(t => t.RoleName == BalanceSheet);
            Assert.Equal("Balance sheet", role.RoleTitle);
            FormInfo form = Assert.Single(role.form);
            Assert.Equal("test:BalanceSheetAbstract", form.Key);
            // The abstract heading has no link; each concrete item has one, row by row.
            Assert.Equal(new[] { "test:Assets", "test:CurrentAssets", "test:NonCurrentAssets" }, form.Link.Select(t => t.Key));
            // Rows are counted in the form's grid: the three concrete items fill rows 2, 3 and 4
            // in taxonomy order.
            Assert.Equal(new[] { 2, 3, 4 }, form.Link.Select(t => t.Row));

            string path = Path.Combine(_dir, "map.xml");
            helper.SaveXml(path);
            // Round trip: the saved map must load back with the same role keys and grid. Link
            // elements must keep their id, their period type as the string "Instant", and their
            // row.
            ReflectContent loaded = helper.LoadRefInfo(path);

            Assert.Equal(content.Role.Keys, loaded.Role.Keys);
            FormInfo loadedForm = loaded.Role[role.Key].form.Single();
            Assert.Equal(form.GridData, loadedForm.GridData);
            Link link = loadedForm.Link.First();
            Assert.Equal("test:Assets", link.Element.Id);
            Assert.Equal("Instant", link.Element.PeriodType);
            Assert.Equal(2, link.Row);
        }

        [Fact]
        public void InitGivesEachMemberOfADimensionItsOwnLink()
        {
            ReflectContent content = new ReflectDocHelper().Init(Path.Combine(_dir, "dim.xsd"));

            FormInfo form = content.Role.Values.Single().form.Single();
            Assert.Equal("dim:TableAbstract", form.Key);
            // One column per member, members before their domain; only the concrete item's row has
            // links, and only the default member is marked.
            Assert.Equal(new[] { "dim:SegmentAxis-dim:SegA", "dim:SegmentAxis-dim:SegB", "dim:SegmentAxis-dim:AllSegments" }, form.Link.Select(t => t.Dimention));
            // Dimensional links are spread across columns 2 to 4, one per member, all on the
            // Revenue row.
            Assert.Equal(new[] { 2, 3, 4 }, form.Link.Select(t => t.Col));
            Assert.All(form.Link, t => Assert.Equal("dim:Revenue", t.Element.Id));
            // IsDefault is a string flag; only AllSegments, the domain, is "1".
            Assert.Equal(new[] { "0", "0", "1" }, form.Link.Select(t => t.IsDefault));
            // A dimensional link's key joins the element id and its Dimention value with a comma.
            Assert.Equal("dim:Revenue,dim:SegmentAxis-dim:SegA", form.Link[0].Key);
        }

        [Fact]
        public void CompareReflectKeepsTheOldSettingsOfARoleMatchedByTitle()
        {
            var helper = new ReflectDocHelper();
            ReflectContent content = helper.Init(Path.Combine(_dir, "test.xsd"));
            // The old role has another URI; its title matches after the "]" prefix. Its ZB key lacks
            // the closing bracket, which loading adds.
            string oldPath = Path.Combine(_dir, "old.xml");
            // The old role shares only the form key and the title after "]" with the new one.
            // Segment and decimal are attributes here, and the ZB key "[A01" is missing its "]".
            File.WriteAllText(oldPath,
                "<content nameSpace=\"http://www.example.com/test\">" +
                "<Role key=\"old\" roleName=\"http://old/BS\" roleTitle=\"[01] Balance sheet\" segment=\"seg1\" decimal=\"2\">" +
                "<Form FormId=\"other\" FormKey=\"test:BalanceSheetAbstract\">" +
                "<Link key=\"test:CurrentAssets\" row=\"3\" col=\"2\"><ZBItem key=\"[A01\" title=\"CA\" /></Link>" +
                "</Form></Role></content>");

            // Merges into content in place: the matched role takes the old segment and decimals.
            // Each link takes the ZB item of the old link with the same key.
            helper.CompareReflect(content, helper.LoadRefInfo(oldPath));

            Role role = content.Role.Values.Single(t => t.RoleName == BalanceSheet);
            Assert.Equal("seg1", role.Segment);
            Assert.Equal("2", role.Decimals);
            Assert.Equal("[A01]", role.form[0].Link.Single(t => t.Key == "test:CurrentAssets").ZbItem.Key);
            // Assets had no old link, so its ZB key stays empty rather than null.
            Assert.Equal(string.Empty, role.form[0].Link.Single(t => t.Key == "test:Assets").ZbItem.Key);
            // Roles with no match in the old map get an empty Segment.
            Assert.All(content.Role.Values.Where(t => t.RoleName != BalanceSheet), t => Assert.Equal(string.Empty, t.Segment));
        }

        [Fact]
        public void LoadRefInfoReadsBackTheLanguageOfAZBItem()
        {
            string path = Path.Combine(_dir, "old.xml");
            File.WriteAllText(path,
                "<content nameSpace=\"http://www.example.com/test\">" +
                "<Role key=\"old\" roleName=\"http://old/BS\" roleTitle=\"[01] Balance sheet\">" +
                "<Form FormId=\"other\" FormKey=\"test:BalanceSheetAbstract\">" +
                "<Link key=\"test:Assets\" row=\"2\" col=\"2\"><ZBItem key=\"[A01]\" Lang=\"en\" /></Link>" +
                "</Form></Role></content>");

            // Reads an old map directly, with no new content to compare against.
            ReflectContent loaded = new ReflectDocHelper().LoadRefInfo(path);

            Assert.Equal("en", loaded.Role["old"].form.Single().Link.Single().ZbItem.Lang);
        }
    }
}
