/*
 * Exception for tree-building errors, such as the factory's missing-visitor check; its
 * constructors pass the message and cause straight to Exception.
 */
using System;
namespace com.miletra.tree
{
    using System;

    /**
 * 树形结构的异常定义.
 */
    [Serializable]
    public class TreeException : Exception
    {// {{{

        //无参数 构造函数
        public TreeException()
        {
        }

        public TreeException(String message)
            : base(message)
        {
        }

        public TreeException(System.Exception cause)
            : base(null, cause)
        {
        }

        public TreeException(String message, System.Exception cause): base(message, cause)
        {
        }

    } // }}}
}
