/*
 * Keeps registered resource categories in a synchronized Hashtable keyed by category code, and
 * lets subclasses react to registration and removal through two hooks. register rejects a null or
 * empty code and a code already present, stores the category, then calls OnCategoryRegister.
 * unRegister calls OnCategoryUnregister before removing the entry and ignores unknown keys.
 * getAllResourceCategories returns the categories ordered by their ListOrder strings.
 */
using System;
using System.Collections;
using com.miletra.lists;

namespace com.miletra.authority.resources
{
    /// <summary>
    /// 资源种类注册中心
    /// </summary>
    public abstract class ResourceRegistry
    {
        /// <summary>
        /// 注册种类时
        /// </summary>
        /// <param name="resourceCategory"></param>
        protected abstract void OnCategoryRegister(ResourceCategory resourceCategory);

        /// <summary>
        /// 卸载种类时
        /// </summary>
        /// <param name="resourceCategory"></param>
        protected abstract void OnCategoryUnregister(ResourceCategory resourceCategory);

        /// <summary>
        /// 资源种类运行环境
        /// </summary>
        private readonly Hashtable resourceCategories = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// 默认构造函数
        /// </summary>
        protected ResourceRegistry()
        {
        }

        /// <summary>
        /// 取得管理的资源种类对象
        /// </summary>
        /// <param name="categoryKey"></param>
        /// <returns></returns>
        public ResourceCategory getResourceCategory(String categoryKey)
        {
            // An unknown key gives null. A null key makes Hashtable throw ArgumentNullException.
            return (ResourceCategory)resourceCategories[categoryKey];
        }

        /// <summary>
        /// 获取全部资源种类集合
        /// </summary>
        /// <param name="categories"></param>
        public void getAllResourceCategories(IList categories)
        {
            SortList orderCategories = new SortList();
            IEnumerator it = resourceCategories.Values.GetEnumerator();
            while (it.MoveNext())
            {
                ResourceCategory category = (ResourceCategory)it.Current;
                // Each category is added to the SortList under its ListOrder string, which by
                // default is the category code.
                orderCategories.addItem(category.ListOrder, category);
            }
            orderCategories.sort(false);
            // The caller's list is cleared before it is filled, so it ends up holding only the
            // sorted categories.
            categories.Clear();
            for (int i = 0, j = orderCategories.size(); i < j; i++)
            {
                categories.Add(orderCategories.getValue(i));
            }
        }

        /// <summary>
        /// 注册资源种类
        /// </summary>
        /// <param name="rc"></param>
        public void register(ResourceCategory rc)
        {
            if (rc.Code != null &&
                !rc.Code.Equals(String.Empty))
            {
                // A code that is already registered is refused instead of replaced.
                if (resourceCategories[rc.Code] == null)
                {
                    resourceCategories[rc.Code] = rc;
                }
                else
                {
                    throw new AuthorityException("注册资源种类已存在");
                }
            }
            else
            {
                throw new AuthorityException("注册资源种类为空或者资源种类标识为空");
            }
            // The hook runs after storage, so the category can already be found by its code while
            // the hook runs.
            OnCategoryRegister(rc);
        }

        /// <summary>
        ///  卸载资源种类
        /// </summary>
        /// <param name="categoryKey"></param>
        public void unRegister(String categoryKey)
        {
            ResourceCategory rc = (ResourceCategory)resourceCategories[categoryKey];
            if (rc != null)
            {
                // The hook runs while the category is still registered. It is removed only
                // afterwards.
                OnCategoryUnregister(rc);
                resourceCategories.Remove(categoryKey);
            }
        }
    }
}
