/*
 * Runs a small taxonomy through the mapping helper from start to finish. Init reads cas.xsd into a
 * content tree of roles, forms and links; the test maps every link to a column, and SaveXml and
 * SaveIni write the map and the layout. The instance generator's entry point then turns a
 * tab-separated middle-data file into an instance document whose facts are checked. The second
 * test saves a map that has an extra anchor cell, loads it back with LoadRefInfo and writes the
 * ini from it. Each test uses its own temporary folder, and ReadSectionKeys recovers the column
 * keys from the ini.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using CaltaFen.ROL.XBRL.Common.ReflectHelper;
using CaltaFen.ROL.XBRL.MiddleDataInstance;
using Xunit;

namespace CaltaFen.ROL.XBRL.Common.Tests
{
    public class MapToMiddleDataTests
    {
        /// <summary>
        /// The taxonomy entry file copied to the test output under data/tax.
        /// </summary>
        static readonly string Taxonomy = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "tax", "cas.xsd");

        [Fact]
        public void TheMapAndIniOfATaxonomyDriveTheMiddleDataInstance()
        {
            // A fresh folder for each run; the generator later reads its input from the data
            // subfolder and writes to the log subfolder.
            string work = Path.Combine(Path.GetTempPath(), "rdh-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(work, "data"));

            var helper = new ReflectDocHelper();
            Content content = helper.Init(Taxonomy);

            // One role (the definition role), one table, a cell per line item and axis member.
            Role role = content.role.Values.Single();
            // Flattens the links of every form of the single role. Each key is a line item, then
            // an axis and member, so two items times two members give the four cells below.
            List<Link> links = role.form.SelectMany(f => f.Link).ToList();
            Assert.Equal(new[]
                {
                    "cas:Cash,cas:EquityComponentsAxis-cas:ShareCapitalMember",
                    "cas:Cash,cas:EquityComponentsAxis-cas:TotalMember",
                    "cas:Equity,cas:EquityComponentsAxis-cas:ShareCapitalMember",
                    "cas:Equity,cas:EquityComponentsAxis-cas:TotalMember",
                },
                links.Select(l => l.key).OrderBy(k => k, StringComparer.Ordinal).ToArray());
            // isDefault is the string "1" on the TotalMember cells and "0" on the
            // ShareCapitalMember cells.
            Assert.Equal("1", links.First(l => l.key.EndsWith("TotalMember")).isDefault);
            Assert.Equal("0", links.First(l => l.key.EndsWith("ShareCapitalMember")).isDefault);
            Assert.Equal("xbrli:monetaryItemType", links[0].element.type);
            Assert.Equal("instant", links[0].element.periodType);

            // The user maps every cell to a column of the middle data, here all of this period.
            foreach (Link link in links)
                link.zbItem.key = "[" + link.key + ",0]";
            // By this point every link's ZBItem key reads "[" + link key + ",0]", and the map and
            // ini are saved afterwards so they carry those keys.
            string map = Path.Combine(work, "map.xml");
            string ini = Path.Combine(work, "layout.ini");
            helper.SaveXml(map);
            helper.SaveIni(ini, content);

            // The middle data: entity, period, then one value per column, in the ini's order.
            var values = new Dictionary<string, string>
            {
                { "cas:Cash,cas:EquityComponentsAxis-cas:ShareCapitalMember", "100" },
                { "cas:Cash,cas:EquityComponentsAxis-cas:TotalMember", "300" },
                { "cas:Equity,cas:EquityComponentsAxis-cas:ShareCapitalMember", "50" },
                { "cas:Equity,cas:EquityComponentsAxis-cas:TotalMember", "70" },
            };
            // Column keys come from the ini section named after the role, in the order they appear
            // there.
            List<string> columns = ReadSectionKeys(ini, role.key);
            Assert.Equal(4, columns.Count);
            // A single record: the quoted entity code and period, then one quoted value for each
            // column, separated by tabs. Each value is looked up by its column key, so the record
            // follows whatever order the ini gives.
            string line = "\"E001\"\t\"2023N0001\"\t" + string.Join("\t", columns.Select(c => "\"" + values[c] + "\""));
            // Written as UTF-8 without a byte order mark, as one newline-terminated line, in a
            // file named after the role key.
            File.WriteAllText(Path.Combine(work, "data", role.key + ".txt"), line + "\n", new UTF8Encoding(false));

            string output = Path.Combine(work, "instance.xml");
            // Invokes the generator assembly's entry point by reflection with the ini, map, output
            // file, data folder and log folder, in that order.
            typeof(GenerateInstance).Assembly.EntryPoint.Invoke(null, new object[] { new[] { ini, map, output, Path.Combine(work, "data"), Path.Combine(work, "log") } });
            // The log folder must hold exactly one file, or Single throws; it is read as GB2312
            // and must report success.
            string log = File.ReadAllText(Directory.GetFiles(Path.Combine(work, "log")).Single(), Encoding.GetEncoding("gb2312"));
            Assert.Contains("实例生成成功！", log);

            var doc = new XmlDocument();
            doc.Load(output);
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("xbrli", "http://www.xbrl.org/2003/instance");
            ns.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
            ns.AddNamespace("cas", "http://example.com/taxonomy/cas");
            ns.AddNamespace("link", "http://www.xbrl.org/2003/linkbase");
            // The instance names the taxonomy's entry file, which sits beside it.
            Assert.Equal("cas.xsd", ((XmlElement)doc.SelectSingleNode("//link:schemaRef", ns)).GetAttribute("href", "http://www.w3.org/1999/xlink"));
            // Builds a dictionary from each fact of the named element to its text, keyed by the
            // explicit member of the fact's context, or "default" when the context has none. Every
            // context must be an instant at 2023-12-31, and ToDictionary throws if two facts share
            // a key.
            Func<string, Dictionary<string, string>> facts = name => doc.SelectNodes("//cas:" + name, ns).Cast<XmlElement>().ToDictionary(
                e =>
                {
                    var ctx = doc.SelectSingleNode("//xbrli:context[@id='" + e.GetAttribute("contextRef") + "']", ns);
                    Assert.Equal("2023-12-31", ctx.SelectSingleNode("xbrli:period/xbrli:instant", ns).InnerText);
                    var member = ctx.SelectSingleNode(".//xbrldi:explicitMember", ns);
                    return member == null ? "default" : member.InnerText;
                },
                e => e.InnerText);

            // The default member gives a context without a scenario.
            var cash = facts("Cash");
            // ShareCapitalMember values come back under the member's name and Total values under
            // "default": Cash is 100 and 300, Equity is 50 and 70, as written in the middle data.
            Assert.Equal("100", cash["cas:ShareCapitalMember"]);
            Assert.Equal("300", cash["default"]);
            var equity = facts("Equity");
            Assert.Equal("50", equity["cas:ShareCapitalMember"]);
            Assert.Equal("70", equity["default"]);
        }

        [Fact]
        public void AMapWithAnEntityAnchorLoadsBackAndGivesItsIni()
        {
            string work = Path.Combine(Path.GetTempPath(), "rdh-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            var helper = new ReflectDocHelper();
            Content content = helper.Init(Taxonomy);
            Role role = content.role.Values.Single();
            foreach (Link link in role.form.SelectMany(f => f.Link))
                link.zbItem.key = "[" + link.key + ",0]";
            // An anchor cell at row and column -1 is saved with its key and ZBItem only, without an element.
            role.form[0].Link.Add(new Link { key = "DWDM", row = -1, col = -1, zbItem = new ZBItem { key = "[DWDM,0]", title = "", dataInfo = "", decimals = "" } });
            string map = Path.Combine(work, "map.xml");
            string ini = Path.Combine(work, "layout.ini");
            helper.SaveXml(map);

            // The ini is written from the content loaded back from the saved map rather than from
            // the live content, so the taxonomy's cells must still reach the layout after the
            // round trip with the element-less anchor.
            helper.SaveIni(ini, helper.LoadRefInfo(map));

            Assert.Contains("cas:Cash,cas:EquityComponentsAxis-cas:TotalMember", ReadSectionKeys(ini, role.key));
        }

        static List<string> ReadSectionKeys(string ini, string section)
        {
            List<string> keys = new List<string>();
            bool inSection = false;
            // Read as GB2312, the same encoding used for the log above.
            foreach (string line in File.ReadAllLines(ini, Encoding.GetEncoding("gb2312")))
            {
                // A header line turns the flag on only for the requested section. Inside that
                // section, each line containing '=' adds the text before its first '='; other
                // lines are skipped.
                if (line.StartsWith("["))
                    inSection = line == "[" + section + "]";
                else if (inSection && line.Contains("="))
                    keys.Add(line.Substring(0, line.IndexOf('=')));
            }
            return keys;
        }
    }
}
