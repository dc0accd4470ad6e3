using System.Collections.Generic;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 数据库控制接口
    /// </summary>
    interface IConfigInfoDao
    {
        /// <summary>
        /// 根据主键查询数据库中是否已经存在该数据记录
        /// </summary>
        bool Exist(string configCode, string module, IContext context);
        /// <summary>
        /// 将新的标准配置信息更新到数据库中
        /// </summary>
        bool Insert(ConfigInfo configInfo, IContext context);
        /// <summary>
        /// 更新数据库中旧的标准配置信息为标准XML配置中新的
        /// </summary>
        bool Update(ConfigInfo configInfo, IContext context);
        /// <summary>
        /// 删除数据库中多余的标准配置信息
        /// </summary>
        bool Delete(string configCode, string module, IContext context);
        
        /// <summary>
        /// 根据配置码和模块名从数据库进行查询表记录
        /// </summary>
        ConfigInfo GetConfigInfo(string configCode, string module, IContext context);
        /// <summary>
        /// 根据模块名从数据库进行查询表记录
        /// </summary>
        Dictionary<string, ConfigInfo> GetConfigInfoList(string module, IContext context);
        /// <summary>
        /// 全量查询所有模块的配置信息
        /// </summary>
        Dictionary<string, ConfigInfo> GetConfigInfoList(IContext context);
    }
}
