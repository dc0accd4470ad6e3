/*
 * Builds the default configuration with definitions shown, copying cache path and language from
 * the taxonomy configuration when one is loaded; it also sets CommonConst.DefaultLang, falling
 * back to CommonConst's default, while config.Lang itself may stay null.
 */
using CaltaFen.XBRL.Core.ConfigurationHelper;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Core.Common
{
    public static class ConfigHelper
    {
        public static IConfig CreateDefConfig()
        {
            var config = new Config
            {
                IsShowDefinition = true,
            };

            if(TaxonomyConfiguration.Instance.Configuration != null)
            {
                config.XMLPath = TaxonomyConfiguration.Instance.CachePath;
                config.Lang = TaxonomyConfiguration.Instance.Lang;
            }

            var defLang = config.Lang ?? CommonConst.GetDefaultLang();
            CommonConst.DefaultLang = defLang;

            return config;
        }
    }
}
