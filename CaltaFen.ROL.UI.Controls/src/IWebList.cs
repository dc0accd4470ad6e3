/*
 * Declares the list model, with WebListExpansion script, and its WebListProvider state: items are
 * pushed to the client through Items and AppendItems, selections are set by key and read back as
 * items, and a command name and item key are read after a client command.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    [Model]
    [ModelScriptExpansion(typeof(Resource), "WebListExpansion")]
    public interface IWebList 
    {
    }

    [ModelProvider(typeof(WebListProvider))]
    public interface IWebListProvider
    {
        /// <summary>
        /// A truthy value raises a browser alert; a falsy value does nothing.
        /// </summary>
        [ModelScriptSetter("if(value){alert(value);}")]
        string AlertMessage { set; }

        bool IsPostBackItems { get; set; }

        string CurrentText { get; set; }

        string[] SelectedKeys { set; }

        WebListItem[] SelectedItems { get; }

        WebListItem[] Items { set; }

        WebListItem[] PostBackItems { get; }

        WebListItem[] AppendItems { set; }

        string CommandName { get; }

        string CommandItemKey { get; }

        object Tag { get; set; }
    }
}
