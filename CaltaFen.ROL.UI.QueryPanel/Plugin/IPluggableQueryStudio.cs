using CaltaFen.ROL.UI.Plugin;

namespace CaltaFen.ROL.UI.QueryPanel.Plugin
{
    /// <summary>A query page as the portal hands it to its plug-ins.</summary>
    public interface IPluggableQueryStudio : IStudio
    {
    }

    /// <summary>The services a query page offers its plug-ins.</summary>
    public interface IQueryServices
    {
    }

    /// <summary>A plug-in's view of the model it works on.</summary>
    public interface IPluginModel
    {
    }
}
