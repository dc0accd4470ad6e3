/*
 * Loads System.Configuration files into one shared Configuration object and saves it back.
 * LoadGobalConfig is the startup path: it opens the executable's own .config into
 * LocalConfiguration and derives the global configuration path from its settings. If that file is
 * missing, it copies the executable's file there, then calls LoadEx, which opens the global file
 * and hands the same object to every registered IConfiguration. Load opens the executable's config
 * or a given file without updating the registered objects. Save writes the object and refreshes
 * appSettings.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Configuration;
using System.IO;
using CaltaFen.XBRL.Core.ConfigurationHelper;
using CaltaFen.XBRL.Common;
namespace CaltaFen.XBRL.Core.ConfigurationHelper
{
    /// <summary>
    /// 配置管理器
    /// </summary>
    public sealed class ConfigurationHelper
    {
        private static ConfigurationHelper m_Instance = null;
        private static object m_LockObject = new object();
        private Configuration m_Configuration;
        /// <summary>
        /// Holds the objects whose Configuration property LoadEx sets; the constructor adds only
        /// TaxonomyConfiguration.Instance, so InstanceConfiguration and LocalConfiguration are not
        /// updated by LoadEx.
        /// </summary>
        private ArrayList m_RegistedCollection = new ArrayList();

        #region "Constructs"

        private ConfigurationHelper()
        {
            m_RegistedCollection.Add(TaxonomyConfiguration.Instance);
        }

        #endregion

        #region "Properety Definitions Region"

        public static ConfigurationHelper Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    lock (m_LockObject)
                    {
                        if (m_Instance == null)
                            m_Instance = new ConfigurationHelper();
                    }
                }

                return m_Instance;
            }
        }

        /// <summary>
        /// 配置对象的访问属性
        /// </summary>
        public Configuration Configuration
        {
            get
            {
                return m_Configuration;
            }
        }
       
        #endregion
        /// <summary>
        /// 打开缺省的Configuration
        /// </summary>
        /// <returns>是否打开成功</returns>
        public bool Load()
        {
            return Load("");
        }

        /// <summary>
        /// 打开指定的Configuration
        /// </summary>
        /// <param name="configFileName">配置文件的完整路径名</param>
        /// <returns>是否打开成功</returns>
        public bool Load(string configFileName)
        {
            bool bRet = false;
            try
            {
                // An empty name opens the running executable's own configuration file; any other
                // name is mapped and opened as a standalone exe configuration file.
                if (string.IsNullOrEmpty(configFileName))
                    m_Configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                else
                {
                    ExeConfigurationFileMap fileConfig = new ExeConfigurationFileMap();
                    fileConfig.ExeConfigFilename = configFileName;
                    m_Configuration = ConfigurationManager.OpenMappedExeConfiguration(fileConfig,
                                                                        ConfigurationUserLevel.None);
                }
                bRet = true;
            }
            catch (Exception ex)
            {                
                Console.WriteLine("打开缺省配置文件出现异常:" + ex.Message);
            }
            return bRet;
        }

        /// <summary>
        /// 打开指定的Configuration
        /// </summary>
        /// <param name="configFileName">配置文件的完整路径名</param>
        /// <param name="configuration">返回的具体的Configuration对象的引用</param>
        /// <returns>是否打开成功</returns>
        public bool Load(string configFileName, ref Configuration configuration)
        {
            bool bRet = false;
            try
            {
                // configuration is assigned only when loading succeeds, so on failure the caller's
                // reference keeps its previous value.
                if (Load(configFileName))
                {
                    configuration = m_Configuration;
                    bRet = true;
                }
            }
            catch (Exception ex)
            {                
                Console.WriteLine("打开缺省配置文件出现异常:" + ex.Message);
            }
            return bRet;
        }

        /// <summary>
        /// 打开全局的Configuration
        /// </summary>
        /// <returns>是否打开成功</returns>
        public bool LoadEx()
        {
            // The path comes from LocalConfiguration, whose Configuration must already be set, as
            // LoadGobalConfig does first. Otherwise reading its settings throws out of this
            // method, because the lookup happens before LoadEx's try block.
            return LoadEx(LocalConfiguration.Instance.GobalCFGFullPath);
        }

        /// <summary>
        /// 打开指定的Configuration
        /// </summary>
        /// <param name="configFileName">配置文件的完整路径名</param>
        /// <returns>是否打开成功</returns>
        public bool LoadEx(string configFileName)
        {
            bool bRet = false;
            try
            {
                ExeConfigurationFileMap fileConfig = new ExeConfigurationFileMap();
                fileConfig.ExeConfigFilename = configFileName;
                m_Configuration = ConfigurationManager.OpenMappedExeConfiguration(fileConfig,
                                                                    ConfigurationUserLevel.None);

                IConfiguration configuration;
                // Every registered object receives the same Configuration instance, so their
                // setters change this object and Save persists those changes.
                foreach (object o in m_RegistedCollection)
                {
                    configuration = (IConfiguration)o;
                    configuration.Configuration = m_Configuration;
                }
                bRet = true;
            }
            catch (Exception ex)
            {
                                 
                Console.WriteLine("打开缺省配置文件出现异常:" + ex.Message);
            }
            return bRet;
        }

        public bool LoadGobalConfig()
        {
            // For example, App.exe becomes App.exe.config, the executable's own configuration
            // file.
            string filePath = Application.ExecutablePath + ".config";

            return LoadGobalConfig(filePath);
        }

        public bool LoadGobalConfig(string sourcePath)
        {
            bool bRet = false;
            try
            {
                ExeConfigurationFileMap fileConfig = new ExeConfigurationFileMap();
                fileConfig.ExeConfigFilename = sourcePath;
                // This must be set first, because GobalCFGABSPath and GobalCFGFullPath read their
                // values from this Configuration's appSettings.
                LocalConfiguration.Instance.Configuration
                                                    = ConfigurationManager.OpenMappedExeConfiguration(fileConfig,
                                                                    ConfigurationUserLevel.None);
               
                string gobalPath = LocalConfiguration.Instance.GobalCFGABSPath;
                // On first run, the global directory is created (nothing happens if it already
                // exists) and the executable's config is copied there as the starting global file;
                // if the file still isn't there afterwards, the method returns false.
                if (!File.Exists(LocalConfiguration.Instance.GobalCFGFullPath))
                {
                    Directory.CreateDirectory(gobalPath);
                    File.Copy(sourcePath, LocalConfiguration.Instance.GobalCFGFullPath);
                    if (!File.Exists(LocalConfiguration.Instance.GobalCFGFullPath))
                    {
                        Console.WriteLine("系统配置文件缺失,请检查系统!");
                        return bRet;
                    }
                }
                // Loads the global file into the shared Configuration and the registered objects.
                bRet = Instance.LoadEx();
            }
            catch (Exception ex)
            {               
                Console.WriteLine("系统启动过程中出现异常:" + ex.Message);
            }
            return bRet;
        }

        public bool Save()
        {
            return Save(ConfigurationSaveMode.Modified);
        }

        public bool Save(ConfigurationSaveMode CSM)
        {
            bool bRet = false;
            try
            {
                // m_Configuration is null until a load succeeds; in that case Save throws inside
                // the try and the method returns false.
                m_Configuration.Save(CSM);
                // Refreshing appSettings makes later ConfigurationManager reads of that section
                // reload it instead of using the cached copy.
                Refresh();
                bRet = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("保存Configuration过程中出现异常:" + ex.Message);
            }
            return bRet;
        }

        public bool Refresh()
        {
            return Refresh("appSettings");
        }

        public bool Refresh(string sectionName)
        {
            bool bRet = false;
            try
            {
                ConfigurationManager.RefreshSection(sectionName);
                bRet = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("刷新Configuration过程中出现异常:" + ex.Message);
            }
            return bRet;
        }
    }

}
