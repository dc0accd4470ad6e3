// Model interfaces the controls implement and no file of the tree declares, and the tree key.
using CaltaFen.ROL.UI.Controls.Actions;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    [Model]
    public interface IWebChart
    {
    }

    [Model]
    public interface IWebForm : ICommand
    {
    }

    /// <summary>
    /// The old toolbar (WebToolbar, on IWebToolbarProvider).
    /// </summary>
    [Model]
    [ModelScriptExpansion(typeof(Resource), "WebToolbarExpansion_old")]
    public interface IWebToolbarOld : ICommand
    {
    }

    /// <summary>
    /// A key of a tree node the client selected, as a table key (WebTableKey) is for a table row.
    /// </summary>
    public class WebTreeKey
    {
        public string Gid { get; set; }
        public string Group { get; set; }
        public string Tag { get; set; }
    }
}
