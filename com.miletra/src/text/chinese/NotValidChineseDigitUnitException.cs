/*
 * Two exceptions, one for invalid Chinese digit characters and one for invalid digit units;
 * ChineseInt.valueOf catches both and throws NotValidChineseNumberException naming the offending
 * character.
 */
using System;

namespace com.miletra.text.chinese
{
	#region ChineseDigit
	/// <summary>
	/// 不是合法的汉语数字异常
	/// </summary>
	[Serializable]
	public class NotValidChineseDigitException : System.Exception
	{
		public NotValidChineseDigitException():base()
		{}
		
		public NotValidChineseDigitException(string message):base(message)
		{}
	}
	#endregion	
	#region ChineseDigitUnit
	/// <summary>
	/// 不是合法的汉语数字单位异常
	/// </summary>
	[Serializable]
	public class NotValidChineseDigitUnitException : System.Exception
	{
		public NotValidChineseDigitUnitException():base()
		{}
		
		public NotValidChineseDigitUnitException(string message):base(message)
		{}
	}
	#endregion
}
