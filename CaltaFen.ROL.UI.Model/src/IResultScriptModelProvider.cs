using System;

namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// the model evaled name, index and tag.
    /// </summary>
    public interface IResultScriptModelProvider
    {
        /// <summary>
        /// the eval name, the property name of window object.
        /// </summary>
        string EvalName { get; }
        /// <summary>
        /// the eval script.
        /// </summary>
        string EvalScript { set; }
        /// <summary>
        /// the index of eval script array.
        /// </summary>
        int Index { get; set; }
        /// <summary>
        /// other arg. 
        /// </summary>
        object Tag { get; set; }
        /// <summary>
        /// other arg.
        /// </summary>
        object Other { get; set; }
    }
}
