/*
 * Model interface for the gather detail page's commands, such as refresh, requery, export and
 * transpose, plus GetBlockItem, which builds a query block item from default drag definitions.
 */
namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global
{
    using CaltaFen.ROL.Query;
    using CaltaFen.ROL.UI.Model.Common;
    using CaltaFen.ROL.UI.QueryPanel.Common;

    [Model]
    public interface IShowGatherDetailGlobal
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
