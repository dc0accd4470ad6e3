/*
 * Creates tree builders after rejecting a null visitor with a TreeException: a ParentTreeBuilder
 * using visitor-supplied parent codes, or a StructTreeBuilder deriving them from a structure
 * string.
 */
using System;

namespace com.miletra.tree {

    /**
     * 树构建器生成工厂.
     * @version 1.0
     */
    public class TreeBuilderFactory
    {

        private TreeBuilderFactory()
        {
        }

        /**
        * 父代码树生成器.
        * @param factory 对象访问器.
        * {@link ObjectVistor}
        */
        public static TreeBuilder createParentTreeBuilder(ObjectVistor vistor)
        {
            if (vistor == null)
            {
                throw new TreeException("没有指定对象访问器，无法进行对象操作！");
            }
            return new ParentTreeBuilder(vistor);
        }//}}}

        /**
         * 结构树生成器.
         * @param factory 对象访问器.
         * {@link ObjectVistor}
         */
        public static TreeBuilder createStructTreeBuilder(ObjectVistor vistor, String structStr)
        {// {{{
            if (vistor == null)
            {
                throw new TreeException("没有指定对象访问器，无法进行对象操作！");
            }
            // Struct must be set before build, since both code accessors of this builder use the
            // parsed structure.
            return new StructTreeBuilder(vistor){ Struct = structStr};
        }// }}}
    }
}
