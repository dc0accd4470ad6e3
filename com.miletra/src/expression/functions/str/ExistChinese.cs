/*
 * Implements EXISTCHINESE, which reports whether a string holds any character whose code is above
 * 0xFF. A null argument yields a null boolean, not FALSE.
 */
using com.miletra.expression;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.nodes;

namespace com.miletra.expression.functions.str
{
	/// <summary> 判断某个文本字符串中是否存在中文的函数
	/// ExistChinese(字符串)
	/// 结果值是BOOL型。
	/// 
	/// </summary>
	public sealed class ExistChinese:Function
	{
		public ExistChinese():base("EXISTCHINESE", "有中文", "字符函数")
		{
			Description = "判断文本字符串中是否存在中文";
			this.appendParameter("text", "字符串", AbstractData.TYPE_STRING);
		}
		
		public override int judgeResultType(NodeList parameters)
		{
			return AbstractData.TYPE_BOOL;
		}
		
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData data1 = parameters[0].GetResult(context);
			if( data1.isNull )
				return BoolData.NULL;

			return (!existChinese(data1.AsString)) ? BoolData.FALSE : BoolData.TRUE;
		}


		/// <summary>
		/// Scans from left to right and stops at the first match; an empty string gives false.
		/// </summary>
		public static bool existChinese(string s)
		{
			for( int i = 0; i < s.Length; i++ )
			{
				if( isChinaChar(s[i]) )
					return true;
			}
			return false;
		}

		/// <summary>
		/// Any UTF-16 unit above 0xFF counts, not only Chinese: Greek 'α' (0x3B1) and Japanese kana
		/// return true, while 'é' (0xE9) does not.
		/// </summary>
		public static bool isChinaChar(char c)
		{
			return c > 0xff;
		}


		public static bool callFunction(string text)
		{
			return existChinese(text);
		}

		public static bool isNullResult(bool text)
		{
			return text;
		}
	}
}
