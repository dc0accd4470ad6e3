/*
 * Declares a panel container model and its provider state: the server reads every panel definition
 * plus the selected and commanded panel, and pushes deletions by name, additions and updates.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    [Model]
    [ModelScriptExpansion(typeof(Resource), "PanelContainerExpansion")]
    public interface IWebPanelContainer 
    {
    }

    [ModelProvider(typeof(WebPanelContainerProvider))]
    public interface IWebPanelContainerProvider
    {
        PanelDefine[] AllPanelsDefine { get; }
        string[] DeletePanelsName { set; }
        PanelDefine[] AddPanelDefines { set; }
        PanelDefine[] UpdatePanelDefines { set; }
        string SelectedName { get; set; }
        string CommandPanelName { get; }
        string CommandName { get; }
        TitleViewMode TitleViewMode { get; set; }
    }

    public enum TitleViewMode
    {
        OverFlowUp = 1,
        Insert = 2,
        None = 3,
        OverFlowUp2 = 4,
        /// <summary>
        /// Default has the same value 1 as OverFlowUp, so the two compare equal and are
        /// interchangeable.
        /// </summary>
        Default = 1,
        OnlyTitle=5
    }

}
