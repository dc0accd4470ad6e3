/*
 * Exposes the Lang and CachePath appSettings values of a Configuration that
 * ConfigurationHelper.LoadEx assigns, because ConfigurationHelper registers this singleton.
 * Getters read the setting each time and setters write into the in-memory Configuration. CachePath
 * also repairs itself: an empty value or a missing directory is replaced by a Resource folder
 * under Config.AppPath, which is created on demand and written back into the setting.
 */
using System.Configuration;
using System.IO;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Core.ConfigurationHelper
{
    public class TaxonomyConfiguration : IConfiguration
    {
        /// <summary>
        /// Null until it is assigned; Lang and CachePath throw NullReferenceException while it is
        /// null.
        /// </summary>
        private Configuration _configuration = null;
        private static TaxonomyConfiguration _instance;
        private static object m_LockObject = new object();

        /// <summary>
        /// Gets Instance.
        /// </summary>
        public static TaxonomyConfiguration Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (m_LockObject)
                    {
                        if (_instance == null)
                            _instance = new TaxonomyConfiguration();
                    }
                }
                return _instance;
            }
        }
        #region Configuration

        public Configuration Configuration
        {
            get 
            {
                return _configuration; 
            }
            set 
            { 
                _configuration= value; 
            }
        }

        #endregion

        #region "Language"

        private string _lang = string.Empty;
        /// <summary>
        /// Gets Lang.
        /// </summary>
        public string Lang
        {
            get
            {
                // The key must already exist in appSettings, since the indexer returns null for an
                // unknown key and both get and set would then throw.
                _lang = _configuration.AppSettings.Settings["Lang"].Value;
                return _lang;
            }
            set
            {
                _lang = value;
                _configuration.AppSettings.Settings["Lang"].Value = _lang;
            }
        }
        #endregion

        #region "CachePath"

        private string _cachePath = string.Empty;
        /// <summary>
        /// Gets CachePath.
        /// </summary>
        public string CachePath
        {
            get
            {
                _cachePath = _configuration.AppSettings.Settings["CachePath"].Value;
                // This fallback applies when the stored value is empty or names a directory that
                // no longer exists. The replacement is written to the setting in memory only, so
                // it persists only if the Configuration is saved.
                if (string.IsNullOrEmpty(_cachePath) || !Directory.Exists(_cachePath))
                {
                    string path = Path.Combine(Config.AppPath, @"Resource");
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    _cachePath = path;
                    _configuration.AppSettings.Settings["CachePath"].Value = _cachePath;
                }

                return _cachePath;
            }
            set 
            { 
                _cachePath = value;
                _configuration.AppSettings.Settings["CachePath"].Value = _cachePath;
            }
        }
        #endregion

        /// <summary>
        /// Public, unlike the constructors of the other singletons here, so instances other than
        /// Instance can be created; ConfigurationHelper registers only Instance.
        /// </summary>
        public TaxonomyConfiguration()
        {
        }
    }
}
