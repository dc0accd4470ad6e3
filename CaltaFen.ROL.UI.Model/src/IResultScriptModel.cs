using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// the interface used to get *ResultData* instances'script.
    /// </summary>
    public interface IResultScriptModel
    {
        /// <summary>
        /// get the result datas.
        /// </summary>
        /// <returns>the result datas.</returns>
        IEnumerable<ResultData> GetScriptObjects();
    }
}
