/*
 * Exception for illegal data access in expressions; three constructors give a default message, a
 * caller's message, or a wrapped exception.
 */
using java = com.miletra.expression;

namespace com.miletra.expression
{
    using System;

	/// <summary>
	/// 标示非法数据访问的异常。
	/// </summary>
	[Serializable]
	public class IllegalDataAccessException : ExpressionException
	{

		public IllegalDataAccessException() : base("没有足够的数据访问权")
		{
		}

		public IllegalDataAccessException(string message) : base(message)
		{
		}

		public IllegalDataAccessException( Exception arg0) : base( arg0)
		{
		}
	}
}
