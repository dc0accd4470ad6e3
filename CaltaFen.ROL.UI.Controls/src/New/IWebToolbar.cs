/*
 * Declares the New toolbar model, with ToolbarExpansion script, and its WebToolbarProvider state:
 * item data set and read through separate dictionaries, disabled and hidden states held as Sign
 * values, and titles, icons and items pushed to the client.
 */
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Model.Types;
using System.Collections.Generic;
using CaltaFen.ROL.UI.Model;

namespace CaltaFen.ROL.UI.Controls.New
{
    /// <summary>
    /// WEB工具条
    /// </summary>
    [Model]
    [ModelScriptExpansion(typeof(Resource), "ToolbarExpansion")]
    public interface IWebToolbar
    {

    }

    [ModelProvider(typeof(WebToolbarProvider))]
    public interface IWebToolbarProvider
    {
        [ModelScriptSetter("if(value){jAlert(value,'提示');}")]
        string AlertMessage { set; }
        Dictionary<string, object> ItemDataSet { set; }
        Dictionary<string, object> ItemDataGet { get; }
        Sign DisabledStates { get; set; }
        Sign HiddenStates { get; set; }
        string CommandName { get; }
        Dictionary<string, object> ItemTitles { set; }
        Dictionary<string, object> ItemIcons { set; }
        ToolItem[] Items { set; }
    }
}
