/*
 * Track data node kinds, numbered from 1, so zero matches none.
 */
namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail
{
    public enum TrackDataNodeType
    {
        Field = 1,
        DataLink = 2,
        Formula = 3
    }
}
