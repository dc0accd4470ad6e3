/*
 * Works out where the global configuration file lives, using appSettings from the executable's own
 * configuration, which ConfigurationHelper.LoadGobalConfig assigns to Configuration.
 * GobalCFGFullPath combines GobalCFGABSPath with the GobalInstantCFGFileName setting.
 * GobalCFGABSPath is AppParentPath combined with the relative GobalInstantCFGPath setting. Every
 * getter recomputes from the settings, so the private fields hold only the last result.
 */
using System;
using System.Configuration;
using System.IO;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Core.ConfigurationHelper
{
    /// <summary>
    /// 本地范围的Config配置管理类，本地定制的配置文件相关的配置管理(无界面操作，基本由系统自己维护)
    /// </summary>
    public class LocalConfiguration : IConfiguration
    {
        private static LocalConfiguration m_Instance = null;
        private static object m_LockObject = new object();
        private Configuration m_Configuration;
        private string m_GobalCFGPath = string.Empty;
        private string m_GobalCFGABSPath = string.Empty;
        private string m_GobalCFGFileName = string.Empty;
        private string m_GobalCFGFullPath = string.Empty;
        private string m_AppPath = string.Empty; // 相对路径
        #region "Constructor / Destructor Region"

        private LocalConfiguration()
        {
        }

        #endregion

        #region "Properety Definitions Region"


        /// <summary>
        /// 获取全局配置文件所在的相对路径
        /// </summary>
        public string GobalCFGPath
        {
            get
            {
                // A missing key or an unset Configuration makes these getters throw
                // NullReferenceException, and the path getters built on them throw as well.
                m_GobalCFGPath = m_Configuration.AppSettings.Settings["GobalInstantCFGPath"].Value;
                return m_GobalCFGPath;
            }
        }


        /// <summary>
        /// 获取全局配置文件所在的绝对路径
        /// </summary>
        public string GobalCFGABSPath
        {
            get
            {
                // Path.Combine returns GobalCFGPath unchanged if that setting holds an absolute
                // path.
                m_GobalCFGABSPath = Path.Combine(AppParentPath, GobalCFGPath);
                return m_GobalCFGABSPath;
            }
        }

        /// <summary>
        /// 全局配置文件名称
        /// </summary>
        public string GobalCFGFileName
        {
            get
            {
                m_GobalCFGFileName = m_Configuration.AppSettings.Settings["GobalInstantCFGFileName"].Value;
                return m_GobalCFGFileName;
            }
        }

        /// <summary>
        /// 全局配置文件全路径
        /// </summary>
        public string GobalCFGFullPath
        {
            get
            {
                m_GobalCFGFullPath = Path.Combine(GobalCFGABSPath, GobalCFGFileName);
                return m_GobalCFGFullPath;
            }
        }

        /// <summary>
        /// 初始化指定的应用程序所在的目录(相对路径)其相对与ProgramData目录
        /// </summary>
        public string AppPath
        {
            get
            {
                m_AppPath = m_Configuration.AppSettings.Settings["AppPath"].Value;
                return m_AppPath;
            }
        }
        /// <summary>
        /// 初始化指定的应用程序ProgramData目录
        /// </summary>
        public string AppParentPath
        {
            get
            {
                // If Config.AppPath ends with the AppPath setting, compared case-insensitively,
                // that suffix and the one separator before it are cut off: X:\Root\Sub with
                // AppPath Sub gives length 11 − 3 − 1 = 7, that is X:\Root. Otherwise the path is
                // used whole.
                string path = Config.AppPath;
                string parentPath = string.Empty;
                if (path.ToUpper().EndsWith(AppPath.ToUpper()))
                {
                    // An empty AppPath matches every path, so only the last character is removed.
                    parentPath = path.Substring(0, path.Length - AppPath.Length - 1);
                }
                else
                {
                    parentPath = path;
                }
                return parentPath;
            }
        }

        public static LocalConfiguration Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    lock (m_LockObject)
                    {
                        if (m_Instance == null)
                            m_Instance = new LocalConfiguration();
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
