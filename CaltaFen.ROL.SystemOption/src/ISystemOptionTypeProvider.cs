/*
 * Contract through which SystemOptionManager reads and changes cached system options, keyed as
 * code|group by SystemOptionManager.GetKey. A lookup can take a task id to get a task-specific
 * value. Updates and removals cover an option's value, its list items and its per-task values.
 */
using System.Collections;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 系统选项缓存提供者接口
    /// </summary>
    public interface ISystemOptionTypeProvider
    {
        SystemOptionAttribute GetSysOptionAttribute(string key);

        SystemOptionAttribute GetSysOptionAttribute(string key, string taskid);

        Hashtable GetAllAttributeHashtable();

        Hashtable GetAllRelatedTaskAttributeHashtable();

        void UpdateSystemOptionAttribute(string key, object value);

        void UpdateSystemoptionDynamicDataAttribute(string key, string[] value);

        void UpdateSystemOptionRelatedTaskAttribute(string key, string taskid, object value);

        void RemoveSystemOptionAttribute(string key);

        void RemoveSystemOptionRelatedTaskAttribute(string key, string taskid);

        SystemOptionAttribute[] GetSysOptionAttributeList(string[] keys);
    }
}
