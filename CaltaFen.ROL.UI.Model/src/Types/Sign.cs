using System;

namespace CaltaFen.ROL.UI.Model.Types
{
    /// <summary>
    /// A mark the client sends in place of a value (type key "S"); it carries no data.
    /// </summary>
    [Serializable]
    public sealed class Sign
    {
    }
}
