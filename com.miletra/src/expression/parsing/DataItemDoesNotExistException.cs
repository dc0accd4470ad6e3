/*
 * A ParseException subtype whose four constructors pass their arguments straight to the base, so
 * handlers that catch ParseException also catch it. Being its own type lets callers single out
 * this case.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.miletra.expression.parsing
{
    /// <summary>
    /// 参数不存在异常类
    /// </summary>
    [Serializable]
    public class DataItemDoesNotExistException : ParseException
    {
        public DataItemDoesNotExistException(string arg0)
            : base(arg0)
        {
        }
        public DataItemDoesNotExistException(Exception arg0)
            : base(arg0)
        {
        }

        public DataItemDoesNotExistException(string arg0, Exception arg1)
            : base(arg0, arg1)
        {
        }

        public DataItemDoesNotExistException(object token, String message)
            : base(token, message)
        {
        }
    }
}
