/*
 * Holds the settings of one gather-detail view as plain auto-properties, with no logic of its own.
 * It is shared through the QueryGlobalBaseProvider base class and the IShowPenetrateGlobalProvider
 * contract. Every value stays at its type default until a caller assigns it.
 */
using System.Collections.Generic;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global {
    public class ShowPenetrateGlobalProvider : CaltaFen.ROL.UI.QueryPanel.Global.QueryGlobalBaseProvider, IShowPenetrateGlobalProvider {

        public string BaseEntity { get; set; }
         public string SelectedEntity { get; set; }
        public bool ReadOnly { get; set; }
        public bool SamePeriodIncrease { get; set; }
        public bool PreviousPeriodIncrease { get; set; }
        public List<int> DataLinkIds { get; set; }
        /// <summary>
        /// Keys map to lists of ShowItem, and nothing here checks or fills them, so a reader must
        /// expect null until the owner assigns the dictionary.
        /// </summary>
        public Dictionary<string, List<ShowItem>> SamePeriodLinks { get; set; }
        public string OrderString { get; set; }
        public bool ShowDirectChildOnly { get; set; }
         public string AmountUnit { get; set; }
        public int Scale { get; set; }
         /// <summary>
         /// ReferenceType is the member this provider has that ShowTrackDataProvider lacks.
         /// </summary>
         public RefType ReferenceType { get; set; }
         public string Period { get; set; }
         public int TaskId { get; set; }
         public int EntityViewId { get; set; }
        public CaltaFen.ROL.Query.IQueryBlock BlockItem { get; set; }
         public string BlockSelectedEntityKeyData { get; set; }
         public bool IsTranspose { get; set; }
         public string GatherType { get; set; }
    }
}
