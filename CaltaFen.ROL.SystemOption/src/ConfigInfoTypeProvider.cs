/*
 * Implements the cache provider directly over ConfigInfoTypeManager's static dictionary, so every
 * method reads or changes that one shared table.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.SystemOption
{
    public class ConfigInfoTypeProvider : IConfigInfoTypeProvider
    {
        public void AddConfigInfoAttribute(string key, ConfigInfoAttribute cia)
        {
            // Indexer assignment adds or overwrites, unlike Register, which keeps the first entry
            // for a key.
            ConfigInfoTypeManager.ConfigInfoAttributeCache[key] = cia;
        }

        public ConfigInfoAttribute GetConfigInfoAttribute(string key)
        {
            // A missing key throws KeyNotFoundException.
            return ConfigInfoTypeManager.ConfigInfoAttributeCache[key];
        }

        public Dictionary<string, ConfigInfoAttribute> GetConfigInfoAttributeList(string module)
        {
            Dictionary<string, ConfigInfoAttribute> dic = new Dictionary<string, ConfigInfoAttribute>();
            // Builds a new dictionary from the matching keys and reads each value back through the
            // indexer.
            foreach (var key in ConfigInfoTypeManager.ConfigInfoAttributeCache.Keys)
            {
                // The module name must match whole, so module "啊啊" does not match "啊啊2" or "啊啊222".
                if (key.EndsWith("|" + module))
                    dic.Add(key, GetConfigInfoAttribute(key));
            }
            return dic;
        }

        public void UpdateConfigInfoAttribute(string key, ConfigInfoAttribute cia)
        {
            // Only keys already present are replaced; an absent key is ignored rather than added.
            if (ConfigInfoTypeManager.ConfigInfoAttributeCache.ContainsKey(key))
            {
                ConfigInfoTypeManager.ConfigInfoAttributeCache[key] = cia;
            }
        }
        public void RemoveConfigInfoAttribute(string key)
        {
            if (ConfigInfoTypeManager.ConfigInfoAttributeCache.ContainsKey(key))
            {
                ConfigInfoTypeManager.ConfigInfoAttributeCache.Remove(key);
            }
        }
        public Dictionary<string, ConfigInfoAttribute> GetAllConfigInfoAttributeList()
        {
            // Returns the live dictionary, not a copy, so changes made by a caller alter the
            // cache.
            return ConfigInfoTypeManager.ConfigInfoAttributeCache;
        }
    }
}
