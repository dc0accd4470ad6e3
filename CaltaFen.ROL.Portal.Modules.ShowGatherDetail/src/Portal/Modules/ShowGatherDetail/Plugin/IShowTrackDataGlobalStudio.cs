/*
 * Studio for the track data page, exposing the shared IPFSServices through a get-only property.
 */
namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin
{
    using CaltaFen.ROL.UI.Plugin;
    using CaltaFen.ROL.UI.QueryPanel.Plugin;

    public interface IShowTrackDataGlobalStudio : IPluggableQueryStudio, IStudio
    {
        IPFSServices Services { get; }
    }
}
