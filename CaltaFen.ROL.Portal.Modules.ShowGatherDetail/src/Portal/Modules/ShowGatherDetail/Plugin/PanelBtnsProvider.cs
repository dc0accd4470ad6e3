using CaltaFen.ROL.UI.QueryPanel.Workspace;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin
{
    /// <summary>
    /// The buttons of the detail pages' panels (the pages' Transpose, Refresh, Export, Print and
    /// Diagram), handed to the panel each time a page rebuilds its block.
    /// </summary>
    public class PanelBtnsProvider : IPanelBtnsProvider
    {
    }
}
