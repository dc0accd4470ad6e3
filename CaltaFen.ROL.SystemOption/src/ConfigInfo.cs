using System.Reflection;
using CaltaFen.Nep;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 配置信息类
    /// 用于存储在数据库或者文件中
    /// 不要对其内容进行修改。
    /// </summary>
    public class ConfigInfo
    {
        /// <summary>
        /// 配置代码，唯一标识
        /// </summary>
        public string ConfigCode { set; get; }
        /// <summary>
        /// 名称
        /// </summary>
        public string ConfigName { set; get; }
        /// <summary>
        /// 所属模块
        /// </summary>
        public string Module { set; get; }
        /// <summary>
        /// 配置信息
        /// </summary>
        public string ConfigInf{set;get;}

        /// <summary>
        /// Values are stored as given; no check is made for empty code or module here.
        /// </summary>
        public ConfigInfo(string configCode, string configName, string module, string configInfo)
        {
            ConfigCode = configCode;
            ConfigName = configName;
            Module = module;
            ConfigInf = configInfo;
        }
        /// <summary>
        /// Parameterless constructor used when rows are read back from the database.
        /// </summary>
        public ConfigInfo() { }

    }
}
