/*
 * Plugs GatherDetailPlugin into a FormStudio of each form type and checks that it adds the summary
 * and history buttons in that order. Both states of each button are true on fixed forms and false
 * on FloatRelation forms, and the studio is refreshed once.
 */
using System.Linq;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Query.ShowDetail.CS;
using Xunit;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Tests
{
    public class GatherDetailPluginTests
    {
        [Theory]
        [InlineData(FormType.ft_FixForm, true)]
        [InlineData(FormType.FloatRelation, false)]
        public void PluggingInAddsTheSummaryAndHistoryButtonsOffOnRelationForms(FormType formType, bool shown)
        {
            var studio = new FormStudio(formType);

            // A null context is enough for this plug-in step.
            new GatherDetailPlugin().PlugIn(null, studio);

            Assert.Equal(new[] { "databrowse_gather", "databrowse_history" }, studio.Items.Select(i => i.Name));
            Assert.Equal(new[] { shown, shown }, studio.States["databrowse_gather"]);
            Assert.Equal(new[] { shown, shown }, studio.States["databrowse_history"]);
            Assert.Equal(1, studio.Updates);
        }
    }
}
