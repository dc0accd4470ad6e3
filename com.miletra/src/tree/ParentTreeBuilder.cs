using System;

namespace com.miletra.tree
{
    /**
     * 父节点树构造器.
     * 父节点树构造器对应于父节点树,每一个节点都存储与自己父节点.
     */
    public sealed class ParentTreeBuilder : FastTreeBuilder
    {// {{{

        /**
         * 构造器.
         * @param visitor 数据存取对象.
         */
        public ParentTreeBuilder(ObjectVistor visitor)
            : base(visitor)
        {
        }

        //---------------class impl

        /**
         * 对象访问器.
         * 用于访问节点的代码.
         * @param item 树节点.
         * @return 树节点的代码.
         */
        public override String getObjectCode(Object item)
        {
            // The parent is taken as stored on each record.
            return visitor.getCode(item);
        }

        /**
         * 父对象访问器.
         * 用于访问节点的父代码.
         * @param item 树节点.
         * @return 父节点代码.
         */
        public override String getObjectParent(Object item)
        {
            return visitor.getParentCode(item);
        }

    } // }}}
}
