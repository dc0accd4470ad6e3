/*
 * Maps a task id to its main entity view id. The task definition is read once per task, and the
 * answer is kept until ClearCache. The dictionary also serves as the lock.
 */
using System.Collections.Generic;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.Client.Cache.UI
{
    /// <summary>
    /// 任务的缓存：任务的主实体视图（任务定义 EntitiesID 的第一个视图）
    /// </summary>
    public class PeriodCache : ICacheBase
    {
        /// <summary>
        /// A 0 result is cached too, so a missing task is not queried again.
        /// </summary>
        private readonly Dictionary<int, int> _entityViews = new Dictionary<int, int>();

        /// <summary>
        /// 任务的主实体视图ID，任务不存在或未设实体时为 0
        /// </summary>
        public int GetEntityViewIdOfEntity(int taskId)
        {
            lock (_entityViews)
            {
                int viewId;
                if (_entityViews.TryGetValue(taskId, out viewId))
                {
                    return viewId;
                }
                TaskDefine task = ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController().QueryTaskDefine(taskId);
                if (task != null && !string.IsNullOrEmpty(task.EntitiesID))
                {
                    // Takes the first comma-separated id: "12, 15" gives 12. Text that does not
                    // parse leaves viewId at 0.
                    int.TryParse(task.EntitiesID.Split(',')[0].Trim(), out viewId);
                }
                _entityViews[taskId] = viewId;
                return viewId;
            }
        }

        public void ClearCache()
        {
            lock (_entityViews)
            {
                _entityViews.Clear();
            }
        }
    }
}
