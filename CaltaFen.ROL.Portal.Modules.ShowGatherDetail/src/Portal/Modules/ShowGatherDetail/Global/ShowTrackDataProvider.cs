/*
 * Holds the settings of a data-tracking view as plain auto-properties for IShowTrackDataProvider,
 * built on QueryGlobalBaseProvider. It carries the same members as ShowPenetrateGlobalProvider
 * except ReferenceType. No member validates or derives anything, so reference-typed values such as
 * DataLinkIds, SamePeriodLinks and BlockItem stay null until assigned.
 */
using System.Collections.Generic;
using CaltaFen.ROL.Query;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global {
   public class ShowTrackDataProvider : CaltaFen.ROL.UI.QueryPanel.Global.QueryGlobalBaseProvider, IShowTrackDataProvider {

        public string BaseEntity { get; set; }
         public string SelectedEntity { get; set; }
        public bool ReadOnly { get; set; }
        public bool SamePeriodIncrease { get; set; }
        public bool PreviousPeriodIncrease { get; set; }
        public List<int> DataLinkIds { get; set; }
        public Dictionary<string, List<ShowItem>> SamePeriodLinks { get; set; }
        public string OrderString { get; set; }
        public bool ShowDirectChildOnly { get; set; }
         public string AmountUnit { get; set; }
        public int Scale { get; set; }
         public string Period { get; set; }
         public int TaskId { get; set; }
         public int EntityViewId { get; set; }
        public IQueryBlock BlockItem { get; set; }
         public string BlockSelectedEntityKeyData { get; set; }
         public bool IsTranspose { get; set; }
         public string GatherType { get; set; }
    }
}
