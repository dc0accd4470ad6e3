/*
 * Message carrying a data source name and the new version that DataSourceService.Update assigned.
 */
namespace CaltaFen.ROL.UI.Model.Data
{
    public class MSGDataSourceUpdated
    {
        public string Name { get; private set; }

        public int Versiotn { get; private set; }

        public MSGDataSourceUpdated(string name, int version)
        {
            Name = name;
            Versiotn = version;
        }
    }
}
