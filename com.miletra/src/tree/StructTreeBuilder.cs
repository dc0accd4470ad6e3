using System;

namespace com.miletra.tree
{
    using System;

    /**
     * 结构树构造器.
     * 该构造器根据节点的代码中的结构信息来构造树.
     * 如果节点的代码信息为: 11222222222333333333334444444444这样的结构.
     * 那么根据结构信息: 2.2.2.2.2.2.2.2.2.2.2.2.2.2.2.2这样分割码值,并构建树.
     */
    public sealed class StructTreeBuilder : FastTreeBuilder
    {

        /// <summary>
        /// Stays null until Struct is set, and both code accessors dereference it.
        /// </summary>
        private TreeCodeStruct codeStruct;

        /**
         * 构造器.
         * @param visitor 对象数据访问器,必须是Struct访问器.
         */
        public StructTreeBuilder(ObjectVistor visitor)
            : base(visitor)
        {
        }

        //-----------------setter
        /**
         * 设置分割结构.
         * @param Struct 结构字符串,如:2.2.2.2.2.2.2.2.2.2.2.2.2.2.2.2.
         */
        public String Struct
        {
            set{codeStruct = new TreeCodeStruct(value);}
        }

        //---------------class impl

        /**
         * 父节点访问器.
         * 取树节点的代码.
         * @param item 树节点对象.
         * @return 树节点的代码.
         */
        public override String getObjectCode(Object item)
        {
            // The code is normalized through the structure so it matches the keys that parentCode
            // produces.
            return codeStruct.longCode(visitor.getCode(item));
        }

        /**
         * 取父节点的代码.
         * @param item 树节点对象.
         * @return 树节点的父节点代码.
         */
        public override String getObjectParent(Object item)
        {
            // The parent is worked out from the code's own level layout, not from a stored field.
            return codeStruct.parentCode(visitor.getCode(item));
        }

    } // }}}
}
