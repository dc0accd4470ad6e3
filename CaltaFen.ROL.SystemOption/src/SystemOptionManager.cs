/*
 * Static entry point for reading and writing system options. Reads go through a lazily created
 * ISystemOptionTypeProvider that serves cached SystemOptionAttribute entries keyed as code|group.
 * For a user-controllable option, a per-user ROL_Profile entry under the same key takes precedence
 * over the cached value. Writes either save a user profile value or push cache changes through the
 * provider, and the database helpers wrap SystemOptionDao for SystemOptionTypeManager. Each method
 * that uses _provider calls InitProvider first, because _provider starts out null.
 */
using System;
using System.Collections.Generic;
using CaltaFen.Framework.Asm;
using CaltaFen.Nep.DA;
using CaltaFen.Nep;
using System.Collections;
using CaltaFen.ROL.Profile;
namespace CaltaFen.ROL.SystemOption

{
    public class SystemOptionManager
    {
        #region [客户端变量定义]

        /// <summary>
        /// Shared by all callers and set by InitProvider on first use.
        /// </summary>
        private static ISystemOptionTypeProvider _provider;

        /// <summary>
        /// Resolves the provider through late binding only while _provider is null; later calls
        /// reuse the stored instance.
        /// </summary>
        private static void InitProvider()
        {
            if (_provider == null)
            {
                _provider = LateBindingManager.NewBindingInstance<ISystemOptionTypeProvider>();
            }
        }
        #endregion [客户端变量定义]

        #region [客户端方法定义]
        public static List<object> GetSystemOptionValueList(string[] codes, string[] groups)
        {
            InitProvider();

            // A failed context lookup sets userId to 0, and 0 still passes the userId != -1 test
            // below, so the profile is then queried for user 0. userId stays -1 only if the
            // context itself reports -1.
            int userId = -1;

            //判断是否客户化用户
            try
            {
                userId = Context.GetRolContext(AppUtils.CurrentContext).UserID;
            }
            catch
            {
                userId = 0;
            }

            List<object> valuelist = new List<object>();

            List<string> keylist = new List<string>();

            // codes and groups are paired by index, so groups needs at least as many entries as
            // codes. Each pair is trimmed and joined, for example " Color " and "Grid" give
            // "Color|Grid".
            for (int i = 0; i < codes.Length; i++)
            {
                string code = codes[i].Trim();

                string group = groups[i].Trim();

                string key = GetKey(code, group);

                keylist.Add(key);
            }

            // The provider returns one entry per key in the same order, with null for any key that
            // is not cached.
            SystemOptionAttribute[] soaArray = _provider.GetSysOptionAttributeList(keylist.ToArray());

            // valuelist ends up aligned with codes: a profile value or cached value for each found
            // option, and null for each unknown one.
            foreach (SystemOptionAttribute soa in soaArray)
            {
                //获取配置文件中设置的否可以客户化
                if (soa != null)
                {
                    //判断是否用户客户化
                    if (soa.UserControllable && userId != -1)
                    {
                        ProfileDef<object> profileDef = new ProfileDef<object>();

                        ProfileServices profileService = new ProfileServices();

                        // soaArray is aligned with keylist, and valuelist holds one entry per
                        // option already read, so its count is this option's index.
                        profileDef.Section = keylist[valuelist.Count];

                        profileDef.UserID = userId;

                        profileDef.IsSerialize = false;

                        // A null result from the profile query falls back to soa.Value.
                        profileDef = profileService.QueryProfile<object>(profileDef);

                        valuelist.Add(profileDef != null ? profileDef.Contents : soa.Value);
                    }
                    else
                    {
                        valuelist.Add(soa.Value);
                    }
                }
                else
                {
                    valuelist.Add(null);
                }
            }

            return valuelist;
        }

        /// <summary>
        /// Returns the user's profile value for a user-controllable option, otherwise the cached
        /// value, converted to T by ValueTypeConverter. Throws when code|group is not in the cache.
        /// </summary>
        public static T GetSystemOptionValue<T>(string code, string group)
        {
            InitProvider();

            int userId = -1;

            //判断是否客户化用户
            try
            {
                userId = Context.GetRolContext(AppUtils.CurrentContext).UserID;
            }
            catch
            {
                userId = 0;
            }

            // Trimming here makes the key match the trimmed code|group keys that
            // SystemOptionTypeManager stores.
            code = code.Trim();

            group = group.Trim();

            string key = GetKey(code, group);

            SystemOptionAttribute soa = _provider.GetSysOptionAttribute(key);

            //获取配置文件中设置的否可以客户化
            if (soa != null)
            {
                //判断是否用户客户化
                if (soa.UserControllable && userId != -1)
                {
                    ProfileDef<object> profileDef = new ProfileDef<object>();

                    ProfileServices profileService = new ProfileServices();

                    profileDef.Section = key;

                    profileDef.UserID = userId;

                    profileDef.IsSerialize = false;

                    profileDef = profileService.QueryProfile<object>(profileDef);

                    if (profileDef != null)
                    {
                        return ValueTypeConverter<T>(profileDef.Contents);
                    }                    
                }
                // Reached both for options that are not user-controllable and when no profile
                // entry exists.
                return ValueTypeConverter<T>(soa.Value);
            }

            throw new Exception("没有找到相应的系统选项！");
        }

        /// <summary>
        /// Same lookup as the two-argument overload, except the provider resolves the attribute for
        /// a task, so a matching per-task value replaces the option's value. The default provider
        /// parses taskid as an integer while it scans the option's task list.
        /// </summary>
        public static T GetSystemOptionValue<T>(string code, string group, string taskid)
        {
            InitProvider();

            int userId = -1;

            //判断是否客户化用户
            try
            {
                userId = Context.GetRolContext(AppUtils.CurrentContext).UserID;
            }
            catch
            {
                userId = 0;
            }

            code = code.Trim();

            group = group.Trim();

            string key = GetKey(code, group);

            SystemOptionAttribute soa = _provider.GetSysOptionAttribute(key, taskid);

            //获取配置文件中设置的否可以客户化
            if (soa != null)
            {
                //判断是否用户客户化
                if (soa.UserControllable && userId != -1)
                {
                    ProfileDef<object> profileDef = new ProfileDef<object>();

                    ProfileServices profileService = new ProfileServices();

                    profileDef.Section = key;

                    profileDef.UserID = userId;

                    profileDef.IsSerialize = false;

                    profileDef = profileService.QueryProfile<object>(profileDef);

                    if (profileDef != null)
                    {
                        return ValueTypeConverter<T>(profileDef.Contents);
                    }
                }
                return ValueTypeConverter<T>(soa.Value);
            }

            throw new Exception("没有找到相应的系统选项！");
        }

        /// <summary>
        /// When T is bool, int, decimal, double, char or float, parses value.ToString(), so a
        /// stored string "42" becomes 42 for int. Any other value is cast directly to T, so for
        /// other value types the value must already be a boxed T.
        /// </summary>
        private static T ValueTypeConverter<T>(object value)
        {
            Type t = typeof(T);

            if (value != null)
            {
                if (t.IsValueType)
                {
                    if (t == typeof(Boolean) || t == typeof(bool))
                    {
                        return (T)(object)Boolean.Parse(value.ToString());
                    }
                    else if (t == typeof(Int32) || t == typeof(int))
                    {
                        return (T)(object)Int32.Parse(value.ToString());
                    }
                    else if (t == typeof(Decimal) || t == typeof(decimal))
                    {
                        return (T)(object)Decimal.Parse(value.ToString());
                    }
                    else if (t == typeof(Double) || t == typeof(double))
                    {
                        return (T)(object)Double.Parse(value.ToString());
                    }
                    else if (t == typeof(char) || t == typeof(Char))
                    {
                        return (T)(object)Char.Parse(value.ToString());
                    }
                    else if (t == typeof(float))
                    {
                        return (T)(object)float.Parse(value.ToString());
                    }
                }
                // For a reference-type T, the stored text "null" becomes a real null result.
                if (value.ToString() == "null")
                {
                    return (T)(object)null;
                }
            }

            return (T)value;
        }

        /// <summary>
        /// Returns the provider's table itself. With the default provider this is the live
        /// SystemOptionTypeManager cache, so changes made through it affect every reader.
        /// </summary>
        public static Hashtable GetAllAttributeHashtable()
        {
            InitProvider();
            return _provider.GetAllAttributeHashtable();
        }

        /// <summary>
        /// With the default provider, each value in this table is a list of
        /// SystemOptionRelatedTask, or null for an option without task values.
        /// </summary>
        public static Hashtable GetAllRelatedTaskAttributeHashtable()
        {
            InitProvider();
            return _provider.GetAllRelatedTaskAttributeHashtable();
        }

        /// <summary>
        /// 保存ROL_Profile中的
        /// </summary>
        /// <param name="code">选项组的标示</param>
        /// <param name="group">选项组下的标示</param>
        /// <param name="value">选项的值</param>
        public static void SaveCustomSystemOptionValue(string code, string group, object value)
        {
            // Saves only when the user context resolves and the option is cached and
            // user-controllable; otherwise nothing happens and no error is reported. Save failures
            // are swallowed as well.
            InitProvider();

            int userId;
            //判断是否客户化用户
            try
            {
                userId = Context.GetRolContext(AppUtils.CurrentContext).UserID;
            }
            catch
            {
                // Unlike the readers, a failed context lookup stops here, so no profile is written
                // for user 0.
                return;
            }

            code = code.Trim();                                             //获得选项的代号
            group = group.Trim();                                           //获得选项的组
            string key = GetKey(code, group);                               //获得选项Key值，Key = 代号+"|"+组  

            SystemOptionAttribute soa = _provider.GetSysOptionAttribute(key); //获得系统选项

            if (soa != null && soa.UserControllable)
            {
                ProfileDef<object> profileDef = new ProfileDef<object>();
                ProfileServices profileService = new ProfileServices();
                // The profile section is the same code|group key the readers query, so
                // GetSystemOptionValue picks up a saved value.
                profileDef.Section = key;
                profileDef.UserID = userId;
                profileDef.IsSerialize = false;
                profileDef.Contents = value;
                //根据选项的代号，选项的组，保存选项在ROL_Profile的值
                try
                {
                    profileService.SaveProfile<object>(profileDef);
                }
                catch { }
            }
        }
        #endregion [客户端方法定义]
        
        #region [DataBase控制部分]

        /// <summary>
        /// 从数据库取得单个系统选项
        /// </summary>
        /// <param name="code">系统选项的值</param>
        /// <param name="group">系统选项组名</param>
        /// <param name="dao">数据服务</param>
        /// <returns>系统选项属性</returns>
        internal static SystemOptionAttribute GetSystemOptionValueFromDB(string code, string group, IDao dao)
        {
            // A new SystemOptionDao is created on each call, so no DAO state is kept between
            // calls.
            SystemOptionDao sysOptionDao = new SystemOptionDao();

            return sysOptionDao.GetSystemOptionValue(code, group, dao);
        }

        /// <summary>
        /// 从数据库取得单个系统选项
        /// </summary>
        /// <param name="code">系统选项的值</param>
        /// <param name="dao">数据服务</param>
        /// <returns>系统选项属性</returns>
        internal static SystemOptionAttribute GetSystemOptionValueFromDB(string code, IDao dao)
        {
            // Looks up by code alone. SystemOptionTypeManager uses this overload and then compares
            // the stored group and title with the declared ones.
            SystemOptionDao sysOptionDao = new SystemOptionDao();

            return sysOptionDao.GetSystemOptionValue(code, dao);
        }

        /// <summary>
        /// 修改服务器集群下所有服务器数据库中系统选项的值
        /// </summary>
        /// <param name="tableName">SYS_OPTION系统选项表</param>
        /// <param name="update">要修改的属性及值</param>
        /// <param name="condition">过滤条件</param>
        /// <param name="dao">数据服务</param>
        internal static void UpdateOptionValue(string tableName, Dictionary<string, object> update, string condition, IDao dao)
        {
            // condition goes to the DAO as filter text; SystemOptionTypeManager builds it with
            // single quotes doubled.
            SystemOptionDao sysOptionDao = new SystemOptionDao();
            sysOptionDao.UpdateFieldValue(tableName, update, condition, dao);
        }
        /// <summary>
        /// 取得系统选项与其任务相关联选项
        /// </summary>
        internal static ArrayList GetSystemOptionRelatedTaskValueFromDB(string code, string group, IDao dao)
        {
            // The returned list fills SystemOptionTypeManager.SystemOptionRelatedTaskCache during
            // registration.
            SystemOptionDao sysOptionDao = new SystemOptionDao();

            return sysOptionDao.GetSystemOptionRelatedTaskValue(code, group, dao);
        }
        #endregion [DataBase控制部分]
        #region [SystemOptionAttributeCache]

        /// <summary>
        /// 修改服务器集群下某一台服务器中系统选项缓存的值，或通过事件发布器发布消息方式通知其他服务器修改
        /// </summary>
        /// <param name="code">系统选项的值</param>
        /// <param name="value">要更新的值</param>
        protected internal static void UpdateSystemOption(string code, string group, object value)
        {
            InitProvider();
            // GetKey does not trim, so code and group must already be trimmed to reach the cache
            // entry built from trimmed values.
            string key = GetKey(code, group);
            // The default provider either updates the local cache directly or hands the change to
            // the cache synchronization manager.
            _provider.UpdateSystemOptionAttribute(key, value);
        }

        /// <summary>
        /// 修改服务器集群下某一台服务器中系统选项缓存的值，或通过事件发布器发布消息方式通知其他服务器修改
        /// </summary>
        /// <param name="code">系统选项的值</param>
        /// <param name="value">要更新的值</param>
        protected internal static void UpdateSystemOptionRelatedTask(string code, string group, string taskid, object value)
        {
            InitProvider();
            string key = GetKey(code, group);
            // The default provider replaces the value of an existing entry for the task, or adds a
            // new entry.
            _provider.UpdateSystemOptionRelatedTaskAttribute(key, taskid, value);
        }


        /// <summary>
        /// 修改服务器集群下某一台服务器中系统选项缓存的值，或通过事件发布器发布消息方式通知其他服务器删除
        /// </summary>
        /// <param name="code">系统选项的值</param>
        protected static void DeleteSystemOption(string code, string group)
        {
            InitProvider();
            string key = GetKey(code, group);
            // With the default provider this removes only the attribute entry; the per-task values
            // for the key stay in their own cache.
            _provider.RemoveSystemOptionAttribute(key);
        }

        /// <summary>
        /// 删除指定任务的系统选项关联值
        /// </summary>
        /// <param name="code">系统选项的代号</param>
        /// <param name="group">系统选项的组名</param>
        /// <param name="taskid">任务标识</param>
        public static void DeleteSystemOptionRelatedTask(string code, string group, string taskid)
        {
            InitProvider();
            string key = GetKey(code, group);
            // Once the task entry is gone, task lookups fall back to the option's own cached
            // value.
            _provider.RemoveSystemOptionRelatedTaskAttribute(key, taskid);
        }

        /// <summary>
        /// 取得系统选项缓存中的主键值
        /// </summary>
        public static string GetKey(string sectionName, string groupName)
        {
            // For example ("Color", "Grid") gives "Color|Grid". The key must match the code|group
            // form built when options are registered.
            return sectionName + "|" + groupName;
        } 
        #endregion [SystemOptionAttributeCache]

        #region [用户配置]

        /// <summary>
        /// 通过ROL_Profile用户获取指定用户的配置选项
        /// </summary>
        /// <param name="userid">用户id</param>
        /// <param name="sections">配置选项名</param>
        public static Dictionary<string, object> GetSysOperationValues(int userid, IList<string> sections)
        {
            // Reads the profile store directly, without using the provider or InitProvider.
            IProfileServices proService = new ProfileServices();
            return proService.QueryProfiles(userid, sections);
        }
        #endregion
           }
}
