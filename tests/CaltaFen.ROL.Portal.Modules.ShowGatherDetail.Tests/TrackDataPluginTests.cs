/*
 * Checks that plugging the trace plug-in into a fake data-entry screen adds one toolbar button and
 * sets its visibility and enabled state by form type. FormStudio implements the four screen
 * interfaces itself, so the plug-in's calls through ToolBar, FormSelector and Services all reach
 * the same object. That object records each added item, the last state for each item name and the
 * number of Update calls, and the test then inspects them.
 */
using System.Collections.Generic;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Query.ShowDetail.CS.TrackData;
using CaltaFen.ROL.UI.Controls;
using CaltaFen.ROL.UI.DataInput.Plugin;
using Xunit;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Tests
{
    /// <summary>
    /// The data-entry screen as the portal hands it to its plug-ins: a toolbar that keeps what it
    /// is given, a form of some type, services not yet started.
    /// </summary>
    internal class FormStudio : IPluggableFormStudioNew, IFormToolBar, IFormSelector, IFormServices
    {
        public readonly List<ToolItem> Items = new List<ToolItem>();
        /// <summary>
        /// Keyed by item name and stored as {visible, enabled}; a later UpdateItemState for the
        /// same name overwrites the earlier pair.
        /// </summary>
        public readonly Dictionary<string, bool[]> States = new Dictionary<string, bool[]>();
        public int Updates;

        public FormStudio(FormType formType)
        {
            ActiveFormType = formType;
        }

        public IFormToolBar ToolBar { get { return this; } }
        public IFormSelector FormSelector { get { return this; } }
        public IFormServices Services { get { return this; } }
        public FormType ActiveFormType { get; private set; }
        /// <summary>
        /// Reports the services as not started, and the plug-in is called while they are in that
        /// state.
        /// </summary>
        public bool Inited { get { return false; } }

        /// <summary>
        /// The click handler is dropped, so clicks on the button cannot be exercised through this
        /// studio.
        /// </summary>
        public void AddItem(ToolItem item, ToolBarItemClick onClick) { Items.Add(item); }
        public void UpdateItemState(string name, bool visible, bool enabled) { States[name] = new[] { visible, enabled }; }
        public void Update() { Updates++; }
    }

    public class TrackDataPluginTests
    {
        [Theory]
        [InlineData(FormType.ft_FixForm, true)]
        [InlineData(FormType.Summary, false)]
        public void PluggingInAddsTheTraceButtonShownOnlyOnFormsThatHoldData(FormType formType, bool shown)
        {
            var studio = new FormStudio(formType);

            // The first argument is null, so the test depends on PlugIn using only the studio to
            // add and set up the button.
            new TrackDataPlugin().PlugIn(null, studio);

            ToolItem item = Assert.Single(studio.Items);
            Assert.Equal("DataBrowse_TrackData", item.Name);
            Assert.Equal("数据追溯", item.Title);
            // Both flags follow the form type: ft_FixForm gives {true, true} and Summary gives
            // {false, false}.
            Assert.Equal(new[] { shown, shown }, studio.States["DataBrowse_TrackData"]);
            Assert.Equal(1, studio.Updates);
        }
    }
}
