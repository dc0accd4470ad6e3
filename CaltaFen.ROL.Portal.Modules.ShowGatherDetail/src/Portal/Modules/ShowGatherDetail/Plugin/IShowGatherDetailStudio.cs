/*
 * Studio for the gather detail page, exposing the shared IPFSServices through a get-only property.
 */
namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin
{
    using CaltaFen.ROL.UI.Plugin;
    using CaltaFen.ROL.UI.QueryPanel.Plugin;

    public interface IShowGatherDetailStudio : IPluggableQueryStudio, IStudio
    {
        IPFSServices Services { get; }
    }
}
