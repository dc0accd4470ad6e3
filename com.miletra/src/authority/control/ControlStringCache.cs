/*
 * Sits in front of a `ControlStringDAO` and memoizes only the two-argument
 * `getControlString(actorKey, resourceKey)`. Results are kept in a per-actor dictionary keyed by
 * resource; every other query passes straight through to storage. Entries are evicted through two
 * listener roles. The class itself handles deletions in its resource category by resource key. The
 * nested `ActorListener` handles actor deletions by actor key. Both roles also drop an actor's
 * entries on `clearUserCaches`. All dictionary access happens under `syncRoot`, but storage loads
 * run outside the lock.
 */
using System.Collections;
using System.Collections.Generic;
using com.miletra.authority.resources;

namespace com.miletra.authority.control
{
    /// <summary>
    /// 控制串缓存：缓存参与方在资源上直接的控制串（getControlString(actorKey, resourceKey)），
    /// 其余查询直接交给控制串存储对象。资源或参与方变动时丢弃相关的缓存。
    /// </summary>
    public class ControlStringCache : ControlStringLoader, ResourceChangeListener
    {
        private readonly ControlStringDAO controlStringDAO;
        /// <summary>KEY--参与方，VALUE--(资源-->控制串，没有授权记录时为null)</summary>
        private readonly Dictionary<int, Dictionary<object, string>> actorStrings = new Dictionary<int, Dictionary<object, string>>();
        /// <summary>
        /// Guards both the outer dictionary and every inner per-actor dictionary.
        /// </summary>
        private readonly object syncRoot = new object();

        public ControlStringCache(ControlStringDAO controlStringDAO)
        {
            this.controlStringDAO = controlStringDAO;
            // A separate listener object is needed because this class already answers
            // `resourceDeleted` for resources. Actor deletions must instead drop a whole actor's
            // entry.
            ActorChangeListener = new ActorListener(this);
        }

        /// <summary>
        /// 监听参与方变动（删除参与方、用户缓存清理）的监听器
        /// </summary>
        public ResourceChangeListener ActorChangeListener { get; private set; }

        /// <summary>
        /// 丢弃一条缓存的控制串（授权修改后）
        /// </summary>
        public void remove(int actorKey, object resourceKey)
        {
            lock (syncRoot)
            {
                Dictionary<object, string> strings;
                // The actor's inner dictionary is kept even when it becomes empty.
                if (actorStrings.TryGetValue(actorKey, out strings))
                {
                    strings.Remove(resourceKey);
                }
            }
        }

        private void removeActor(int actorKey)
        {
            lock (syncRoot)
            {
                actorStrings.Remove(actorKey);
            }
        }

        private void removeResource(object resourceKey)
        {
            lock (syncRoot)
            {
                // Scans every cached actor, so the cost grows with the number of actors held.
                foreach (Dictionary<object, string> strings in actorStrings.Values)
                {
                    strings.Remove(resourceKey);
                }
            }
        }

        #region ControlStringLoader 成员

        public string getControlString(int actorKey, object resourceKey)
        {
            lock (syncRoot)
            {
                Dictionary<object, string> strings;
                string controlString;
                // A cached null counts as a hit: it means storage had no grant record, and storage
                // is not asked again.
                if (actorStrings.TryGetValue(actorKey, out strings) && strings.TryGetValue(resourceKey, out controlString))
                {
                    return controlString;
                }
            }
            // Storage is read outside the lock. Two concurrent misses may both load, and the later
            // store wins.
            string loaded = controlStringDAO.getControlString(actorKey, resourceKey);
            lock (syncRoot)
            {
                Dictionary<object, string> strings;
                if (!actorStrings.TryGetValue(actorKey, out strings))
                {
                    strings = new Dictionary<object, string>();
                    actorStrings[actorKey] = strings;
                }
                // Null results are stored as well, so pairs with no grant stay cached until they
                // are evicted.
                strings[resourceKey] = loaded;
            }
            return loaded;
        }

        public string getControlString(int actorKey, object resourceKey, bool getInheritedOnly)
        {
            // Not cached: this and the remaining queries always read storage directly.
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

        /// <summary>
        /// The `isGroup` flag is ignored; any deleted resource key is removed from every actor.
        /// </summary>
        public void resourceDeleted(object resItemKey, bool isGroup)
        {
            removeResource(resItemKey);
        }

        public void resourceLinkCreated(object resourceKey, object resGroupKey)
        {
        }

        public void resourceLinkDeleted(object resourceKey, object resGroupKey)
        {
        }

        /// <summary>
        /// Drops the whole cached entry for that user, covering all resources.
        /// </summary>
        public void clearUserCaches(int userKey)
        {
            removeActor(userKey);
        }

        #endregion

        /// <summary>
        /// 参与方（用户、角色、组织）变动：删除的参与方的控制串不再有效
        /// </summary>
        private sealed class ActorListener : ResourceChangeListener
        {
            private readonly ControlStringCache owner;

            public ActorListener(ControlStringCache owner)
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
                // Actor keys arrive as objects and are converted to int to match the outer
                // dictionary; a key that cannot be converted makes `Convert` throw.
                owner.removeActor(System.Convert.ToInt32(resItemKey));
            }

            public void resourceLinkCreated(object resourceKey, object resGroupKey)
            {
            }

            public void resourceLinkDeleted(object resourceKey, object resGroupKey)
            {
            }

            public void clearUserCaches(int userKey)
            {
                owner.removeActor(userKey);
            }
        }
    }
}
