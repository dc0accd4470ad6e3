/*
 * Read-only startup settings: application name and version, resource assembly name, properties
 * name, and the root, library, config, data, persistence and log locations.
 */
namespace CaltaFen.ROL.XBRL.Core.Services
{
    public interface IStartupSettings
    {
        string ResourceAssemblyName { get; }
        string ApplicationName { get; }
        string ApplicationVersion { get; }
        string ApplicationRootPath { get; }
        string ApplicationLibPath { get; }
        string ConfigDirectory { get; }
        string DataDirectory { get; }
        string DomPersistencePath { get; }
        string LogFileDirectory { get; }
        string PropertiesName { get; }
    }

}
