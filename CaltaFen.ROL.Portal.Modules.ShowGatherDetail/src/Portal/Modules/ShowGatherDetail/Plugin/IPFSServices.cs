/*
 * Service contract shared by the three detail studios, joining query services and the plugin
 * model. It adds the page context: task, entity view, data area code, reference type, data links,
 * same-period items, selected entity, amount unit, scale and period. SetModelProperty is its only
 * method.
 */
namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin
{
    using CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global;
    using CaltaFen.ROL.UI.Plugin;
    using CaltaFen.ROL.UI.QueryPanel.Plugin;
    using System.Collections.Generic;

    public interface IPFSServices : IQueryServices, IPluginModel
    {
        void SetModelProperty();

        int EntityViewId { get; set; }

        int TaskId { get; set; }

        string DataAreaCode { get; set; }

        RefType ReferenceType { get; set; }

        List<int> DataLinkIds { get; set; }

        Dictionary<string, List<ShowItem>> SamePeriodDict { get; set; }

        string SelectedEntity { get; set; }

        string AmountUnit { get; set; }

        int Scale { get; set; }

        string Period { get; set; }
    }
}
