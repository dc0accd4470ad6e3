/*
 * Form action model whose single entry point generates the query block.
 */
namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail
{
    using CaltaFen.ROL.UI.Model.Common;

    [Model]
    public interface IGatherDetailFormAction
    {
        void GenerateQueryBlock();
    }
}
