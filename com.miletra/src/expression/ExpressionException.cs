/*
 * Exception for expression operations that can carry, besides a message and an inner exception,
 * the token at which the error arose; only the (token, message) constructor sets it.
 */
using System;


namespace com.miletra.expression
{
    /**
	 * 服务器端组件中表达式操作的各类异常
	 */
    [Serializable()]
    public class ExpressionException : Exception
    {
        /// <summary>
        /// Stays null unless the (token, message) constructor was used.
        /// </summary>
        public object ErrorToken { get; private set; }

        /**
	     * 允许直接传入错误描述进行构造的表达式异常
	     * @param message	直接可以解释异常的字符串（服务器支持的中文字符）
	     */
        public ExpressionException(string arg0) : base(arg0)
        {

        }

        /**
         * 允许直接传入异常对象进行构造的表达式异常
         * @param exception	一个子系统已经捕捉的异常
         */
        public ExpressionException(Exception arg0) : base(null, arg0)
        {

        }

        /**
         * 允许直接传入错误描述和异常对象进行构造的表达式异常
         * @param message	直接可以解释异常的字符串（服务器支持的中文字符）
         * @param exception	一个子系统已经捕捉的异常
         */
        public ExpressionException(string arg0, Exception arg1) : base(arg0, arg1)
        {

        }

        /// <summary>
        /// The token may be any object and is exposed unchanged as ErrorToken.
        /// </summary>
        public ExpressionException(object token, string message)
            : base(message)
        {
            ErrorToken = token;
        }
    }
}
