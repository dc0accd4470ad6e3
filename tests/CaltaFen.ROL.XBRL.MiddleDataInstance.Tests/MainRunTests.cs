/*
 * Runs the middle-data instance generator end to end through its assembly entry point and checks
 * its log and the XBRL instance it writes. Run passes five arguments in a fixed order: layout ini,
 * map xml, output file, middle-data folder and log folder. It returns the single log file of that
 * folder, read as gb2312. Each test reads the output with XPath and follows a fact's contextRef to
 * its context to check period, dimension, unit and footnote links. A failing run must leave no
 * output file.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Xunit;

namespace CaltaFen.ROL.XBRL.MiddleDataInstance.Tests
{
    public class MainRunTests
    {
        static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        /// <summary>
        /// Calls the program's Main directly, so it shares this process.
        /// Directory.GetFiles(...).Single() throws unless the log folder holds exactly one file, so
        /// each run needs a log folder of its own.
        /// </summary>
        static string Run(params string[] args)
        {
            typeof(GenerateInstance).Assembly.EntryPoint.Invoke(null, new object[] { args });
            string log = Directory.GetFiles(args[4]).Single();
            return File.ReadAllText(log, Encoding.GetEncoding("gb2312"));
        }

        /// <summary>
        /// Only builds a unique path under the temp folder and creates nothing; a successful run
        /// must create the output and log folders itself.
        /// </summary>
        static string NewDir()
        {
            return Path.Combine(Path.GetTempPath(), "mdi-" + Guid.NewGuid().ToString("N"));
        }

        [Fact]
        public void WritesAnInstanceWhoseFactsMatchTheMiddleData()
        {
            string work = NewDir();
            string output = Path.Combine(work, "out", "instance.xml");
            // The output goes to work/out, a folder no one has created yet, so this also covers
            // the generator making missing parent folders.
            string log = Run(Path.Combine(DataDir, "layout.ini"), Path.Combine(DataDir, "map.xml"), output,
                Path.Combine(DataDir, "middle"), Path.Combine(work, "log"));

            Assert.Contains("实例生成成功！", log);
            var doc = new XmlDocument();
            doc.Load(output);
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("xbrli", "http://www.xbrl.org/2003/instance");
            ns.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
            ns.AddNamespace("link", "http://www.xbrl.org/2003/linkbase");
            ns.AddNamespace("cas", "http://xbrl.mof.gov.cn/taxonomy/2010-09-30/cas");

            // Returns the InnerText of the fact's xbrli:period, which joins the child texts. An
            // instant gives "2023-12-31", and a duration from 2023-01-01 to 2023-12-31 gives
            // "2023-01-012023-12-31".
            Func<XmlElement, string> period = fact =>
            {
                var ctx = (XmlElement)doc.SelectSingleNode("//xbrli:context[@id='" + fact.GetAttribute("contextRef") + "']", ns);
                return ctx.SelectSingleNode("xbrli:period", ns).InnerText;
            };

            // Two rows of BS.txt: 2023 and 2022; each Cash lands at its own year end, trailing zeros cut.
            var cash = doc.SelectNodes("//cas:Cash", ns).Cast<XmlElement>().ToDictionary(period, e => e.InnerText);
            Assert.Equal(2, cash.Count);
            Assert.Equal("1500.5", cash["2023-12-31"]);
            Assert.Equal("900", cash["2022-12-31"]);

            // The [-1] rule moves the period back one year; Sys_Divisor 100 divides; the dimension goes to the scenario.
            var equity = (XmlElement)doc.SelectSingleNode("//cas:Equity", ns);
            Assert.Equal("2500", equity.InnerText);
            Assert.Equal("2022-12-31", period(equity));
            Assert.Equal("-2", equity.GetAttribute("decimals"));
            Assert.Equal("iso4217CNY", equity.GetAttribute("unitRef"));
            // Searches the descendants of the Equity fact's own context, so the member must sit in
            // that context and not in another.
            var member = doc.SelectSingleNode("//xbrli:context[@id='" + equity.GetAttribute("contextRef") + "']//xbrldi:explicitMember", ns);
            Assert.Equal("cas:ShareCapitalMember", member.InnerText);

            // A text fact on a duration context, with its language and no unit.
            var note = (XmlElement)doc.SelectSingleNode("//cas:Note", ns);
            Assert.Equal("Audited", note.InnerText);
            Assert.Equal("2023-01-012023-12-31", period(note));
            Assert.Equal("zh", note.GetAttribute("xml:lang"));
            Assert.False(note.HasAttribute("unitRef"));

            // The footnote of BSjz.txt points at the 2023 Cash fact.
            var footnote = doc.SelectSingleNode("//link:footnote", ns);
            Assert.Equal("Includes restricted deposits", footnote.InnerText);
            // Picks the 2023 Cash by its period and not by document order. The one link:loc must
            // point to that fact by "#" plus its id, and the href is read in the xlink namespace.
            var cash2023 = doc.SelectNodes("//cas:Cash", ns).Cast<XmlElement>().Single(e => period(e) == "2023-12-31");
            Assert.Equal("#" + cash2023.GetAttribute("id"),
                ((XmlElement)doc.SelectSingleNode("//link:loc", ns)).GetAttribute("href", "http://www.w3.org/1999/xlink"));

            Assert.Equal("8000", doc.SelectSingleNode("//cas:Revenue", ns).InnerText);
            // Every monetary fact in this data must reuse one unit element rather than one per
            // fact.
            Assert.Single(doc.SelectNodes("//xbrli:unit", ns).Cast<XmlNode>());
        }

        [Fact]
        public void EveryFactOfAFootnotedColumnGetsItsOwnIdAndAnArcToEachOfItsFootnotes()
        {
            string work = NewDir();
            string middle = Path.Combine(work, "middle");
            Directory.CreateDirectory(middle);
            // IS.txt is copied because the layout also needs that file; the third test shows a run
            // failing without it.
            File.Copy(Path.Combine(DataDir, "middle", "IS.txt"), Path.Combine(middle, "IS.txt"));
            // The 2023 row's Cash holds two values with their own periods; both rows' Cash carry the same two footnotes.
            File.WriteAllText(Path.Combine(middle, "BS.txt"),
                "\"E001\"\t\"2023N0001\"\t\"[{\"value\":\"100\",\"period\":\"2023-12-31\"},{\"value\":\"200\",\"period\":\"2021-12-31\"}]\"\t\"\"\t\"\"\n" +
                "\"E001\"\t\"2022N0001\"\t\"900\"\t\"\"\t\"\"\n");
            // Each section is named by the first two fields of a BS.txt row. Both sections list
            // the same two notes, so the checks below expect two footnote elements in all, not one
            // pair per row.
            File.WriteAllText(Path.Combine(middle, "BSjz.txt"),
                "[E001@2023N0001]\ncas_Cash=1=Note A,Note B\n[E001@2022N0001]\ncas_Cash=1=Note A,Note B\n");
            string output = Path.Combine(work, "instance.xml");
            string log = Run(Path.Combine(DataDir, "layout.ini"), Path.Combine(DataDir, "map.xml"), output, middle, Path.Combine(work, "log"));

            Assert.Contains("实例生成成功！", log);
            var doc = new XmlDocument();
            doc.Load(output);
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("link", "http://www.xbrl.org/2003/linkbase");
            ns.AddNamespace("xlink", "http://www.w3.org/1999/xlink");
            ns.AddNamespace("cas", "http://xbrl.mof.gov.cn/taxonomy/2010-09-30/cas");
            var ids = doc.SelectNodes("//cas:Cash", ns).Cast<XmlElement>().Select(e => e.GetAttribute("id")).ToList();
            // Counts distinct ids, so three Cash facts sharing one id, or lacking ids, would fail.
            Assert.Equal(3, ids.Distinct().Count());
            Assert.Equal(2, doc.SelectNodes("//link:footnote", ns).Count);
            foreach (string id in ids)
            {
                // For each Cash fact, finds its locator and counts the arcs from that locator's
                // label: each fact must link to both notes.
                var loc = (XmlElement)doc.SelectSingleNode("//link:loc[@xlink:href='#" + id + "']", ns);
                Assert.Equal(2, doc.SelectNodes("//link:footnoteArc[@xlink:from='" + loc.GetAttribute("label", "http://www.w3.org/1999/xlink") + "']", ns).Count);
            }
        }

        [Fact]
        public void AMissingInputOrDataFileIsLoggedAndNothingIsWritten()
        {
            string work = NewDir();
            string output = Path.Combine(work, "instance.xml");
            // missing.ini is not in the data folder, so the run must stop at reading the layout.
            string log = Run(Path.Combine(DataDir, "missing.ini"), Path.Combine(DataDir, "map.xml"), output,
                Path.Combine(DataDir, "middle"), Path.Combine(work, "log"));

            Assert.Contains("初始化ini配置文件出错:不存在该路径！", log);
            Assert.DoesNotContain("实例生成成功！", log);
            Assert.False(File.Exists(output));

            // A role of the layout without its data file.
            string middle = Path.Combine(work, "middle");
            Directory.CreateDirectory(middle);
            File.Copy(Path.Combine(DataDir, "middle", "BS.txt"), Path.Combine(middle, "BS.txt"));
            // A new log folder, log2, keeps Run's single-file lookup working; the first run's log
            // stays in "log".
            log = Run(Path.Combine(DataDir, "layout.ini"), Path.Combine(DataDir, "map.xml"), output,
                middle, Path.Combine(work, "log2"));

            Assert.Contains("IS.txt] 不存在", log);
            Assert.DoesNotContain("实例生成成功！", log);
            Assert.False(File.Exists(output));
        }
    }
}
