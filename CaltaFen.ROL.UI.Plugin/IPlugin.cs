using CaltaFen.Nep;

namespace CaltaFen.ROL.UI.Plugin
{
    /// <summary>
    /// A screen of the portal that plug-ins extend (a data-entry form, a query page); the portal
    /// that loads the plug-ins hands it in.
    /// </summary>
    public interface IStudio
    {
    }

    /// <summary>
    /// A plug-in of a studio: the portal calls Initialize, then PlugIn when the studio is shown,
    /// and PlugOut when it leaves.
    /// </summary>
    public interface IPlugin
    {
        void Initialize(IContext context, IStudio studio);

        void PlugIn(IContext context, IStudio studio);

        void PlugOut(IContext context, IStudio studio);
    }
}
