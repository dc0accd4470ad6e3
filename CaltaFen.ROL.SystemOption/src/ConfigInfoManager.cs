/*
 * Keeps configuration entries in two places: a persistent store reached through IConfigInfoDao and
 * a process-wide cache of ConfigInfoAttribute objects reached through a late-bound
 * IConfigInfoTypeProvider. The instance methods write to the store first and touch the cache only
 * when the store reports success, so a failed insert, update or delete leaves the cache as it was.
 * The static methods read and change the cache by a key built from code and module, and
 * GetConfigInfoValue converts a cached value to the caller's type. Store rows hold the value as
 * serialized text, and the two conversion methods move between that text and the object in
 * ConfigInfoAttribute.ConfigInfo.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CaltaFen.Nep;
using System.Text.RegularExpressions;
using CaltaFen.Library.Json;
using CaltaFen.Framework.Asm;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 配置类管理器
    /// 负责整个配置类的管理和通讯
    /// </summary>
    public class ConfigInfoManager
    {
        /// <summary>
        /// Static and shared by every manager; the same serializer writes values to text for the
        /// store and reads them back, so both directions use one format.
        /// </summary>
        static readonly JsonManager Jm = new JsonManager();

        public ConfigInfoManager(StoreType st)
        {
            // Only StoreType.Db has a store in this build (FileConfigInfoDao, for StoreType.Flie,
            // is written to an older IConfigInfoDao and kept out). Any other StoreType leaves _cm
            // null, and every instance method then throws.
            switch (st)
            {
                case StoreType.Db:
                    _cm = new DbConfigInfoDao();
                    break;
               
            }
        }
        /// <summary>
        /// Set once by the constructor; every instance method delegates to it.
        /// </summary>
        private readonly IConfigInfoDao _cm;

        #region code处理，过长、存在非法字符


        /// <summary>
        /// Insert-time check on the code: at most 20 characters, not empty, and only ASCII letters
        /// and digits. For example "DefaultCount1" passes, while "Default-1" fails the pattern.
        /// Each failure throws FormatException.
        /// </summary>
        private static void CheckCode(string configCode)
        {
            if (configCode.Length > 20)
            {
                throw new FormatException("configCode超出最大程度。");
            }
            if (string.IsNullOrEmpty(configCode))
            {
                throw new FormatException("configCode不能为空。");
            }
            if (!Regex.Match(configCode, "^[A-Za-z0-9]+$").Success)
            {
                throw new FormatException("configCode格式错误。");
            }
        }
        #endregion
        /// <summary>
        /// Inserts the converted row, then caches the attribute object itself (not the row) under
        /// code|module, so later reads see its value as an object rather than text.
        /// </summary>
        public bool InsertConfigInfo(ConfigInfoAttribute cia, IContext context)
        {
            if (cia == null)
            {
                throw new Exception("ConfigInfoAttribute对象为空！");
            }
            CheckCode(cia.ConfigCode);
            ConfigInfo ci = Attribute2ConfigInfo(cia);
            bool result = _cm.Insert(ci, context);
            if (result)
            {
                AddConfigInfoAttribute(cia);
            }
            return result;
        }

        /// <summary>
        /// Unlike insert, the code is not checked here. With ConfigInfoTypeProvider the cache is
        /// replaced only when the key is already present, so updating an uncached entry changes the
        /// store alone.
        /// </summary>
        public bool UpdateConfigInfo(ConfigInfoAttribute cia, IContext context)
        {
            if (cia == null)
            {
                throw new Exception("ConfigInfoAttribute对象为空！");
            }
            ConfigInfo ci = Attribute2ConfigInfo(cia);
            bool result = _cm.Update(ci,context);
            if (result)
            {
                UpdateConfigInfoAttribute(cia);
            }
            return result;
        }

        /// <summary>
        /// On success the cached entry is dropped under the trimmed code and module.
        /// </summary>
        public bool DeleteConfigInfo(string configCode, string module, IContext context)
        {
            bool result = _cm.Delete(configCode,module,context);
            if (result)
            {
                RemoveConfigInfoAttribute(configCode,module);
            }
            return result;
        }
        /// <summary>
        /// Returns the row as stored, with its value still in serialized form.
        /// </summary>
        public ConfigInfo GetConfigInfo(string configCode, string module, IContext context)
        {
           return _cm.GetConfigInfo(configCode, module, context);
        }
        /// <summary>
        /// A missing row gives null, which ConfigInfoTypeManager.Register reads as "not stored". A
        /// found row yields an attribute with only code, name, module and value set; default value,
        /// edit mode, list items, order and property type stay at their defaults.
        /// </summary>
        public ConfigInfoAttribute GetConfigInfoAttributeFromDb(string configCode, string module, IContext context)
        {
            ConfigInfo ci = GetConfigInfo(configCode, module,context);
            return ConfigInfo2Attribute(ci);
        }

        #region 缓存类


        /// <summary>
        /// Bound once on first use and shared by every caller of the static cache methods.
        /// </summary>
        private static IConfigInfoTypeProvider _provider;  

        /// <summary>
        /// Each static cache method calls this first, so none of them needs a separate setup call.
        /// </summary>
        private static void InitProvider()
        {
            if (_provider == null)
            {
                _provider = LateBindingManager.NewBindingInstance<IConfigInfoTypeProvider>();
            }
        }

        public static void AddConfigInfoAttribute(ConfigInfoAttribute cia)
        {
            InitProvider();

            string key = MakeKey(cia.ConfigCode, cia.Module);
            _provider.AddConfigInfoAttribute(key, cia);
        }
        /// <summary>
        /// Both parts are trimmed before the key is built, so " DefaultCount " and "DefaultCount"
        /// with module "啊啊" both look up "DefaultCount|啊啊".
        /// </summary>
        public static ConfigInfoAttribute GetConfigInfoAttribute(string configCode, string module)
        {
            InitProvider();

            string key = MakeKey(configCode.Trim(), module.Trim());
            return _provider.GetConfigInfoAttribute(key);
        }
        /// <summary>
        /// With ConfigInfoTypeProvider an unknown key throws KeyNotFoundException from the
        /// dictionary indexer before any conversion is tried.
        /// </summary>
        public static T GetConfigInfoValue<T>(string configCode, string module)
        {
            ConfigInfoAttribute cia = GetConfigInfoAttribute(configCode, module);

            return ValueTypeConverter<T>(cia.ConfigInfo);
        }

        public static void UpdateConfigInfoAttribute(ConfigInfoAttribute cia)
        {
            InitProvider();

            string key = MakeKey(cia.ConfigCode, cia.Module);
            _provider.UpdateConfigInfoAttribute(key, cia);
        }

        public static void RemoveConfigInfoAttribute(string configCode, string module)
        {
            InitProvider();

            string key = MakeKey(configCode.Trim(), module.Trim());
            _provider.RemoveConfigInfoAttribute(key);
        }

        /// <summary>
        /// Filtering by module is done by the provider; this method only forwards the module name.
        /// </summary>
        public static Dictionary<string, ConfigInfoAttribute> GetConfigInfoAttributeList(string module)
        {
            InitProvider();

            return _provider.GetConfigInfoAttributeList(module);
        }

        public static Dictionary<string, ConfigInfoAttribute> GetAllConfigInfoAttributeList()
        {
            InitProvider();

            return _provider.GetAllConfigInfoAttributeList();

        }
        /// <summary>
        /// Joins code and module with "|", e.g. ("DefaultCount2", "啊啊2") gives "DefaultCount2|啊啊2".
        /// ConfigInfoTypeManager builds the same form by hand, so both must change together.
        /// </summary>
        private static string MakeKey(string configCode, string module)
        {
            return configCode + "|" + module;
        }
        #endregion

        #region 值类型转换

        /// <summary>
        /// 将object类型的值转换为另一种类型T
        /// </summary>
        /// <typeparam name="T">目标类型</typeparam>
        /// <param name="value">要转换的值</param>
        /// <returns>转换完毕的类型</returns>
        static T ValueTypeConverter<T>(object value)
        {
            // Cached values can be text or boxed numbers, so supported value types are parsed from
            // ToString() instead of cast. For T=int, a boxed int 3 and the string "3" both give 3.
            Type type = typeof(T);
            if (value != null)
            {
                // typeof(int?) and the other nullable forms count as value types, so bool?, int?,
                // decimal?, double? and char? take the same branches; float? matches none and
                // falls through.
                if (type.IsValueType)
                {
                    if (type == typeof(bool) || type == typeof(bool?))
                    {
                        return (T)(object)bool.Parse(value.ToString());
                    }
                    else if ((type == typeof(int)) || (type == typeof(int?)))
                    {
                        return (T)(object)int.Parse(value.ToString());

                    }
                    else if ((type == typeof(Decimal)) || (type == typeof(Decimal?)))
                    {
                        return (T)(object)decimal.Parse(value.ToString());
                    }
                    else if ((type == typeof(Double)) || (type == typeof(Double?)))
                    {
                        return (T)(object)double.Parse(value.ToString());
                    }
                    else if ((type == typeof(Char)) || (type == typeof(Char?)))
                    {
                        return (T)(object)char.Parse(value.ToString());
                    }
                    else if (type == typeof(float))
                    {
                        return (T)(object)float.Parse(value.ToString());
                    }
                }
                // For a reference-type T, the text "null" gives a real null, matching what
                // ConfigInfoTypeManager does at registration.
                if (value.ToString() == "null")
                {
                    return (T)(object)null;
                }
            }
            // All other cases are a plain cast, which needs the boxed value to be exactly T. A
            // boxed int with T=long throws InvalidCastException, and a null value with a
            // non-nullable value-type T throws on unboxing.
            return (T)value;
        }
        #endregion
        #region 对象转换
        /// <summary>
        /// 将ConfigInfo对象转换为ConfigInfoAttribute对象
        /// </summary>
        /// <param name="config">要转换的ConfigInfo对象</param>
        /// <returns></returns>
        public static ConfigInfoAttribute ConfigInfo2Attribute(ConfigInfo config)
        {
            if (config == null)
            {
                return null;
            }
            // Only these four fields are filled; the stored text is deserialized back into an
            // object.
            return new ConfigInfoAttribute
            {
                ConfigCode = config.ConfigCode,
                ConfigInfo = Jm.DeserializeDataContract<object>(config.ConfigInf),
                Module = config.Module,
                ConfigName = config.ConfigName
            };
        }

        /// <summary>
        /// 将ConfigInfoAttribute对象转换为ConfigInfo对象
        /// </summary>
        /// <param name="cia">要转换的ConfigInfoAttribute对象</param>
        /// <returns></returns>
        public static ConfigInfo Attribute2ConfigInfo(ConfigInfoAttribute cia)
        {
            if (cia == null)
            {
                return null;
            }

            // The value is serialized to text for the store; DefaultValue, EditMode, ListItem,
            // Order and AttributeType are not part of the row.
            return new ConfigInfo
            {
                ConfigCode = cia.ConfigCode,
                ConfigInf =Jm.SerializeDataContract(cia.ConfigInfo),
                Module = cia.Module,
                ConfigName = cia.ConfigName
            };
        }
        #endregion
       
    }
}
