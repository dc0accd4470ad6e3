/*
 * Contract for a cache of ConfigInfoAttribute entries addressed by a string key. It supports add,
 * get, update and remove by key, and lists either one module's entries or every entry.
 */
using System.Collections.Generic;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 配置信息缓存提供者接口
    /// </summary>
    public interface IConfigInfoTypeProvider
    {
        void AddConfigInfoAttribute(string key, ConfigInfoAttribute cia);

        ConfigInfoAttribute GetConfigInfoAttribute(string key);

        Dictionary<string, ConfigInfoAttribute> GetConfigInfoAttributeList(string module);

        void UpdateConfigInfoAttribute(string key, ConfigInfoAttribute cia);

        void RemoveConfigInfoAttribute(string key);

        Dictionary<string, ConfigInfoAttribute> GetAllConfigInfoAttributeList();
    }
}
