using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Model.Data
{
    /// <summary>
    /// the component data source interface.
    /// </summary>
    public interface IDataSource
    {
        /// <summary>
        /// load data.
        /// </summary>
        /// <returns>the data set.</returns>
        IEnumerable<string> LoadData();
        /// <summary>
        /// number context.
        /// </summary>
        object Params { get; set; }
        /// <summary>
        /// result index.
        /// </summary>
        int Index { get; set; }
    }
}
