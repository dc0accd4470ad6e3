/*
 * Declares the toolbar's WebToolbarProvider state: HTML and control markup are pushed to the
 * client, container sizes are read back, and item data, states, titles and icons travel as
 * string-keyed dictionaries.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Model.Types;
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Controls
{
	[ModelProvider(typeof(WebToolbarProvider))]
    public interface IWebToolbarProvider
    {
        /// <summary>
        /// A truthy value is shown in a jAlert box; a falsy value shows nothing.
        /// </summary>
        [ModelScriptSetter("if(value){jAlert(value,'提示');}")]
        string AlertMessage { set; }

        Dictionary<string, string> ToolbarHtml { set; }
        Dictionary<string, string> ToolbarCtrl { set; }

        Dictionary<string, int> ContainerWidth { get; }
        Dictionary<string, int> ContainerHeight { get; }

        Dictionary<string, object> ItemDatas { get; set; }

        Dictionary<string, object> ItemDataGet { get; }
        Dictionary<string, bool[]> ItemStates { get; set; }

        string CommandName { get; }

        Dictionary<string, object> ItemTitles { set; }
        Dictionary<string, object> ItemIcons { set; }

        ToolItem[] Items { set; }
    }

    /// <summary>
    /// Handler signature that receives a single string, the toolbar item name.
    /// </summary>
    public delegate void ToolBarItemClick(string name);
}
