/*
 * Thrown by ChineseInt.valueOf for malformed number text, which the string constructor turns into
 * zero.
 */
namespace com.miletra.text.chinese
{
	using System;

	/// <summary>
	/// 不是合法的汉语数字异常
	/// </summary>
	[Serializable]
	public class NotValidChineseNumberException : System.Exception
	{
		public NotValidChineseNumberException():base()
		{}
		
		public NotValidChineseNumberException(string message):base(message)
		{}
	}
}
