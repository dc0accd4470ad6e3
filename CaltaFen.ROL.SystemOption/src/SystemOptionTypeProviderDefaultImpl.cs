/*
 * Default ISystemOptionTypeProvider, working directly on the two static caches of
 * SystemOptionTypeManager. Reads return the cached SystemOptionAttribute objects, or for a task a
 * light copy that carries the task's value. Every change goes through a public method that checks
 * CacheSynParameter.IsUseCacheSyn. When it is set, the method posts a change key and a
 * SyncMethodInfo naming a private method to the cache synchronization manager; otherwise it calls
 * that private method itself. Each instance registers with the synchronization manager under its
 * own generated id, and the SyncMethodInfo entries carry that id.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CaltaFen.JavaLib.CacheSynchronization;
using System.Collections;
using CaltaFen.Nep.DA;


namespace CaltaFen.ROL.SystemOption
{
    /// <summary>	
    /// 特性管理器
    /// </summary>	
    public class SystemOptionTypeProviderDefaultImpl : ISystemOptionTypeProvider
    {
        #region [字段定义]

        /// <summary>
        /// The id under which this instance is registered for cache synchronization and which is
        /// named in every SyncMethodInfo.
        /// </summary>
        private readonly string _strguid;
        /// <summary>
        /// Counts constructed instances so that each gets a distinct id, for example the first
        /// becomes SystemOptionTypeProviderDefaultImpl1.
        /// </summary>
        private static int iflag;
        /// <summary>
        /// The binding flags passed with each SyncMethodInfo. They fit the private instance methods
        /// named in those calls, so those methods must keep their names and stay private instance
        /// methods.
        /// </summary>
        private BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod;
        #endregion [字段定义]

        #region [构造函数]

        /// <summary>
        /// 构造函数
        /// </summary>
        public SystemOptionTypeProviderDefaultImpl()
        {
            // The counter is raised before the id is built, and the registration below ties this
            // id to this object.
            iflag++;
            _strguid = "SystemOptionTypeProviderDefaultImpl" + iflag;

            //初始化集群数据缓存同步策略
            CacheSynchronizationManager.CacheSyncManager.Register(this, _strguid);
        }

        static SystemOptionTypeProviderDefaultImpl()
        {
        }
        #endregion [构造函数]


        #region [ISystemOptionTypeProvider 接口实现]

        #region [SystemOption 操作]

        /// <summary>
        /// Returns the shared cached object itself, or null for an unknown key, so changing the
        /// result changes the cache.
        /// </summary>
        public SystemOptionAttribute GetSysOptionAttribute(string key)
        {
            return (SystemOptionAttribute)SystemOptionTypeManager.SystemOptionAttributeCache[key];
        }

        /// <summary>
        /// For example, key "Color|Grid" with taskid "7" is split into code Color and group Grid,
        /// and the entry with TaskId 7 supplies the value. When no such entry exists, or the option
        /// has no task list, the ordinary cached attribute is returned.
        /// </summary>
        public SystemOptionAttribute GetSysOptionAttribute(string key, string taskid)
        {
            // On a match this new object is returned with only UserControllable and Value filled;
            // its other properties keep whatever a new SystemOptionAttribute holds.
            SystemOptionAttribute soa = new SystemOptionAttribute();

            if (SystemOptionTypeManager.SystemOptionRelatedTaskCache.Contains(key))
            {
                if (SystemOptionTypeManager.SystemOptionRelatedTaskCache[key] != null)
                {
                    bool isFlag = false;

                    string[] arrAttr = key.Split('|');

                    IList list = (IList)SystemOptionTypeManager.SystemOptionRelatedTaskCache[key];

                    foreach (object itemObj in list)
                    {
                        SystemOptionRelatedTask item = (SystemOptionRelatedTask)itemObj;

                        // taskid is parsed once code and group match, so a non-numeric taskid
                        // throws FormatException at that point.
                        if (item.Group == arrAttr[1].ToString() && item.Code == arrAttr[0].ToString() && item.TaskId == Int32.Parse(taskid))
                        {
                            // Relies on the attribute cache holding this key whenever the task
                            // cache does, since SystemOptionTypeManager fills both together.
                            soa.UserControllable = ((SystemOptionAttribute)SystemOptionTypeManager.SystemOptionAttributeCache[key]).UserControllable;
                            soa.Value = item.UseValue;
                            isFlag = true;
                            break;
                        }
                    }

                    if (!isFlag)
                    {
                        soa = (SystemOptionAttribute)SystemOptionTypeManager.SystemOptionAttributeCache[key];
                    }
                }
                else
                {
                    soa = (SystemOptionAttribute)SystemOptionTypeManager.SystemOptionAttributeCache[key];
                }

            }
            else
            {
                soa = (SystemOptionAttribute)SystemOptionTypeManager.SystemOptionAttributeCache[key];
            }

            return soa;
        }

        public Hashtable GetAllAttributeHashtable()
        {
            // Returns the live synchronized table, not a copy.
            return SystemOptionTypeManager.SystemOptionAttributeCache;
        }

        public Hashtable GetAllRelatedTaskAttributeHashtable()
        {
            return SystemOptionTypeManager.SystemOptionRelatedTaskCache;
        }

        public void UpdateSystemOptionAttribute(string key, object value)
        {
            // When synchronization is on, this method does not touch the local cache; it leaves
            // the change to the sync manager and the named UpdateSystemOptionAttributeCache.
            if (CacheSynParameter.IsUseCacheSyn)
            {
                // For example, key "Color|Grid" gives the change key
                // "Update|SystemOption:Color|Grid". changValue holds the arguments for the named
                // private method, in order.
                string changkey = "Update|SystemOption" + ":" + key;

                object[] changValue = { key, value };

                //init notifier clusterNotifier
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                //syncDataContext method update
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(changkey, new SyncMethodInfo(_strguid,
                                                                             "UpdateSystemOptionAttributeCache", flags), changValue);
            }
            else
            {
                UpdateSystemOptionAttributeCache(key, value);
            }
        }

        /// <summary>
        /// Sets Value on the cached object in place; an unknown key is ignored.
        /// </summary>
        private void UpdateSystemOptionAttributeCache(string key, object value)
        {
            if (SystemOptionTypeManager.SystemOptionAttributeCache.Contains(key))
            {
                ((SystemOptionAttribute)SystemOptionTypeManager.SystemOptionAttributeCache[key]).Value = value;
            }
        }

        public void UpdateSystemoptionDynamicDataAttribute(string key, string[] value)
        {
            if (CacheSynParameter.IsUseCacheSyn)
            {
                // Builds the same change key form as UpdateSystemOptionAttribute, so both kinds of
                // update for one option share a key.
                string changkey = "Update" + "|" + "SystemOption" + ":" + key;

                object[] changValue = { key, value };

                //init notifier clusterNotifier
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                //syncDataContext method update
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(changkey,new SyncMethodInfo(_strguid,
                                                                               "UpdateSystemOptionDynamicDataAttributeCache", flags), changValue);
            }
            else
            {
                UpdateSystemOptionDynamicDataAttributeCache(key, value);
            }
        }

        /// <summary>
        /// Replaces the option's ListItems in place; an unknown key is ignored.
        /// </summary>
        private void UpdateSystemOptionDynamicDataAttributeCache(string key, string[] value)
        {
            if (SystemOptionTypeManager.SystemOptionAttributeCache.Contains(key))
            {
                ((SystemOptionAttribute)SystemOptionTypeManager.SystemOptionAttributeCache[key]).ListItems = value;
            }
        }

        public void UpdateSystemOptionRelatedTaskAttribute(string key, string taskid, object value)
        {
            if (CacheSynParameter.IsUseCacheSyn)
            {
                // Change keys for per-task values use the SystemOptionRelatedTask prefix, for
                // example "Update|SystemOptionRelatedTask:Color|Grid".
                string changkey = "Update|SystemOptionRelatedTask" + ":" + key;

                object[] changValue = { key, taskid, value };

                //init notifier clusterNotifier
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                //syncDataContext method update
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(changkey,new SyncMethodInfo(_strguid,
                                                                               "UpdateSystemOptionRelatedTaskAttributeCache", flags), changValue);
            }
            else
            {
                UpdateSystemOptionRelatedTaskAttributeCache(key, taskid, value);
            }
        }

        /// <summary>
        /// Does nothing when the key is absent from the task cache, and replaces a null entry with
        /// a new one-item list. Otherwise the existing item for the task gets the new value, or a
        /// new item is appended. taskid must parse as an integer.
        /// </summary>
        private void UpdateSystemOptionRelatedTaskAttributeCache(string key, string taskid, object value)
        {
            string[] arrAttr = key.Split('|');

            if (SystemOptionTypeManager.SystemOptionRelatedTaskCache.Contains(key))
            {
                if (SystemOptionTypeManager.SystemOptionRelatedTaskCache[key] != null)
                {
                    IList ilist = (IList)SystemOptionTypeManager.SystemOptionRelatedTaskCache[key];

                    int index = 0;

                    bool isFlag = false;

                    foreach (object itemObj in ilist)
                    {
                        SystemOptionRelatedTask soRT = (SystemOptionRelatedTask)itemObj;

                        if (soRT.Group == arrAttr[1].ToString() && soRT.Code == arrAttr[0].ToString() && soRT.TaskId == Int32.Parse(taskid))
                        {
                            soRT.UseValue = value;
                            // Writing through the indexer changes the list, so the break right
                            // after it is needed to leave the foreach before the loop moves on.
                            ilist[index] = soRT;

                            isFlag = true;
                            break;
                        }

                        index++;
                    }

                    if (!isFlag)
                    {
                        SystemOptionRelatedTask soRT = new SystemOptionRelatedTask();
                        soRT.Group = arrAttr[1].ToString();
                        soRT.Code = arrAttr[0].ToString();
                        soRT.TaskId = Int32.Parse(taskid);
                        soRT.UseValue = value;
                        // Appends to the cached list object itself, so readers that hold the list
                        // see the new item.
                        ilist.Add(soRT);
                    }

                }
                else
                {
                    ArrayList list = new ArrayList();

                    SystemOptionRelatedTask soRT = new SystemOptionRelatedTask();
                    soRT.Group = arrAttr[1].ToString();
                    soRT.Code = arrAttr[0].ToString();
                    soRT.TaskId = Int32.Parse(taskid);
                    soRT.UseValue = value;
                    list.Add(soRT);

                    // Stored as an ArrayList, the same list type that SystemOptionTypeManager
                    // caches from the database.
                    SystemOptionTypeManager.SystemOptionRelatedTaskCache[key] = list;
                }
            }
        }

        public void RemoveSystemOptionRelatedTaskAttribute(string key, string taskid)
        {
            if (CacheSynParameter.IsUseCacheSyn)
            {
                // Delete change keys mirror the update ones, for example
                // "Delete|SystemOptionRelatedTask:Color|Grid".
                string changkey = "Delete" + "|" + "SystemOptionRelatedTask" + ":" + key;

                object[] changValue = { key, taskid };

                //init notifier clusterNotifier
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                //syncDataContext method update
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(changkey, new SyncMethodInfo(_strguid,
                                                                               "RemoveSystemOptionRelatedTaskAttributeCache", flags), changValue);
            }
            else
            {
                RemoveSystemOptionRelatedTaskAttributeCache(key, taskid);
            }
        }

        /// <summary>
        /// Removes the first item whose code, group and task id match. A missing key, a null entry
        /// or no match leaves the cache unchanged.
        /// </summary>
        private void RemoveSystemOptionRelatedTaskAttributeCache(string key, string taskid)
        {
            string[] arrAttr = key.Split('|');

            if (SystemOptionTypeManager.SystemOptionRelatedTaskCache.Contains(key))
            {
                if (SystemOptionTypeManager.SystemOptionRelatedTaskCache[key] != null)
                {
                    IList ilist = (IList)SystemOptionTypeManager.SystemOptionRelatedTaskCache[key];

                    foreach (object itemObj in ilist)
                    {
                        SystemOptionRelatedTask item = (SystemOptionRelatedTask)itemObj;

                        if (item.Code == arrAttr[0].ToString() && item.Group == arrAttr[1].ToString() && item.TaskId == Int32.Parse(taskid))
                        {
                            // Removing inside the foreach works only because the loop breaks
                            // immediately afterwards.
                            ilist.Remove(item);
                            break;
                        }
                    }
                }
            }
        }


        public void RemoveSystemOptionAttribute(string key)
        {
            if (CacheSynParameter.IsUseCacheSyn)
            {                
                string changkey = "Delete" + "|" + "SystemOption" + ":" + key;

                object[] changValue = { key };

                //init notifier clusterNotifier
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                //syncDataContext method update
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(changkey,new SyncMethodInfo(_strguid,
                                                                               "RemoveSystemOptionAttributeCache", flags), changValue);
            }
            else
            {
                RemoveSystemOptionAttributeCache(key);
            }
        }

        /// <summary>
        /// Removes only the attribute entry; the task cache entry for the same key stays in place.
        /// </summary>
        private void RemoveSystemOptionAttributeCache(string key)
        {
            if (SystemOptionTypeManager.SystemOptionAttributeCache.Contains(key))
            {
                SystemOptionTypeManager.SystemOptionAttributeCache.Remove(key);
            }
        }

        /// <summary>
        /// The result keeps the order of keys, with null for any key not cached.
        /// SystemOptionManager.GetSystemOptionValueList depends on that alignment.
        /// </summary>
        public SystemOptionAttribute[] GetSysOptionAttributeList(string[] keys)
        {
            List<SystemOptionAttribute> list = new List<SystemOptionAttribute>();

            foreach (string key in keys)
            {
                list.Add((SystemOptionAttribute)SystemOptionTypeManager.SystemOptionAttributeCache[key]);
            }

            return list.ToArray();
        }

        #endregion [SystemOption 操作]
        #endregion [ISystemOptionTypeProvider 接口实现]
    }
}
