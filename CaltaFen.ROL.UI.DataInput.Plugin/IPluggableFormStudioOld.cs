using System.Collections.Generic;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.UI.Controls;
using CaltaFen.ROL.UI.Plugin;

namespace CaltaFen.ROL.UI.DataInput.Plugin
{
    /// <summary>
    /// The data-entry screen (of the older portal) as a plug-in sees it: its services and the entity
    /// selector. The portal hands it in; only the members 015's plug-ins use are here.
    /// </summary>
    public interface IPluggableFormStudio : IStudio
    {
        IPluggableFormServices Services { get; }

        IEntitySelector EntitySelector { get; }
    }

    /// <summary>What the older data-entry screen offers its plug-ins.</summary>
    public interface IPluggableFormServices
    {
        /// <summary>What the browser sent with the click, by name (e.g. "SelectedFields", the cells selected).</summary>
        object UserData { get; }

        TaskDefine WorkingTask { get; }

        string WorkPeriod { get; }

        string DataAreaCode { get; }

        /// <summary>Runs a script in the browser.</summary>
        void EvalScript(string script);

        void OpenWindow(WebWindowDefine window);
    }

    /// <summary>The entity the data-entry screen works on.</summary>
    public interface IEntitySelector
    {
        /// <summary>What the browser keeps of the entity picked, by name (e.g. "EntityId").</summary>
        object EntityData { get; }

        /// <summary>The key of the entity picked, by dimension name.</summary>
        IDictionary<string, string> EntityKeys { get; }
    }
}
