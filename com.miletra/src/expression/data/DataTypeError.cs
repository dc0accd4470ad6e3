/*
 * Exception raised inside expression evaluation for an invalid data-type conversion; the data
 * classes' convertTo methods throw it with InvalidCastError when asked for an unsupported target
 * type.
 */
using System;

namespace com.miletra.expression.data
{
	/// <summary>
	/// 数据类型错误异常.
	/// </summary>
    /// <remarks>
    /// 本异常只供Expression计算流程内部使用。
    /// </remarks>
	[Serializable]
	public sealed class DataTypeError : ExpressionException
	{
		/// <summary>
		/// Default message, used by the parameterless and inner-exception-only constructors.
		/// </summary>
		public const string InvalidCastError = "数据类型转换无效";

		#region Constructors

		public DataTypeError() : base(InvalidCastError) {}

		public DataTypeError(string message) : base(message) {}

        public DataTypeError(Exception innerException) : base(InvalidCastError, innerException) { }

		public DataTypeError(string message, Exception innerException) : base(message, innerException) {}

        public DataTypeError(object node, string message) : base(node, message) { }

		#endregion
	}
}
