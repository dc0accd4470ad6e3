using System;

namespace CaltaFen.ROL.UI.Model.Common
{
    /// <summary>
    /// the property code.
    /// </summary>
    [Flags]
    public enum PropertyCode
    {
        /// <summary>
        /// none.
        /// </summary>
        None = 0,
        /// <summary>
        /// getter. 
        /// </summary>
        Getter = 1,
        /// <summary>
        /// setter.
        /// </summary>
        Setter = 2,
        /// <summary>
        /// Only the client sets it: the server reads it, and does not send it back.
        /// </summary>
        ClientSet = Getter
    }
}
