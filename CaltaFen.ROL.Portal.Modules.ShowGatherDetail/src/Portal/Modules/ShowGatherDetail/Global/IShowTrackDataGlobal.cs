/*
 * Model interface for the track data page, with the same commands as the other detail globals,
 * including GetBlockItem for building a query block item from default drags.
 */
namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global
{
    using CaltaFen.ROL.Query;
    using CaltaFen.ROL.UI.Model.Common;
    using CaltaFen.ROL.UI.QueryPanel.Common;

    [Model]
    public interface IShowTrackDataGlobal
    {
        void ClearCache();
        void Diagram();
        void Export();
        QueryBlockItem GetBlockItem(QueryDragDefine[] defaultDrags);
        void Print();
        void Refresh();
        void ReQuery();
        void Transpose();
    }
}
