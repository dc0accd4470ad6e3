/*
 * Shared state for the track data page, bound to ShowTrackDataProvider through the ModelProvider
 * attribute and built on the base query and studio provider contracts. It keeps the penetrate
 * provider's query context but has no ReferenceType.
 */
namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global
{
    using CaltaFen.ROL.Query;
    using CaltaFen.ROL.UI.Model.Common;
    using CaltaFen.ROL.UI.Plugin;
    using CaltaFen.ROL.UI.QueryPanel.Global;
    using System.Collections.Generic;

    [ModelProvider(typeof(ShowTrackDataProvider))]
    public interface IShowTrackDataProvider : IQueryGlobalBaseProvider, IStudioProvider
    {
        string OrderString { get; set; }

        bool ShowDirectChildOnly { get; set; }

        string AmountUnit { get; set; }

        int Scale { get; set; }

        string Period { get; set; }

        int TaskId { get; set; }

        int EntityViewId { get; set; }

        List<int> DataLinkIds { get; set; }

        IQueryBlock BlockItem { get; set; }

        string BlockSelectedEntityKeyData { get; set; }

        bool IsTranspose { get; set; }

        string GatherType { get; set; }

        Dictionary<string, List<ShowItem>> SamePeriodLinks { get; set; }

        string BaseEntity { get; set; }

        string SelectedEntity { get; set; }

        bool ReadOnly { get; set; }

        /// <summary>
        /// Same-period and previous-period switches are independent, so both may be true together.
        /// </summary>
        bool SamePeriodIncrease { get; set; }

        bool PreviousPeriodIncrease { get; set; }
    }
}
