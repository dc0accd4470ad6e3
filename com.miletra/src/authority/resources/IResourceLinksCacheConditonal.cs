using System.Collections;
using System.Collections.Generic;

namespace com.miletra.authority.resources
{
    /**
     * @description 针对条件表达式的资源信息缓存。
     */
    public interface IResourceLinksCacheConditonal : ResourceChangeListener
    {
        /**
          * @param resourceKey
          * @param conditionGroupKey
          * @return resourceKey是否满足conditionGroupKey的所有限制条件。
          */
        bool isMatching(object resourceKey, object conditionGroupKey);
        /**
         * @return conditionGroupKey的所有限制条件规定的资源。
         */
        void getMatchingResources(object conditionGroupKey, IList resourcesKey);
        /**
         * MatchingResources缓冲是在程序运行期间临时缓存，程序开始运行时为空。
         * setMatchingResources函数用于临时缓存此MatchingResources信息。
         */
        void setMatchingResources(object conditionGroupKey, HashSet<object> resourcesKey);
        /**
         * @return 满足resourceKey的所有限制条件的资源组。
         */
        void getMatchingConditionGroups(object resourceKey, IList conditionGroupsKey);
    }
}
