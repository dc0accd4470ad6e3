/*
 * Tests validation rules over small instances and taxonomies built from the same TestData fixture.
 * Each test works on a fresh temp copy and varies the fixture by rewriting XML text before
 * loading, or by building an instance in code with NewInstance. Rules are run three ways:
 * GzwValidater over an instance saved and reloaded under a file name of the form that validater
 * reads; single IValidate rules given a ValidateCase holding a Dts or an Instance; and
 * ValidateManager running a named rule set and year, collecting its results in _resultList and,
 * when built with a grid, writing rows into an AxJQGridView. The 2013 taxonomy set opens a
 * CasValidateConditionForm, so those tests hook Application.Idle to press its accept button.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using AxJQGridViewControl;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Gzw;
using CaltaFen.XBRL.Validate.Interface;
using Xunit;
using Cas2012 = CaltaFen.XBRL.Validate.NationalValidation;
using Cas2013 = CaltaFen.XBRL.Validate.NationalValidation2013;

namespace CaltaFen.XBRL.Validate.Tests
{
    public class ValidateTests : IDisposable
    {
        /// <summary>
        /// Identifier scheme for every context NewInstance builds; passing any other scheme breaks
        /// rule 3.08.01.
        /// </summary>
        private const string GzwScheme = "http://www.aqsiq.gov.cn/";
        private readonly string _dir;

        public ValidateTests()
        {
            Config.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            _dir = Path.Combine(Path.GetTempPath(), "val_" + Guid.NewGuid().ToString("N"));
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
        /// All contexts share one identifier value, so only the scheme and the period tell them
        /// apart.
        /// </summary>
        private static Context NewContext(string id, string scheme, Period period)
        {
            return new Context
            {
                Id = id,
                Entity = new Entity { Identifier = new Identifier { Scheme = scheme, Value = "1234567890" } },
                Period = period,
            };
        }

        /// <summary>
        /// A Gzw 2013 instance of the test taxonomy: 2013 year-end balances and the 2013 revenue.
        /// </summary>
        private Instance NewInstance(string scheme = GzwScheme, string revenue = "25.5", bool revenueAtInstant = false)
        {
            // Each instance is created against the test copy of test.xsd, so it sees any edit a
            // test made to that file first.
            Instance ins = Instance.Create(new Config(), Path.Combine(_dir, "test.xsd"));
            Context instant = NewContext("c_2013", scheme, new Period { Instant = "2013-12-31" });
            Context duration = NewContext("d_2013", scheme, new Period { StartDate = "2013-01-01", EndDate = "2013-12-31" });
            ins.ContextList.AddRange(new[] { instant, duration });
            ins.UnitList.Add(new Unit { Id = "CNY", MeasureList = new List<Measure> { new Measure { Value = "iso4217:CNY" } } });
            ElementCollection elements = ins.DTS.ElementList;
            // Assets 100 and CurrentAssets 60 carry decimals 0 and sit in the year-end instant
            // context.
            ins.FactList.Add(new Fact(elements.GetElementByKey("test:Assets"), instant) { Value = "100", UnitRef = "CNY", Decimals = "0" });
            ins.FactList.Add(new Fact(elements.GetElementByKey("test:CurrentAssets"), instant) { Value = "60", UnitRef = "CNY", Decimals = "0" });
            // Revenue defaults to 25.5 with decimals 1 in the full-year context. A value with a
            // percent sign gets no decimals, and revenueAtInstant moves the fact to the instant
            // context, which the period rule reports as not matching its element.
            ins.FactList.Add(new Fact(elements.GetElementByKey("test:Revenue"), revenueAtInstant ? instant : duration) { Value = revenue, UnitRef = "CNY", Decimals = revenue.Contains("%") ? null : "1" });
            return ins;
        }

        /// <summary>
        /// Saves under a Gzw file name and loads it back, as ImportValidater hands it over.
        /// </summary>
        private List<ValidateMsg> ValidateGzw(Instance ins)
        {
            // The file name's middle and last parts repeat the context identifier value and the
            // 2013 year end.
            string path = Path.Combine(_dir, "ACME-1234567890-20131231.xbrl");
            ins.SaveAs(path);
            List<ValidateMsg> errList = new List<ValidateMsg>();
            // Validation runs on a fresh load of the saved file; messages are added to errList,
            // which stays empty when every rule passes.
            GzwValidater.Validate(Instance.Load(new Config(), path), "2013", ref errList);
            return errList;
        }

        /// <summary>
        /// Flattens every message to "id: text" so a failed assertion shows all that was reported.
        /// </summary>
        private static string Describe(List<ValidateMsg> errList)
        {
            return string.Join(" | ", errList.SelectMany(t => t.Msg.Select(m => t.Id + ": " + m.MsgInfo)));
        }

        [Fact]
        public void GzwValidaterPassesAGoodInstanceAndReportsTheBrokenRule()
        {
            List<ValidateMsg> good = ValidateGzw(NewInstance());
            Assert.True(good.Count == 0, Describe(good));

            // Only the scheme changes here, so 3.08.01 is the one failing rule; its Count of 2
            // matches the two contexts that both carry the other scheme.
            List<ValidateMsg> bad = ValidateGzw(NewInstance(scheme: "http://www.example.com/id"));
            ValidateMsg msg = Assert.Single(bad);
            Assert.Equal("3.08.01", msg.Id);
            Assert.Equal(2, msg.Count);
        }

        [Fact]
        public void GzwPeriodRuleReportsOnlyTheFactWhoseContextDoesNotMatchItsElement()
        {
            // Assets and CurrentAssets share the instant context with Revenue, yet only Revenue is
            // named, as its element's period type does not fit.
            List<ValidateMsg> errList = ValidateGzw(NewInstance(revenueAtInstant: true));

            ValidateMsg msg = Assert.Single(errList);
            Assert.Equal("辅助校验1.01.03", msg.Id);
            Assert.Contains("test:Revenue", Assert.Single(msg.Msg).MsgInfo);
        }

        [Fact]
        public void GzwNumberRulesReportAPercentSignAndAValueThatDoesNotFitItsDecimals()
        {
            // Two faults in one instance: the percent sign on Revenue fails 3.08.04, and
            // CurrentAssets 60.5 with decimals 0 fails 辅助校验1.01.01.
            Instance ins = NewInstance(revenue: "20%");
            ins.FactList.Single(t => t.Name == "test:CurrentAssets").Value = "60.5";
            List<ValidateMsg> errList = ValidateGzw(ins);

            // Ordinal sort puts the ASCII id "3.08.04" before the one starting with Chinese
            // characters under any culture.
            Assert.Equal(new[] { "3.08.04", "辅助校验1.01.01" }, errList.Select(t => t.Id).OrderBy(t => t, StringComparer.Ordinal));
            Assert.Contains("test:Revenue", errList.Single(t => t.Id == "3.08.04").Msg.Single().MsgInfo);
            Assert.Contains("test:CurrentAssets", errList.Single(t => t.Id == "辅助校验1.01.01").Msg.Single().MsgInfo);
        }

        [Fact]
        public void GzwValidationGoesOnPastADurationDateThatDoesNotParse()
        {
            Instance ins = NewInstance();
            // "20130101" is not in the dashed form of the other dates; 3.09.01 quotes the raw
            // text, and validation finishes and reports instead of throwing.
            ins.ContextList.Single(t => t.Id == "d_2013").Period.StartDate = "20130101";
            List<ValidateMsg> errList = ValidateGzw(ins);

            Assert.Contains("20130101", errList.Single(t => t.Id == "3.09.01").Msg.Single().MsgInfo);
        }

        [Fact]
        public void DateRulesReportADateThatEndsOneContextAndStartsAnother()
        {
            Instance ins = NewInstance();
            // Two half-year contexts meet at 2013-06-30, the end of the first and the start of the
            // second, each with its own Revenue fact.
            foreach (Context half in new[] { NewContext("h1_2013", GzwScheme, new Period { StartDate = "2013-01-01", EndDate = "2013-06-30" }),
                NewContext("h2_2013", GzwScheme, new Period { StartDate = "2013-06-30", EndDate = "2013-12-31" }) })
            {
                ins.ContextList.Add(half);
                ins.FactList.Add(new Fact(ins.DTS.ElementList.GetElementByKey("test:Revenue"), half) { Value = "12.5", UnitRef = "CNY", Decimals = "1" });
            }

            // The Gzw rule 3.09.03 and the instance rule 5.29.3 of the 2012 set both name the
            // second context, h2_2013.
            Assert.Contains("h2_2013", ValidateGzw(ins).Single(t => t.Id == "3.09.03").Msg.Single().MsgInfo);
            // No grid here; ShowUnPass puts failed rules into _resultList, which the test reads
            // directly.
            ValidateManager manager = new ValidateManager { CurInstance = ins, ShowUnPass = true };
            manager.Validate("财政部实例文档编报规则校验", "2012");
            Assert.Contains("h2_2013", manager._resultList.Single(t => t.ValidateId == "5.29.3").ResultMsg);
        }

        [Fact]
        public void OrderRulesReportAPresentationArcWithoutOrderOrTitle()
        {
            string pre = Path.Combine(_dir, "test_pre.xml");
            // Removing order="2" leaves one presentation arc without an order attribute.
            File.WriteAllText(pre, File.ReadAllText(pre).Replace(" order=\"2\"", ""));
            DTS dts = DTS.Load(Path.Combine(_dir, "test.xsd"), new Config());

            // The 2012 and 2013 rule classes for the same check are held to the same result: the
            // rule fails with one message that mentions order.
            foreach (IValidate rule in new IValidate[] { new Cas2012.No4_20_3(), new Cas2013.No4_21_3() })
            {
                Assert.False(rule.Validate(new ValidateCase { Dts = dts }), rule.ValidateId);
                Assert.Contains("order", Assert.Single(rule.Msg.Msg).MsgInfo);
            }
        }

        [Fact]
        public void CalculationRulesReportAParentAndChildOfDifferentPeriods()
        {
            string cal = Path.Combine(_dir, "test_cal.xml");
            // Adds a Revenue locator and a summation arc from the existing Assets locator to it,
            // so an instant parent sums a child the period rule treats as a different period type.
            File.WriteAllText(cal, File.ReadAllText(cal)
                .Replace("</link:calculationLink>",
                    "<link:loc xlink:type=\"locator\" xlink:href=\"test.xsd#test_Revenue\" xlink:label=\"Revenue\" />" +
                    "<link:calculationArc xlink:type=\"arc\" xlink:arcrole=\"http://www.xbrl.org/2003/arcrole/summation-item\" xlink:from=\"Assets\" xlink:to=\"Revenue\" order=\"3\" weight=\"1\" />" +
                    "</link:calculationLink>"));
            DTS dts = DTS.Load(Path.Combine(_dir, "test.xsd"), new Config());

            foreach (IValidate rule in new IValidate[] { new Cas2012.No4_21_2(), new Cas2013.No4_22_2() })
            {
                Assert.False(rule.Validate(new ValidateCase { Dts = dts }), rule.ValidateId);
                Assert.Contains("test:Revenue", Assert.Single(rule.Msg.Msg).MsgInfo);
            }
        }

        [Fact]
        public void CalculationRulesReportAnElementSummedIntoItselfThroughASecondLocator()
        {
            string cal = Path.Combine(_dir, "test_cal.xml");
            // A second locator, Assets_2, points at the same concept, so the new arc sums Assets
            // into itself although the two labels differ.
            File.WriteAllText(cal, File.ReadAllText(cal)
                .Replace("</link:calculationLink>",
                    "<link:loc xlink:type=\"locator\" xlink:href=\"test.xsd#test_Assets\" xlink:label=\"Assets_2\" />" +
                    "<link:calculationArc xlink:type=\"arc\" xlink:arcrole=\"http://www.xbrl.org/2003/arcrole/summation-item\" xlink:from=\"Assets\" xlink:to=\"Assets_2\" order=\"3\" weight=\"1\" />" +
                    "</link:calculationLink>"));
            DTS dts = DTS.Load(Path.Combine(_dir, "test.xsd"), new Config());

            foreach (IValidate rule in new IValidate[] { new Cas2012.No4_21_3(), new Cas2013.No4_22_3() })
            {
                Assert.False(rule.Validate(new ValidateCase { Dts = dts }), rule.ValidateId);
                // The loop counterexample is reported once by each rule.
                Assert.Single(rule.Msg.Msg);
            }
        }

        [Fact]
        public void NameRulesReportAnExtensionElementNamedLikeOneInCasElmCfg()
        {
            // The unchanged fixture already fails the name rule, as its element names match
            // entries in casElm.cfg.
            DTS dts = DTS.Load(Path.Combine(_dir, "test.xsd"), new Config());

            foreach (IValidate rule in new IValidate[] { new Cas2012.No3_17_2(), new Cas2013.No3_18_02() })
            {
                Assert.False(rule.Validate(new ValidateCase { Dts = dts }), rule.ValidateId);
                // casElm.cfg lists cas:Assets, cas:CurrentAssets and ifrs:Revenue, but not NonCurrentAssets.
                Assert.Equal(new[] { "Assets", "CurrentAssets", "Revenue" }, rule.Msg.Msg.Select(t => t.MsgInfo.Split('“', '”')[1]).OrderBy(t => t));
            }
        }

        [Fact]
        public void EdgarRule6311FailsAnInstanceWithAnXmlBaseAttribute()
        {
            // Saving and reloading gives an instance whose Document holds the written XML, which
            // passes the rule as is.
            string path = Path.Combine(_dir, "plain.xbrl");
            NewInstance().SaveAs(path);
            Instance ins = Instance.Load(new Config(), path);
            EDGARValidation.No6_3_11 rule = new EDGARValidation.No6_3_11();
            Assert.True(rule.Validate(new ValidateCase { Instance = ins }));

            ((XmlElement)ins.File.Document.GetElementsByTagName("*")[1]).SetAttribute("base", "http://www.w3.org/XML/1998/namespace", "http://example.org/");
            Assert.False(rule.Validate(new ValidateCase { Instance = ins }));
            // The message names the file by its file name only.
            Assert.Equal("The instance file plain.xbrl contains xml:base attribute.", rule.Msg.Msg.Single().MsgInfo);
        }

        [Fact]
        public void EdgarRule6165FailsASourceElementWithTwoAllArcsOnly()
        {
            string xsd = Path.Combine(_dir, "test.xsd");
            // Adds a definition linkbaseRef to test.xsd, put in front of the existing
            // linkbaseRefs.
            File.WriteAllText(xsd, File.ReadAllText(xsd).Replace("<link:linkbaseRef ",
                "<link:linkbaseRef xlink:type=\"simple\" xlink:href=\"test_def.xml\" xlink:role=\"http://www.xbrl.org/2003/role/definitionLinkbaseRef\" xlink:arcrole=\"http://www.w3.org/1999/xlink/properties/linkbase\" /><link:linkbaseRef "));
            // Two "all" arcs lead from different sources, Assets and Revenue, to the same target;
            // this passes.
            string def = "<link:linkbase xmlns:link=\"http://www.xbrl.org/2003/linkbase\" xmlns:xlink=\"http://www.w3.org/1999/xlink\"><link:definitionLink xlink:type=\"extended\" xlink:role=\"http://www.example.com/role/BalanceSheet\">" +
                "<link:loc xlink:type=\"locator\" xlink:href=\"test.xsd#test_Assets\" xlink:label=\"Assets\" /><link:loc xlink:type=\"locator\" xlink:href=\"test.xsd#test_Revenue\" xlink:label=\"Revenue\" />" +
                "<link:loc xlink:type=\"locator\" xlink:href=\"test.xsd#test_BalanceSheetAbstract\" xlink:label=\"Table\" />" +
                "<link:definitionArc xlink:type=\"arc\" xlink:arcrole=\"http://xbrl.org/int/dim/arcrole/all\" xlink:from=\"Assets\" xlink:to=\"Table\" order=\"1\" />" +
                "<link:definitionArc xlink:type=\"arc\" xlink:arcrole=\"http://xbrl.org/int/dim/arcrole/all\" xlink:from=\"Revenue\" xlink:to=\"Table\" order=\"2\" />" +
                "</link:definitionLink></link:linkbase>";
            File.WriteAllText(Path.Combine(_dir, "test_def.xml"), def);
            EDGARValidation.No6_16_5 rule = new EDGARValidation.No6_16_5();
            Assert.True(rule.Validate(new ValidateCase { Dts = DTS.Load(xsd, new Config()) }));

            // Moving the second arc's source to Assets gives Assets two "all" arcs, which fails.
            File.WriteAllText(Path.Combine(_dir, "test_def.xml"), def.Replace("xlink:from=\"Revenue\"", "xlink:from=\"Assets\""));
            Assert.False(rule.Validate(new ValidateCase { Dts = DTS.Load(xsd, new Config()) }));
        }

        [Fact]
        public void DuplicateRule5287KeepsATextFactInTwoLanguages()
        {
            Instance ins = NewInstance();
            Element revenue = ins.DTS.ElementList.GetElementByKey("test:Revenue");
            // Two text facts for Revenue in the same context differ only in xml:lang; together
            // with the numeric Revenue fact already there, the rule still finds no duplicate.
            ins.FactList.Add(new Fact(revenue, "d_2013") { Value = "Sales", Lang = "en" });
            ins.FactList.Add(new Fact(revenue, "d_2013") { Value = "销售", Lang = "zh" });

            Assert.True(new Cas2013.No5_28_7().Validate(new ValidateCase { Instance = ins }));
        }

        [Fact]
        public void ValidateManagerShowsEachFailedRuleOnTheGrid()
        {
            DTS dts = DTS.Load(Path.Combine(_dir, "test.xsd"), new Config());
            using (AxJQGridView grid = new AxJQGridView())
            {
                // With a grid and ShowUnPass, failed rules are written as rows; the expected ids
                // are listed in the order the set runs them.
                ValidateManager manager = new ValidateManager(grid) { CurDts = dts, ShowUnPass = true };
                manager.Validate("财政部分类标准编报规则校验", "2012");

                // The test taxonomy is named freely and has English labels only.
                Assert.Equal(new[] { "3.13", "3.17.1", "3.17.2", "4.18", "4.19.6", "4.20.4" }, manager._resultList.Select(t => t.ValidateId));
                // Each failed rule takes a title row, a reason row and a separator row.
                Assert.Equal(2 + 3 * 6, grid.GridData.RowCount);
                Assert.StartsWith("规则“3.13”：未通过", grid.GridData.GetCell(1, 1).CellData);
                Assert.Contains("test.xsd", grid.GridData.GetCell(1, 2).CellData);
            }
        }

        [Fact]
        public void ValidateManagerWithoutAGridKeepsEachMessageOfAFailedRule()
        {
            // Without a grid _resultList keeps one entry per message; 3.17.2 gives three distinct
            // ones, one each for Assets, CurrentAssets and Revenue.
            ValidateManager manager = new ValidateManager { CurDts = DTS.Load(Path.Combine(_dir, "test.xsd"), new Config()), ShowUnPass = true };
            manager.Validate("财政部分类标准编报规则校验", "2012");

            Assert.Equal(3, manager._resultList.Where(t => t.ValidateId == "3.17.2").Select(t => t.ResultMsg).Distinct().Count());
        }

        [Fact]
        public void ValidateManagerGoesOnPastAPresentationArcWhoseLocatorIsMissing()
        {
            string pre = Path.Combine(_dir, "test_pre.xml");
            // The arc now points at a locator label that does not exist; loading and validation
            // still finish.
            File.WriteAllText(pre, File.ReadAllText(pre).Replace("xlink:to=\"NonCurrentAssets\"", "xlink:to=\"NoSuchLoc\""));
            ValidateManager manager = new ValidateManager { CurDts = DTS.Load(Path.Combine(_dir, "test.xsd"), new Config()), ShowUnPass = true };
            manager.Validate("财政部分类标准编报规则校验", "2012");

            // The arc is left out: NonCurrentAssets and its terse label no longer fail 4.20.4.
            Assert.Equal(new[] { "3.13", "3.17.1", "3.17.2", "4.18", "4.19.6" }, manager._resultList.Select(t => t.ValidateId).Distinct());
        }

        [Fact]
        public void ValidateManagerRunsTheEdgarTaxonomyRulesOnATaxonomyWithNoInstance()
        {
            using (AxJQGridView grid = new AxJQGridView())
            {
                // ShowPass is set as well, so all five EDGAR taxonomy rules appear, passed or not;
                // the year is null for this set.
                ValidateManager manager = new ValidateManager(grid) { CurDts = DTS.Load(Path.Combine(_dir, "test.xsd"), new Config()), ShowPass = true, ShowUnPass = true };
                manager.Validate("分类标准EDGAR规则校验", null);

                Assert.Equal(new[] { "EFM 6.3.3", "EFM 6.3.11", "EFM 6.16.1", "EFM 6.16.5", "EFM 6.16.6" }, manager._resultList.Select(t => t.ValidateId));
            }
        }

        [Fact]
        public void ValidateManager2013RunsTheCasTaxonomyRulesWithTheConditionsOfTheDialog()
        {
            DTS dts = DTS.Load(Path.Combine(_dir, "test.xsd"), new Config());
            using (AxJQGridView grid = new AxJQGridView())
            {
                ValidateManager manager = new ValidateManager(grid) { CurDts = dts, ShowUnPass = true };
                // Accepts the condition dialog as it stands: general taxonomy (rt_Cas), no company url.
                EventHandler accept = null;
                accept = delegate
                {
                    CasValidateConditionForm form = Application.OpenForms.OfType<CasValidateConditionForm>().FirstOrDefault();
                    if (form != null && form.Visible)
                    {
                        Application.Idle -= accept;
                        ((Button)form.AcceptButton).PerformClick();
                    }
                };
                Application.Idle += accept;
                manager.Validate("财政部分类标准编报规则校验", "2013");

                List<string> failed = manager._resultList.Select(t => t.ValidateId).ToList();
                // 4.26.4 checks role URIs only for a general-taxonomy extension, 4.26.5 only for an industry one.
                Assert.Contains("4.26.4", failed);
                Assert.DoesNotContain("4.26.5", failed);
                Assert.Contains("3.18.2", failed);
                Assert.Contains("IncomeStatement", manager._resultList.Single(t => t.ValidateId == "4.26.4").ErrorMsg);
            }
        }

        /// <summary>
        /// Writes a schema of the general taxonomy's namespace into the sub folder "cas", whose files
        /// are read-only as the general taxonomy's are, imports it into test.xsd and gives that path.
        /// </summary>
        private string ImportCasSchema(string fileName, string schema)
        {
            Directory.CreateDirectory(Path.Combine(_dir, "cas"));
            File.WriteAllText(Path.Combine(_dir, "cas", fileName), schema);
            string xsd = Path.Combine(_dir, "test.xsd");
            // The new import goes before the first existing import in test.xsd.
            File.WriteAllText(xsd, File.ReadAllText(xsd).Replace("<xsd:import ", "<xsd:import namespace=\"http://xbrl.mof.gov.cn/taxonomy/cas\" schemaLocation=\"cas/" + fileName + "\" /><xsd:import "));
            return xsd;
        }

        [Fact]
        public void CasRule4263PassesTheGeneralTaxonomyRolesThatAnExtensionImports()
        {
            // The imported schema declares a role in the general taxonomy's namespace and folder,
            // which 4.26.3 must not count against the extension.
            string xsd = ImportCasSchema("cas_roles.xsd",
                "<xsd:schema targetNamespace=\"http://xbrl.mof.gov.cn/taxonomy/cas\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:link=\"http://www.xbrl.org/2003/linkbase\"><xsd:annotation><xsd:appinfo>" +
                "<link:roleType id=\"cas_30_2010-09-30_role-130000\" roleURI=\"http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-130000\"><link:definition>[130000] 财务报表一般信息</link:definition><link:usedOn>link:presentationLink</link:usedOn></link:roleType>" +
                "</xsd:appinfo></xsd:annotation></xsd:schema>");
            using (AxJQGridView grid = new AxJQGridView())
            {
                ValidateManager manager = new ValidateManager(grid) { CurDts = DTS.Load(xsd, new Config()), ShowUnPass = true };
                EventHandler accept = null;
                accept = delegate
                {
                    CasValidateConditionForm form = Application.OpenForms.OfType<CasValidateConditionForm>().FirstOrDefault();
                    if (form != null && form.Visible)
                    {
                        Application.Idle -= accept;
                        ((Button)form.AcceptButton).PerformClick();
                    }
                };
                Application.Idle += accept;
                manager.Validate("财政部分类标准编报规则校验", "2013");

                List<string> failed = manager._resultList.Select(t => t.ValidateId).ToList();
                // NotEmpty shows the set really ran, so the missing 4.26.3 is not just an empty
                // run.
                Assert.NotEmpty(failed);
                Assert.DoesNotContain("4.26.3", failed);
            }
        }

        [Fact]
        public void CasRule4201SkipsTheLabelsOfTheGeneralTaxonomyThatAnExtensionImports()
        {
            // The imported schema declares CashEquivalents and refers to a label linkbase in the
            // same cas folder.
            string xsd = ImportCasSchema("cas_core.xsd",
                "<xsd:schema targetNamespace=\"http://xbrl.mof.gov.cn/taxonomy/cas\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xbrli=\"http://www.xbrl.org/2003/instance\" xmlns:link=\"http://www.xbrl.org/2003/linkbase\" xmlns:xlink=\"http://www.w3.org/1999/xlink\"><xsd:annotation><xsd:appinfo>" +
                "<link:linkbaseRef xlink:type=\"simple\" xlink:href=\"cas_lab.xml\" xlink:role=\"http://www.xbrl.org/2003/role/labelLinkbaseRef\" xlink:arcrole=\"http://www.w3.org/1999/xlink/properties/linkbase\" /></xsd:appinfo></xsd:annotation>" +
                "<xsd:element name=\"CashEquivalents\" id=\"cas_CashEquivalents\" type=\"xbrli:monetaryItemType\" substitutionGroup=\"xbrli:item\" nillable=\"true\" xbrli:periodType=\"instant\" /></xsd:schema>");
            // The label text here contains an ampersand, as the extension's Assets label does.
            File.WriteAllText(Path.Combine(_dir, "cas", "cas_lab.xml"),
                "<link:linkbase xmlns:link=\"http://www.xbrl.org/2003/linkbase\" xmlns:xlink=\"http://www.w3.org/1999/xlink\"><link:labelLink xlink:type=\"extended\" xlink:role=\"http://www.xbrl.org/2003/role/link\">" +
                "<link:loc xlink:type=\"locator\" xlink:href=\"cas_core.xsd#cas_CashEquivalents\" xlink:label=\"CashEquivalents\" />" +
                "<link:label xlink:type=\"resource\" xlink:label=\"label_CashEquivalents\" xlink:role=\"http://www.xbrl.org/2003/role/label\" xml:lang=\"en\">Cash &amp; cash equivalents</link:label>" +
                "<link:labelArc xlink:type=\"arc\" xlink:arcrole=\"http://www.xbrl.org/2003/arcrole/concept-label\" xlink:from=\"CashEquivalents\" xlink:to=\"label_CashEquivalents\" /></link:labelLink></link:linkbase>");
            Cas2013.No4_20_1 rule = new Cas2013.No4_20_1();

            // The rule fails only because of the extension's own label, and the imported
            // CashEquivalents label is skipped.
            Assert.False(rule.Validate(new ValidateCase { Dts = DTS.Load(xsd, new Config()) }));
            // Only the extension's own label "Assets & holdings" is reported.
            Assert.Contains("Assets", Assert.Single(rule.Msg.Msg).MsgInfo);
        }
    }
}
