/*
 * One page-load request for a floating region, giving the region, form, page index and paging
 * values. It is marked serializable, and NewPageSize is fixed by the constructor.
 */
namespace CaltaFen.ROL.UI.Controls.Grid
{
    [System.Serializable]
    public class RegionDataLoadInfo
    {
        public RegionDataLoadInfo(int pageSize)
        {
            NewPageSize = pageSize;
        }

        public int FormId { get; set; }
        public int RecRemain { get; set; }
        public int RegionId { get; set; }
        public int CurPageIdx { get; set; }
        public int PageStart { get; set; }
        public int PageCount { get; set; }
        public bool PagesLoaded { get; set; }
        public int NewPageSize { get; internal set; }
    }
}
