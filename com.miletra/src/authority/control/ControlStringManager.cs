/*
 * Manages grant records for one resource category. Reads and writes go to the `ControlStringDAO`,
 * and `ControlStringCache` is kept in step when one is attached. After each write or removal, the
 * matching cache entry is evicted so the next cached read reloads from storage. As a resource
 * listener it deletes all grants on a deleted resource. Its nested `ActorListener` deletes all
 * grants held by a deleted actor. Reads through this class never go through the cache.
 */
using System.Collections;
using com.miletra.authority.resources;

namespace com.miletra.authority.control
{
    /// <summary>
    /// 资源种类的控制串管理器：通过控制串存储对象读写授权记录，写入后丢弃控制串缓存中的旧值；
    /// 资源删除时删除该资源的授权，参与方删除时删除该参与方的授权。
    /// </summary>
    public class ControlStringManager : ControlStringLoader, ResourceChangeListener
    {
        private readonly ControlStringDAO controlStringDAO;
        /// <summary>
        /// Stored at construction only; nothing here reads it.
        /// </summary>
        private readonly ResourceCategory resourceCategory;

        public ControlStringManager(ControlStringDAO controlStringDAO, ResourceCategory resourceCategory)
        {
            this.controlStringDAO = controlStringDAO;
            this.resourceCategory = resourceCategory;
            ActorChangeListener = new ActorListener(this);
        }

        /// <summary>控制串存储对象</summary>
        public ControlStringDAO ControlStringDAO
        {
            get { return controlStringDAO; }
        }

        /// <summary>写入授权时要同步的控制串缓存（未启用缓存时为null）</summary>
        public ControlStringCache ControlStringCache { get; set; }

        /// <summary>参与方（职责及用户）的判断机</summary>
        public AuthorityJudger ActorJudger { get; set; }

        /// <summary>本资源种类的判断机</summary>
        public AuthorityJudger ResourceJudger { get; set; }

        /// <summary>
        /// 监听参与方变动的监听器：参与方删除时删除它的全部授权
        /// </summary>
        public ResourceChangeListener ActorChangeListener { get; private set; }

        /// <summary>
        /// 强制设置参与方在资源上的控制串（没有授权记录时插入，否则更新）
        /// </summary>
        public void forceControlString(int actorKey, object resourceKey, string controlString)
        {
            // Storage is written before the cache entry is dropped. In the reverse order, a read
            // in between could reload the old string and cache it again.
            controlStringDAO.forceControlString(actorKey, resourceKey, controlString);
            // Reading the property once into a local means a concurrent change to null cannot fall
            // between the null check and the call.
            ControlStringCache cache = ControlStringCache;
            if (cache != null)
            {
                cache.remove(actorKey, resourceKey);
            }
        }

        /// <summary>
        /// 删除参与方在资源上的授权
        /// </summary>
        /// <param name="operatorKey">操作员</param>
        /// <param name="actorKey">参与方</param>
        /// <param name="resourceKey">资源</param>
        public void removeControlString(int operatorKey, int actorKey, object resourceKey)
        {
            // The same order as in `forceControlString` applies: delete in storage first, then
            // evict from the cache.
            controlStringDAO.removeControlString(actorKey, resourceKey);
            ControlStringCache cache = ControlStringCache;
            if (cache != null)
            {
                cache.remove(actorKey, resourceKey);
            }
        }

        #region ControlStringLoader 成员

        public string getControlString(int actorKey, object resourceKey)
        {
            // Reads storage directly, bypassing any attached cache.
            return controlStringDAO.getControlString(actorKey, resourceKey);
        }

        public string getControlString(int actorKey, object resourceKey, bool getInheritedOnly)
        {
            return controlStringDAO.getControlString(actorKey, resourceKey, getInheritedOnly);
        }

        public void getControlStringsByActor(int actorKey, Hashtable resourceCtrlStrings)
        {
            controlStringDAO.getControlStringsByActor(actorKey, resourceCtrlStrings);
        }

        public void getControlStringsByResource(object resKey, SortedList resourceCtrlStrings)
        {
            controlStringDAO.getControlStringsByResource(resKey, resourceCtrlStrings);
        }

        public void getControlStrings(IList actorsKey, IList resourcesKey, IList controlStrings)
        {
            controlStringDAO.getControlStrings(actorsKey, resourcesKey, controlStrings);
        }

        public void getAllowActResources(IList actorsKey, int operationID, IList resourcesKey)
        {
            controlStringDAO.getAllowActResources(actorsKey, operationID, resourcesKey);
        }

        public void getForbidActResources(IList actorsKey, int operationID, IList resourcesKey)
        {
            controlStringDAO.getForbidActResources(actorsKey, operationID, resourcesKey);
        }

        #endregion

        #region ResourceChangeListener 成员（本资源种类的资源变动）

        public void resourceCreated(IResItem resItem, bool isGroup)
        {
        }

        public void resourceModified(IResItem resItem, bool isGroup)
        {
        }

        public void resourceDeleted(object resItemKey, bool isGroup)
        {
            // Removes every grant on the deleted resource from storage. Cache entries are dropped
            // separately by `ControlStringCache.resourceDeleted` for its own entries.
            controlStringDAO.removeResourceControlStrings(resItemKey);
        }

        public void resourceLinkCreated(object resourceKey, object resGroupKey)
        {
        }

        public void resourceLinkDeleted(object resourceKey, object resGroupKey)
        {
        }

        /// <summary>
        /// Nothing to clear, because this class keeps no per-user state.
        /// </summary>
        public void clearUserCaches(int userKey)
        {
        }

        #endregion

        private sealed class ActorListener : ResourceChangeListener
        {
            private readonly ControlStringManager owner;

            public ActorListener(ControlStringManager owner)
            {
                this.owner = owner;
            }

            public void resourceCreated(IResItem resItem, bool isGroup)
            {
            }

            public void resourceModified(IResItem resItem, bool isGroup)
            {
            }

            public void resourceDeleted(object resItemKey, bool isGroup)
            {
                // Removes every grant held by the deleted actor; the key is converted to int and
                // throws if it cannot be.
                owner.controlStringDAO.removeActorControlStrings(System.Convert.ToInt32(resItemKey));
            }

            public void resourceLinkCreated(object resourceKey, object resGroupKey)
            {
            }

            public void resourceLinkDeleted(object resourceKey, object resGroupKey)
            {
            }

            public void clearUserCaches(int userKey)
            {
            }
        }
    }
}
