/*
 * Abstract data source: subclasses supply LoadData, and callers set Params and Index before
 * loading.
 */
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Model.Data
{
    public abstract class DataSource : IDataSource
    {
        public abstract IEnumerable<string> LoadData();

        public object Params { get; set; }

        public int Index { get; set; }

        protected DataSource() { }
    }
}
