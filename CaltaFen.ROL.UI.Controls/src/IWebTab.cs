/*
 * Declares a clickable tab model, with TabExpansion script, and its WebTabProvider state: Items
 * set by the server, a SelectedItem read back and a read-write SelectedIndex.
 */
using CaltaFen.ROL.UI.Controls.Actions;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    [Model]
    [ModelScriptExpansion(typeof(Resource), "TabExpansion")]
    public interface IWebTab : IClick
    {
    }

    [ModelProvider(typeof(WebTabProvider))]
    public interface IWebTabProvider
    {
        WebTabItem SelectedItem { get; }

        WebTabItem[] Items { set; }

        int SelectedIndex { get; set; }
    }

}
