using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls.Data
{
    /// <summary>
    /// The provider of a data set: what it holds is the result-script provider's (name to evaluate,
    /// other values, index, tag).
    /// </summary>
    [ModelProvider(typeof(WebDataSetProvider))]
    public interface IWebDataSetProvider : IResultScriptModelProvider
    {
    }
}
