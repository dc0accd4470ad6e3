/*
 * Tests that an XBRL Instance built against the test taxonomy survives a SaveAs/Load round trip.
 * Save writes only contexts and units that some fact uses, and only facts with a value. Loading
 * rebuilds the DTS from the schemaRef, links each fact back to its loaded context, and reads
 * nested tuples. Every test works on its own temp copy of TestData. Config.AppPath is set first
 * because the taxonomy code reads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using Xunit;

namespace CaltaFen.XBRL.InstanceService.Tests
{
    public class InstanceTests : IDisposable
    {
        private readonly string _dir;

        public InstanceTests()
        {
            Config.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            _dir = Path.Combine(Path.GetTempPath(), "ins_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData")))
            {
                File.Copy(file, Path.Combine(_dir, Path.GetFileName(file)));
            }
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Builds a context that differs only by id and period; entity scheme and value are the
        /// same for every context here.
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

        [Fact]
        public void CreatedInstanceSavesAndLoadsBack()
        {
            Instance ins = Instance.Create(new Config(), Path.Combine(_dir, "test.xsd"));
            Context instant = NewContext("c_instant", new Period { Instant = "2020-12-31" });
            Context duration = NewContext("c_duration", new Period { StartDate = "2020-01-01", EndDate = "2020-12-31" });
            Context unused = NewContext("c_unused", new Period { Instant = "2019-12-31" });
            ins.ContextList.AddRange(new[] { instant, duration, unused });
            ins.UnitList.Add(new Unit { Id = "USD", MeasureList = new List<Measure> { new Measure { Value = "iso4217:USD" } } });
            ElementCollection elements = ins.DTS.ElementList;
            // Facts are created from elements looked up by "prefix:name" in the DTS, with the
            // context object itself.
            ins.FactList.Add(new Fact(elements.GetElementByKey("test:Assets"), instant) { Value = "100", UnitRef = "USD", Decimals = "0" });
            ins.FactList.Add(new Fact(elements.GetElementByKey("test:Revenue"), duration) { Value = "25.5", UnitRef = "USD", Decimals = "1" });
            // The empty value is what keeps this fact out of the saved file.
            ins.FactList.Add(new Fact(elements.GetElementByKey("test:CurrentAssets"), instant) { Value = "" });

            string path = Path.Combine(_dir, "out.xml");
            ins.SaveAs(path);
            Instance loaded = Instance.Load(new Config(), path);

            Assert.Equal(PeriodTypeEnum.Instant, loaded.ContextList.Single(t => t.Id == "c_instant").Period.PeriodType);
            // Period type comes from which fields are set: Instant alone gives Instant, and
            // StartDate with EndDate gives During.
            Assert.Equal(PeriodTypeEnum.During, loaded.ContextList.Single(t => t.Id == "c_duration").Period.PeriodType);
            // Only used contexts and units, and only facts with a value, are written.
            Assert.Equal(new[] { instant.ToKeyStr(), duration.ToKeyStr() }, loaded.ContextList.Select(t => t.ToKeyStr()));
            // ToStr writes the id, then "M`" and the measure, each part ending in ";": id USD with
            // measure iso4217:USD gives "USD;M`iso4217:USD;".
            Assert.Equal(new[] { "USD;M`iso4217:USD;" }, loaded.UnitList.Select(t => t.ToStr()));
            Assert.Equal(ins.FactList.Take(2).Select(t => t.ToKeyStr()), loaded.FactList.Select(t => t.ToKeyStr()));
            Assert.Equal(new[] { "100", "25.5" }, loaded.FactList.Select(t => t.Value));
            // The schemaRef leads back to the taxonomy.
            Assert.NotNull(loaded.DTS.ElementList.GetElementByKey("test:Revenue"));
            // The loaded fact must hold the very context object from ContextList, not an equal
            // copy.
            Assert.Same(loaded.ContextList[0], loaded.FactList[0].GetContext());
        }

        [Fact]
        public void NestedTuplesAreSavedAndAnArcroleRefIsNoTuple()
        {
            Instance ins = Instance.Create(new Config(), Path.Combine(_dir, "test.xsd"));
            Context instant = NewContext("c_instant", new Period { Instant = "2020-12-31" });
            ins.ContextList.Add(instant);
            ins.FactList.Add(new Fact(ins.DTS.ElementList.GetElementByKey("test:Assets"), instant) { Value = "100" });
            string path = Path.Combine(_dir, "out.xml");
            ins.SaveAs(path);
            // Edits the saved text before the closing root tag. The inserted markup uses the link,
            // xlink and test prefixes without declaring them, so the saved root must declare all
            // three or the load fails.
            File.WriteAllText(path, File.ReadAllText(path).Replace("</xbrli:xbrl>",
                "<link:arcroleRef arcroleURI='http://www.example.com/arcrole/a' xlink:type='simple' xlink:href='test.xsd#a' />"
                + "<test:Group><test:Assets contextRef='c_instant'>1</test:Assets><test:Row><test:Assets contextRef='c_instant'>2</test:Assets></test:Row></test:Group></xbrli:xbrl>"));

            // Loading the edited file and saving it again checks that tuples are written as well
            // as read; the second load then reads what was written.
            Instance.Load(new Config(), path).SaveAs(path);
            Instance loaded = Instance.Load(new Config(), path);

            // Single also asserts that the arcroleRef was not read as a second tuple.
            Tuple group = loaded.TupleList.Single();
            Assert.Equal("test:Group", group.Name);
            Assert.Equal("1", group.FactList.Single().Value);
            // The inner Row tuple sits in the group's own TupleList, each level holding only its
            // direct fact.
            Assert.Equal("2", group.TupleList.Single().FactList.Single().Value);
        }
    }
}
