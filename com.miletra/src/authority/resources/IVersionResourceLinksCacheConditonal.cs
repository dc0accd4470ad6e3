using System;
using System.Collections;
using System.Collections.Generic;

namespace com.miletra.authority.resources
{
    /**
     * @description 针对条件表达式的资源信息缓存。
     */
    public interface IVersionResourceLinksCacheConditonal : IResourceLinksCacheConditonal, ResourceChangeListener
    {
        /**
         * @param resourceKey
         * @param conditionGroupKey
         * @return {@code resourceKey}是否满足{@code conditionGroupKey}的所有限制条件。
         */
        bool isMatching(object resourceKey, object conditionGroupKey,
                DateTime fromDate, DateTime toDate);
        /**
         * @param resourceKey
         * @param conditionGroupKey
         * @param date
         * @return {@code resourceKey}是否满足{@code conditionGroupKey}的所有限制条件。
         */
        bool isMatching(object resourceKey, object conditionGroupKey,
              DateTime date);

    /**
     * {@link com.miletra.authority.resources.IResourceLinksCacheConditonal#getMatchingResources(Object, IList)}
     * @param conditionGroupKey 条件组
     * @param resourcesKey 获取满足条件的资源
     * @param fromDate 有效的开始日期
     * @param toDate 有效的结束日期
     */
        void getMatchingResources(object conditionGroupKey, IList resourcesKey,
            DateTime fromDate, DateTime toDate);
        /**
         * {@link com.miletra.authority.resources.IResourceLinksCacheConditonal#getMatchingResources(Object, IList)}
         * @param conditionGroupKey 条件组
         * @param resourcesKey 获取满足条件的资源
         * @param date 时间
         */
        void getMatchingResources(object conditionGroupKey,
            IList resourcesKey, DateTime date);
        /**
         * @param resourceKey
         * @param conditionGroupsKey 满足resourceKey的所有限制条件的资源组。
         * @param fromDate 有效的开始日期
         * @param toDate 有效的结束日期
         */
        void getMatchingConditionGroups(object resourceKey,
                                  IList conditionGroupsKey,
                                  DateTime fromDate, DateTime toDate);
        /**
         * @param resourceKey
         * @param conditionGroupsKey 满足resourceKey的所有限制条件的资源组。
         * @param date 时间
         */
        void getMatchingConditionGroups(object resourceKey,
              IList conditionGroupsKey, DateTime date);
    }
}
