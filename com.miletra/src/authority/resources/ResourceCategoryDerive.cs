/*
 * Links a derived resource category to its parent category and translates derived operation ids
 * into parent operation ids. Maps are kept in a list, and an int array indexed by child operation
 * id holds the matching parent id, or -1 where no map exists. getParentOperation reads that array
 * and returns -1 for ids outside it. Subclasses supply the resource mapping in both directions.
 */
using System;
using System.Collections.Generic;

namespace com.miletra.authority.resources
{
    /// <summary>
    /// 资源关系映射。
    /// </summary>
    /// <remarks>
    /// 一个资源类别的资源与另一类资源建立逻辑映射关系。派生资源类别是父类别的子集。
    /// <p>派生资源类别到父类别的资源映射关系。多约束：授权派生类别的后，必须使父类别具备EXIST权限。</p>
    /// <p>派生类别的操作是父类别操作的子集。</p>
    /// </remarks>
    public abstract class ResourceCategoryDerive
    {
        protected ResourceCategoryDerive(ResourceCategory childCategory, ResourceCategory parentCategory)
        {
            this.childCategory = childCategory;
            this.parentCategory = parentCategory;
        }

        #region 属性

        public ResourceCategory ChildCategory
        {
            get { return childCategory; }
        }

        public ResourceCategory ParentCategory
        {
            get { return parentCategory; }
        }

        #endregion 


        #region 操作映射关系

        /// <summary>
        /// 定义本派生关系的操作映射。操作映射关系定义了父类别的某个操作对应那些
        /// 派生类别的操作。
        /// </summary>
        public void addOperationMap(OperationMap map)
        {
            // OperationMap has no equality of its own, so only the same instance added twice is
            // skipped. A different map whose child id is already mapped throws ArgumentException.
            if (operationMapList.IndexOf(map) < 0)
            {
                if (getParentOperation(map.ChildOperation.id) >= 0)
                    throw new ArgumentException("操作已经定义");
                operationMapList.Add(map);
                // Example: with table length 3 and child id 5, lastIndex is 5 and a new 6-slot
                // array is made. With child id 2, lastIndex is 3, which equals the length, so the
                // array is still rebuilt with 4 slots.
                int lastIndex = Math.Max(operationTransTable.Length, map.ChildOperation.id);
                if (lastIndex >= operationTransTable.Length)
                {
                    operationTransTable = new int[lastIndex + 1];
                    for (int cnt = 0; cnt < operationTransTable.Length; cnt++)
                    {
                        operationTransTable[cnt] = -1;
                    }
                }
                //--重新整理子父关系数组
                for (int cnt = 0; cnt < operationMapList.Count; cnt++)
                {
                    OperationMap map1 = operationMapList[cnt];
                    operationTransTable[map1.ChildOperation.id] = map1.ParentOperation.id;
                }
            }
        }

        /// <summary>
        /// 移除操作的映射关系。
        /// </summary>
        public void removeOperationMap(OperationMap map)
        {
            // The child id must lie inside the table, or the indexer throws before the map is
            // taken out of the list.
            operationTransTable[map.ChildOperation.id] = -1;
            operationMapList.Remove(map);
        }

        public int getParentOperation(int childOperationID)
        {
            if (childOperationID >= 0 && childOperationID < operationTransTable.Length)
            {
                return operationTransTable[childOperationID];
            }
            return -1;
        }

        #endregion 


        #region 数据

        private ResourceCategory childCategory;
        private ResourceCategory parentCategory;
        private List<OperationMap> operationMapList = new List<OperationMap>(2);   //操作的映射，一个操作可以映射到多个操作
        /// <summary>
        /// Starts empty, so getParentOperation returns -1 for every id until a map is added.
        /// </summary>
        private int[] operationTransTable = new int[0];

        # endregion

        #region 返回资源的映射关系

        /// <summary>
        /// 返回给定字类别资源对应的父类别（EXIST）资源的主关键字列表。使用前必须确认父子类别是蕴涵关系
        /// </summary>
        /// <param name="childResource">指定的子类别资源主关键字</param>
        /// <returns>父类别（EXIST）资源的主关键字列表</returns>
        public abstract ICollection<object> getParentResource(object childResource);

        /// <summary>
        /// 返回给定父类别资源对应的所有子类别资源的主关键字列表。使用前必须确认父子类别是蕴涵关系
        /// </summary>
        /// <param name="parentResources">指定的父类别资源主关键字列表</param>
        /// <returns>子类别资源的主关键字列表</returns>
        public abstract ICollection<object> getChildResources(ICollection<object> parentResources);
        /// <summary>
        /// A single empty list shared by every subclass instance.
        /// </summary>
        protected static readonly ICollection<object> EmptyCollection = new List<object>(0);

        #endregion 

    }
}
