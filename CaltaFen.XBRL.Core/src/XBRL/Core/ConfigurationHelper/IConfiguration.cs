using System.Configuration;

namespace CaltaFen.XBRL.Core.ConfigurationHelper
{
    /// <summary>
    /// A settings class that ConfigurationHelper.LoadEx hands the loaded configuration to.
    /// </summary>
    public interface IConfiguration
    {
        Configuration Configuration { get; set; }
    }
}
