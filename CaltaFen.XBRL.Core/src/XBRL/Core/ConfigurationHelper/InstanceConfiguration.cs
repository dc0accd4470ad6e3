/*
 * Holds a Configuration object set from outside through its Configuration property, and exposes
 * three of its appSettings values as string properties. Each getter reads the setting afresh and
 * each setter writes into the in-memory Configuration, which reaches disk only when that object is
 * saved.
 */
using System.Configuration;

namespace CaltaFen.XBRL.Core.ConfigurationHelper
{
    public class InstanceConfiguration : IConfiguration
    {
        public const string Scenario = "scenario";
        public const string Segment = "segment";

        private static InstanceConfiguration m_Instance = null;
        private static object m_LockObject = new object();

        /// <summary>
        /// Must be assigned before any setting property is used; while it is null, every getter and
        /// setter throws NullReferenceException.
        /// </summary>
        private Configuration m_Configuration;
        private string m_EntityOption = string.Empty;
        private string m_EntityTitle = string.Empty;
        //上一次的使用的维度
        private string m_DefaultWeidu = string.Empty;
        
        #region "Constructor / Destructor Region"

        private InstanceConfiguration()
        {
        }

        #endregion

        #region "Properety Definitions Region"


        /// <summary>
        /// The key must already exist in appSettings: the collection indexer returns null for an
        /// unknown key, so both get and set then throw instead of adding the key.
        /// </summary>
        public string DefaultWeiDu
        {
            get
            {
                // The field only mirrors the last value read or written; the Configuration remains
                // the source of truth.
                m_DefaultWeidu = m_Configuration.AppSettings.Settings["DefaultWeiDu"].Value;
                return m_DefaultWeidu;
            }
            set
            {
                m_DefaultWeidu = value;
                m_Configuration.AppSettings.Settings["DefaultWeiDu"].Value = m_DefaultWeidu;
            }
        }

        public string EntityOption
        {
            get
            {
                m_EntityOption = m_Configuration.AppSettings.Settings["EntityOption"].Value;
                return m_EntityOption;
            }
            set
            {
                m_EntityOption = value;
                m_Configuration.AppSettings.Settings["EntityOption"].Value = m_EntityOption;
            }
        }

        public string EntityTitle
        {
            get
            {
                m_EntityTitle = m_Configuration.AppSettings.Settings["EntityTitle"].Value;
                return m_EntityTitle;
            }
            set
            {
                m_EntityTitle = value;
                m_Configuration.AppSettings.Settings["EntityTitle"].Value = m_EntityTitle;
            }
        }

        /// <summary>
        /// Uses the same double-checked creation as the other singletons; the private constructor
        /// leaves Configuration null.
        /// </summary>
        public static InstanceConfiguration Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    lock (m_LockObject)
                    {
                        if (m_Instance == null)
                            m_Instance = new InstanceConfiguration();
                    }
                }

                return m_Instance;
            }
        }

        public Configuration Configuration
        {
            get
            {
                return m_Configuration;
            }
            set
            {
                m_Configuration = value;
            }
        }

        #endregion
    }
}
