/*
 * Holds the state a gather detail page keeps between calls: task, period, entity view and group,
 * data links, query block, display options and the two increase switches. The ModelProvider
 * attribute binds the interface to ShowGatherGlobalProvider. It also takes on the base query
 * provider and studio provider contracts, so an implementation must satisfy both.
 */
namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global
{
    using CaltaFen.ROL.Query;
    using CaltaFen.ROL.UI.Model.Common;
    using CaltaFen.ROL.UI.Plugin;
    using CaltaFen.ROL.UI.QueryPanel.Global;
    using System.Collections.Generic;

    [ModelProvider(typeof(ShowGatherGlobalProvider))]
    public interface IShowGatherGlobalProvider : IQueryGlobalBaseProvider, IStudioProvider
    {
        /// <summary>
        /// Each int key maps to its own list of gather conditions.
        /// </summary>
        IDictionary<int, List<GatherCondition>> ConditionData { get; set; }

        IDictionary<int, int> GradeFields { get; set; }

        string OrderString { get; set; }

        /// <summary>
        /// This provider types ShowDirectChildOnly as int, while the penetrate and track data
        /// providers declare it as bool.
        /// </summary>
        int ShowDirectChildOnly { get; set; }

        string AmountUnit { get; set; }

        int Scale { get; set; }

        RefType ReferenceType { get; set; }

        string Period { get; set; }

        int TaskId { get; set; }

        int EntityViewId { get; set; }

        int EntityGroupId { get; set; }

        List<int> DataLinkIds { get; set; }

        IQueryBlock BlockItem { get; set; }

        string BlockSelectedEntityKeyData { get; set; }

        bool IsTranspose { get; set; }

        string GatherType { get; set; }

        /// <summary>the data area (unit) the grid reads, the page's DataAreaCode</summary>
        string DataArea { get; set; }

        int RowCount { get; set; }

        Dictionary<string, List<ShowItem>> SamePeriodLinks { get; set; }

        IDictionary<int, string[]> DefaultDimision { get; set; }

        string BaseEntity { get; set; }

        string SelectedEntity { get; set; }

        bool ReadOnly { get; set; }

        /// <summary>
        /// The two increase switches are separate booleans, so both comparisons can be on at once,
        /// like the combinable CalculateType flags.
        /// </summary>
        bool SamePeriodIncrease { get; set; }

        bool PreviousPeriodIncrease { get; set; }
    }
}
