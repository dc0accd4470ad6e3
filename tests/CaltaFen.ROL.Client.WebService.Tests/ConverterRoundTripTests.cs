/*
 * Checks that the converters between the definition types and the web service proxy types lose
 * nothing on the way. A fully filled FormDefine goes to the form service type and back; the run
 * options that submit by both unit and form, and the formula scheme entity type, go through the
 * service enums and back; and an enum tree whose children point back to their parent is converted
 * to the BM business proxy type.
 */
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.Client.Webservice.Convent;
using CaltaFen.ROL.Definitions;
using Xunit;

namespace CaltaFen.ROL.Client.WebService.Tests
{
    public class ConverterRoundTripTests
    {
        [Fact]
        public void FormDefineSurvivesTheTripToTheFormServiceProxyAndBack()
        {
            var form = new FormDefine
            {
                ID = 7, Title = "Balance sheet", Order = "01.02", TaskId = 3, Code = "BS01",
                SubTitle = "sub", Description = "desc", SerialNumber = "A-1", MeasureUnit = "CNY",
                ActiveCondition = "[a]>0", FillingGuide = "guide", TextData = "text",
                BinaryData = new byte[] { 1, 2 }, XlsData = new byte[] { 3 }, AnalData = new byte[] { 4 },
                VersionFlag = "v2", FormType = FormType.ft_Analysis, ServerCode = "S1",
                FormulaShare = true, FetchCondition = "fetch", BigDataChanged = true
            };

            FormDefine back = ViewTypeConvert.ToDBFormDefine(ViewTypeConvert.ToWSFormDefine(form));

            // Every public property is compared by reflection, so a new property is covered too;
            // the static Equals compares strings, numbers and enums by value and the byte arrays
            // by reference, and the property name labels any failure.
            foreach (var property in typeof(FormDefine).GetProperties())
            {
                Assert.True(Equals(property.GetValue(form), property.GetValue(back)), property.Name);
            }
        }

        [Fact]
        public void ByUnitAndFormRunOptionsAndTheFormulaSchemeEntityTypeCrossBetweenTheServices()
        {
            // Each option goes to the task service type and back and must come out as the option
            // it started as.
            foreach (var option in new[] { Webservice.TaskService.TaskRunOptions.tr_SubmitByBothUnitAndForm,
                Webservice.TaskService.TaskRunOptions.tr_SubmitAndApproveByBothUnitAndForm, Webservice.TaskService.TaskRunOptions.tr_TrackingSubmitAndApproveByBothUnitAndForm })
            {
                Assert.Equal(option, EnumConvert.ToTSTaskRunOptions(EnumConvert.ToWSTaskRunOptionsFormTaskService(option)));
            }
            Assert.Equal(ParamCheck.Enum.MasterEntityType.me_FormulaScheme,
                EnumConvert.ToDBEntityType(EnumConvert.ToCSEntityType(ParamCheck.Enum.MasterEntityType.me_FormulaScheme)));
        }

        [Fact]
        public void AnEnumTreeWhoseChildrenLinkBackToTheirParentGoesToTheBMBusinessProxy()
        {
            // Each child's ParentNode points back at the root, so the tree links in both
            // directions; the conversion has to return with the root's code and its children's
            // codes in their original order.
            var root = new BM.BusinessInterface.EnumNode { Code = "01", Title = "east", ChildNodes = new List<BM.BusinessInterface.EnumNode>() };
            foreach (string code in new[] { "0101", "0102" })
            {
                root.ChildNodes.Add(new BM.BusinessInterface.EnumNode { Code = code, Title = "unit " + code, ParentNode = root });
            }
            var enumClass = new BM.BusinessInterface.EnumClass { Title = "regions" };
            enumClass.Nodes.Add(root);

            var wsClass = WebService.Convent.BMBusinessConvert.ToWSEnumClass(enumClass);

            Assert.Equal("01", wsClass.Nodes[0].Code);
            Assert.Equal(new[] { "0101", "0102" }, wsClass.Nodes[0].ChildNodes.Select(node => node.Code));
        }
    }
}
