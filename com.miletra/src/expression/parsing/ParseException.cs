/*
 * An ExpressionException subtype marked Serializable. Its four constructors take a message, a
 * cause, both, or a token with a message, and forward them unchanged to ExpressionException.
 */
using com.miletra.expression.data;
using System;

namespace com.miletra.expression.parsing
{
    /// <summary> 解析异常类。
    /// </summary>
    [Serializable]
    public class ParseException : ExpressionException
    {
        public ParseException(string arg0)
            : base(arg0)
        {
        }
        public ParseException(Exception arg0)
            : base(arg0)
        {
        }

        public ParseException(string arg0, Exception arg1)
            : base(arg0, arg1)
        {
        }

        public ParseException(Object token, String message)
            : base(token, message)
        {
        }
    }
}
