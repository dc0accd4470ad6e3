/*
 * Detail source kind; numbering from 1 leaves the default zero matching neither member.
 */
namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global
{
    public enum RefType
    {
        HistoryDetail = 1,
        GatherDetail = 2
    }
}
