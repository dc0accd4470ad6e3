/*
 * Implements L$, which cuts the left part of a string by a byte-style width. In that width any
 * character above 0xFF counts as two and every other character as one. AnsiSubStr does the
 * measuring for both the interpreted and the static form, each starting at width 0. Only Oracle
 * SQL is supported, where SUBSTRB cuts by bytes.
 */
using System;
using System.Text;
using com.miletra.expression;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.nodes;

namespace com.miletra.expression.functions.str
{
	/// <summary> 本表达式函数根据给定的文本字符串的指定长度的（指定长度表示双字节形式），截取其左端的子串作为返回结果。
	/// 返回：text的按照SQLSERVER返回，前length个的自己表示内容
	/// </summary>
	public sealed class Left1:Function
	{
		public Left1():base("L$", "左串", "字符函数")
		{
			Description = "从一个文本字符串的第一个字符开始返回含有指定个数字节的字符，位置从1开始，汉字算作2个字符";
			this.appendParameter("text", "字符串", AbstractData.TYPE_STRING);
			this.appendParameter("length", "长度", AbstractData.TYPE_INT);
		}
		
		public override int judgeResultType(NodeList parameters)
		{
			return AbstractData.TYPE_STRING;
		}
		
		/// <summary>
		/// start and length are widths, not indexes. A negative start counts back from the end as
		/// start = total width - length, floored at 0. Null or empty input is returned as it is.
		/// </summary>
		public static string AnsiSubStr(string strData, int start, int length)
		{
			if( string.IsNullOrEmpty(strData) )
			{
				return strData;
			}

			int len = strData.Length;
			int strLen = strData.Length;
			// strFlag marks each wide character, and strLen ends up as the total width: "a中b" has
			// flags 0,1,0 and a width of 4.
			byte[] strFlag = new byte[len];
			for( int i = 0; i < len; i++ )
			{
				strFlag[i] = (strData[i] > 0xff) ? (byte) 1 : (byte) 0;
				strLen += strFlag[i];
			}

			if( start < 0 )
			{
				start = strLen - length;
				if( start < 0 )
				{
					start = 0;
				}
			}

			// When the requested span reaches the total width, the end is taken as the end of the
			// string and the second walk is skipped.
			bool seekToEnd = (start + length) >= strLen;

			int beginIndex;
			// Moves beginIndex forward until the start width is used up. If start lands inside a
			// wide character, the break keeps beginIndex on it and adds 1 to length: for "中b" with
			// start 1 and length 1, the cut begins at '中' with length 2 and returns "中".
			for( beginIndex = 0; start > 0 && beginIndex < len; beginIndex++ )
			{
				start = start - 1 - strFlag[beginIndex];
				// 如果start的位置是半个汉字的位置，则需要再补偿1个字符
				if( start < 0 )
				{
					length++;
					break;
				}
			}

			int endIndex = (seekToEnd) ? len : beginIndex;
			// Uses up the length width character by character, and a wide character that starts
			// within the limit is kept whole, so "a中b" with length 2 returns "a中".
			while( length > 0 && endIndex < len )
			{
				length = length - 1 - strFlag[endIndex];
				endIndex++;
				if( length < 0 )
					break;
			}

			return strData.Substring(beginIndex, (endIndex) - (beginIndex));
		}
		
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData textData = parameters[0].GetResult(context);
			AbstractData lengthData = parameters[1].GetResult(context);
			if( textData.isNull )
				return StringData.NULL;

			string str = textData.AsString;
			int length = lengthData.AsInt;
			str = AnsiSubStr(str, 0, length);
			return new StringData(str);
		}
		
		public static string callFunction(string text, int length)
		{
			if( length <= 0 )
				length = 1;// 为了确保本函数的返回值不是异常，对参数进行修正
			text = AnsiSubStr(text, 0, length);
			return text;
		}
		
		public static bool isNullResult(bool text, bool length)
		{
			return text;
		}

		#region 转换为SQL语句
		/// <summary>
		/// Returns false for every database except Oracle, so SQL is generated only for Oracle.
		/// </summary>
		public override bool canConvertToSQL(int databaseType, NodeList parameters)
		{
			if( databaseType != com.miletra.expression.tosql.DatabaseType.ORACLE )
				return false;

			return parameters.canConvertToSQL(databaseType);
		}
		
		public override void  generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
		{
			Node textNode = parameters[0];
			Node lengthNode = parameters[1];
			if( databaseType == com.miletra.expression.tosql.DatabaseType.ORACLE )
			{
				sqlBuffer.Append("SUBSTRB(");
				textNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(", 1, ");
				lengthNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(")");
			}
			else
			{
				throw new System.NotSupportedException("目标数据库不支持该操作。");
			}
		}
		
		public override void  generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
		{
			parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
		}
		#endregion
	}
}
