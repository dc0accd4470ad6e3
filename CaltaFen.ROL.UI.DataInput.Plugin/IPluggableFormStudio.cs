using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.UI.Controls;
using CaltaFen.ROL.UI.Plugin;

namespace CaltaFen.ROL.UI.DataInput.Plugin
{
    /// <summary>
    /// The data-entry screen (of the newer portal) as a plug-in sees it: its toolbar, the form
    /// shown and its services.
    /// </summary>
    public interface IPluggableFormStudioNew : IStudio
    {
        IFormToolBar ToolBar { get; }

        IFormSelector FormSelector { get; }

        IFormServices Services { get; }
    }

    /// <summary>
    /// The data-entry toolbar: a plug-in adds its buttons, with the handler their click runs.
    /// </summary>
    public interface IFormToolBar
    {
        void AddItem(ToolItem item, ToolBarItemClick onClick);

        void UpdateItemState(string name, bool visible, bool enabled);

        /// <summary>
        /// Sends the items and their states to the browser.
        /// </summary>
        void Update();
    }

    /// <summary>
    /// The form the data-entry screen shows.
    /// </summary>
    public interface IFormSelector
    {
        FormType ActiveFormType { get; }
    }

    /// <summary>
    /// What the data-entry screen offers its plug-ins.
    /// </summary>
    public interface IFormServices
    {
        /// <summary>
        /// False until the screen has sent its first page: until then a plug-in updates the
        /// toolbar itself.
        /// </summary>
        bool Inited { get; }
    }
}
