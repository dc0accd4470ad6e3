/*
 * Loads system option declarations into two process-wide caches when option types are registered
 * as extensions. For each SystemOptionAttribute on a registered type's properties, it reads the
 * stored row by code, writes back a changed title or group, merges the declared metadata with the
 * stored value and caches the result under code|group. A second cache receives the option's
 * per-task values from the database, or a null placeholder. UnRegister drops both entries, and the
 * default provider reads and updates the same tables.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Text.RegularExpressions;
using CaltaFen.Framework.Asm;
using System.Collections.Generic;
using CaltaFen.Nep.DA;
using CaltaFen.Nep;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 系统选项扩展点管理器，初始化系统选项
    /// </summary>
    [ExtensionTarget(typeof(SystemOptionTypeRegister))]
    public class SystemOptionTypeManager : ExtensionPoint
    {
        #region  [字段定义]

        /// <summary>
        /// 系统选项缓存
        /// </summary>
        internal static readonly Hashtable SystemOptionAttributeCache = Hashtable.Synchronized(new Hashtable(100));

        //系统选项与任务相关时选项操作缓存
        internal static readonly Hashtable SystemOptionRelatedTaskCache = Hashtable.Synchronized(new Hashtable(100));

        #endregion [字段定义]


        #region [方法定义]


        /// <summary>
        /// 注册SystemOptionTypeRegister扩展点方法实现
        /// </summary>
        /// <param name="assembly">注册程序集</param>
        /// <param name="attribute">注册点特性</param>
        public override void Register(Assembly assembly, ExtensionAttribute attribute)
        {
            SystemOptionTypeRegister rel = (SystemOptionTypeRegister)attribute;

            //获得系统选项类中所有属性列表 
            PropertyInfo[] picollection = rel.OptionType.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance);

         
                // Both static and instance public properties are scanned; only properties that
                // carry SystemOptionAttribute add anything.
                foreach (PropertyInfo pi in picollection)
                {
                    //获取系统选项声明的特性列表
                    object[] attributes = pi.GetCustomAttributes(typeof(SystemOptionAttribute), false);


                    foreach (SystemOptionAttribute soa in attributes)
                    {
                        // Registration needs a current application context, because the database
                        // access object comes from it.
                        IDao dao = AppUtils.CurrentContext.Dao;
                        // The stored row is looked up by code only. A null result means the
                        // declared attribute is used as it stands.
                        SystemOptionAttribute soaDefault = SystemOptionManager.GetSystemOptionValueFromDB(soa.Code, dao);
                        //如果DB值不为空且配置属性值不跟DB的属性值一致，则更新DB的属性
                        //避免用户每次变更配置属性，DB数据不更新的情况
                        if (soaDefault != null)
                        {
                            // Keeps the stored title and group in step with the declaration. In
                            // SYS_OPTION_BY_TASK only the group is written, under the same code
                            // filter.
                            if(soaDefault.Group != soa.Group || soaDefault.Title != soa.Title )
                            {
                                Dictionary<string, object> sysOption = new Dictionary<string, object>();
                                sysOption.Add("S_TITLE", soa.Title);
                                sysOption.Add("S_GROUP", soa.Group);

                                // Single quotes in the code are doubled so the code can sit inside
                                // the quoted filter, for example O'K becomes S_CODE='O''K'.
                                string conditon = string.Format("S_CODE='{0}'", soa.Code == null ? null : soa.Code.Replace("'", "''"));
                                SystemOptionManager.UpdateOptionValue("SYS_OPTION", sysOption, conditon, dao);

                                Dictionary<string, object> sysOptionTask = new Dictionary<string, object>();
                                sysOptionTask.Add("S_GROUP", soa.Group);                              
                                SystemOptionManager.UpdateOptionValue("SYS_OPTION_BY_TASK", sysOptionTask, conditon, dao);
                            }
                        }

                        string key = soa.Code.Trim() + "|" + soa.Group.Trim();

                        if (soaDefault != null)
                        {
                            // The stored object keeps its database Value, while all descriptive
                            // metadata and the property's type come from the declaration.
                            soaDefault.DefaultValue = soa.DefaultValue;
                            soaDefault.MaxValue = soa.MaxValue;
                            soaDefault.MinValue = soa.MinValue;
                            soaDefault.EditMode = soa.EditMode;
                            soaDefault.ListItems = soa.ListItems;
                            soaDefault.AttribuetType = pi.PropertyType;
                            soaDefault.IsRelatedTask = soa.IsRelatedTask;
                            soaDefault.RelatedTaskState = soa.RelatedTaskState;
                            soaDefault.UserControllable = soa.UserControllable;
                            soaDefault.Title = soa.Title;
                            soaDefault.Group = soa.Group;

                            // A stored text "null" is turned into a real null before the object is
                            // cached.
                            if (soaDefault.Value != null && soaDefault.Value.ToString() == "null")
                            {
                                soaDefault.Value = null;
                            }

                            // The first registration of a key wins; later ones with the same code
                            // and group leave the cached object unchanged.
                            if (!SystemOptionAttributeCache.ContainsKey(key))
                            {
                                SystemOptionAttributeCache.Add(key, soaDefault);
                            }
                        }
                        else
                        {
                            // With no stored row, the declared default becomes the current value.
                            soa.Value = soa.DefaultValue;
                            soa.AttribuetType = pi.PropertyType;

                            if (!SystemOptionAttributeCache.ContainsKey(key))
                            {
                                SystemOptionAttributeCache.Add(key, soa);
                            }

                        }

                        ArrayList list = SystemOptionManager.GetSystemOptionRelatedTaskValueFromDB(soa.Code, soa.Group, dao);

                        // A non-empty list is cached as it is; otherwise null is stored. The
                        // provider treats a null entry as an option with no task values yet.
                        if (list != null && list.Count > 0)
                        {
                            if (!SystemOptionRelatedTaskCache.ContainsKey(key))
                            {
                                SystemOptionRelatedTaskCache.Add(key, list);
                            }
                        }
                        else
                        {
                            if (!SystemOptionRelatedTaskCache.ContainsKey(key))
                            {
                                //如果独立选项DB里面没有充值过的话那么就建一个空的
                                SystemOptionRelatedTaskCache.Add(key, null);
                            }
                        }
                    }                
            }
        }


        /// <summary>
        /// 注销SystemOption扩展点方法实现
        /// </summary>
        /// <param name="assembly">注册程序集</param>
        /// <param name="attribute">注册点特性</param>
        public override void UnRegister(Assembly assembly, ExtensionAttribute attribute)
        {
            SystemOptionTypeRegister rel = (SystemOptionTypeRegister)attribute;

            //获得系统选项类中所有属性列表 
            PropertyInfo[] picollection = rel.OptionType.GetProperties(BindingFlags.Static | BindingFlags.Public);

            //遍历所有系统选项属性 
            foreach (PropertyInfo pi in picollection)
            {
                object[] attributes = pi.GetCustomAttributes(typeof(SystemOptionAttribute), false);

                foreach (SystemOptionAttribute soa in attributes)
                {
                    // Both entries are removed only when the attribute cache holds a non-null
                    // object for the key, and the per-task entry goes with it.
                    if (SystemOptionAttributeCache[soa.Code.Trim() + "|" + soa.Group.Trim()] != null)
                    {
                        SystemOptionAttributeCache.Remove(soa.Code.Trim() + "|" + soa.Group.Trim());

                        SystemOptionRelatedTaskCache.Remove(soa.Code.Trim() + "|" + soa.Group.Trim());
                    }
                }
            }
        }

        #endregion [方法定义]
    }
}
