/*
 * Fills the shared configuration cache when an extension marked with ConfigInfoTypeRegister is
 * registered, and removes entries when it is unregistered. For each ConfigInfoAttribute on the
 * named type's properties, it prefers the stored database value and falls back to the declared
 * default. The static dictionary here is the cache that ConfigInfoTypeProvider reads and writes,
 * keyed by trimmed code|module.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CaltaFen.Nep;
using CaltaFen.Framework.Asm;

namespace CaltaFen.ROL.SystemOption
{
    [ExtensionTarget(typeof(ConfigInfoTypeRegister))]
    public class ConfigInfoTypeManager : ExtensionPoint
    {
        private readonly ConfigInfoManager _cm = new ConfigInfoManager(StoreType.Db);

        /// <summary>
        /// Internal so that ConfigInfoTypeProvider works on this same table.
        /// </summary>
        internal static readonly Dictionary<string, ConfigInfoAttribute> ConfigInfoAttributeCache = new Dictionary<string, ConfigInfoAttribute>();


        public override void Register(Assembly assembly, ExtensionAttribute attribute)
        {
            ConfigInfoTypeRegister cpAttribute = (ConfigInfoTypeRegister)attribute;
            // Both static and instance public properties are scanned.
            PropertyInfo[] propertys = cpAttribute.ConfigInfoType.GetProperties(BindingFlags.Default | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo pi in propertys)
            {
                object[] attrs = pi.GetCustomAttributes(typeof(ConfigInfoAttribute), false);
                foreach (ConfigInfoAttribute cia in attrs)
                {
                    IContext context = AppUtils.CurrentContext;
                    // A stored row comes back with only code, name, module and value, so the
                    // declared default, edit mode and list items, plus the property's type, are
                    // copied onto it below.
                    ConfigInfoAttribute ncia = _cm.GetConfigInfoAttributeFromDb(cia.ConfigCode, cia.Module, context);
                    string key = cia.ConfigCode.Trim() + "|" + cia.Module.Trim();

                    if (ncia != null)
                    {
                        ncia.DefaultValue = cia.DefaultValue;
                        ncia.EditMode = cia.EditMode;
                        ncia.ListItem = cia.ListItem;
                        ncia.AttributeType = pi.PropertyType;

                        // A stored text "null" is turned into a real null.
                        if (ncia.ConfigInfo != null && ncia.ConfigInfo.ToString() == "null")
                        {
                            ncia.ConfigInfo = null;
                        }
                        // The first registration of a key wins; a later one with the same code and
                        // module leaves the cached entry untouched.
                        if (!ConfigInfoAttributeCache.ContainsKey(key))
                        {
                            ConfigInfoAttributeCache.Add(key, ncia);
                        }
                    }
                    else
                    {
                        // With no stored row the declared default becomes the current value; for
                        // DataConfigInfo.DefaultCount that is the boxed int 3.
                        cia.ConfigInfo = cia.DefaultValue;
                        cia.AttributeType = pi.PropertyType;
                        if (!ConfigInfoAttributeCache.ContainsKey(key))
                        {
                            ConfigInfoAttributeCache.Add(key, cia);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 从缓存中移除
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="attribute"></param>
        public override void UnRegister(Assembly assembly, ExtensionAttribute attribute)
        {
            ConfigInfoTypeRegister cpAttribute = (ConfigInfoTypeRegister)attribute;
            // Only public static properties are scanned here.
            PropertyInfo[] propertys = cpAttribute.ConfigInfoType.GetProperties(BindingFlags.Static | BindingFlags.Public);
            foreach (PropertyInfo pi in propertys)
            {
                object[] attrs = pi.GetCustomAttributes(typeof(ConfigInfoAttribute), false);
                foreach (ConfigInfoAttribute cia in attrs)
                {
                    string key = cia.ConfigCode.Trim() + "|" + cia.Module.Trim();
                    if (ConfigInfoAttributeCache.ContainsKey(key))
                    {
                        ConfigInfoAttributeCache.Remove(key);
                    }
                }
            }
        }
    }
}
