/*
 * Extension attribute that declares a named data source. DataSourceService instantiates
 * DataSourceType through its parameterless constructor and turns a non-null DataSourceParam into
 * the source's Params. It then registers the source under Name with Version. The shorter
 * constructors leave DataSourceParam null and Version 0.
 */
using System;

namespace CaltaFen.ROL.UI.Model.Data
{
    using Framework.Asm;

    public class DataSourceAttribute : ExtensionAttribute
    {
        public string Name { get; set; }

        public Type DataSourceType { get; set; }

        public string DataSourceParam { get; set; }
        
        public int Version { get; set; }

        public DataSourceAttribute(string name, Type dataSourceType)
        {
            this.Name = name;
            this.DataSourceType = dataSourceType;
            this.Version = 0;
        }

        public DataSourceAttribute(string name, Type dataSourceType,string dataSourceParam)
        {
            this.Name = name;
            this.DataSourceType = dataSourceType;
            this.DataSourceParam = dataSourceParam;
            this.Version = 0;
        }

        public DataSourceAttribute(string name, Type dataSourceType, string dataSourceParam, int version)
        {
            this.Name = name;
            this.DataSourceType = dataSourceType;
            this.DataSourceParam = dataSourceParam;
            this.Version = version;
        }
    }
}
