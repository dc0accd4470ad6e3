/*
 * Pairs a parent-category operation with the derived-category operation it maps to;
 * ResourceCategoryDerive reads both ids to build its lookup table. Both ends stay settable, but
 * changing them after the map is added leaves that table unchanged until another map is added.
 */
namespace com.miletra.authority.resources
{
    /// <summary>
    /// 定义一个操作的映射。
    /// </summary>
    public class OperationMap
    {
        public OperationMap(Operation parentOperation, Operation childOperation)
        {
            this.parentOperation = parentOperation;
            this.childOperation = childOperation;
        }

        public Operation ChildOperation
        {
            get
            {
                return childOperation;
            }
            set
            {
                this.childOperation = value;
            }
        }

        public Operation ParentOperation
        {
            get
            {
                return parentOperation;
            }
            set
            {
                this.parentOperation = value;
            }
        }


        private Operation childOperation;
        private Operation parentOperation;

    }

}
