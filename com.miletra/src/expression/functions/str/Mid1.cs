/*
 * Implements the M$ function, which takes a byte-counted slice of a string, either in memory
 * through Left1.AnsiSubStr or as Oracle SUBSTRB. The constructor registers text, start and an
 * optional length whose default is 1. callFunction evaluates all three arguments and returns a
 * null string when the text is null. Otherwise it shifts the 1-based start before slicing.
 * canConvertToSQL accepts only Oracle, and generateSQLExpression throws for any other database, so
 * the check must come first.
 */
using System;
using System.Text;
using CaltaFen.JavaLib.Util;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using com.miletra.expression.executors;
using com.miletra.expression.tosql;
using java = com.miletra.expression;

namespace com.miletra.expression.functions.str
{
	public sealed class Mid1 : Function
	{
		public Mid1() : base("M$", "中串", "字符函数")
		{
			this.Description = "从文本字符串中指定的起始位置起返回含有指定个数字节的字符";
			appendParameter("text", "字符串", DataTypes.String);
			appendParameter("start", "开始位置", DataTypes.Int);
			appendParameter("length", "长度", DataTypes.Int, true, false, "1");
		}

		public override int judgeResultType(NodeList parameters)
		{
			return DataType_Fields.TYPE_STRING;
		}


		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData textData = parameters[0].GetResult(context);
			AbstractData startData = parameters[1].GetResult(context);
			AbstractData lengthData = parameters[2].GetResult(context);
			if (textData.isNull)
			{
				return StringData.NULL;
			}
			string text = textData.AsString;
			int start = startData.AsInt;
			// An omitted length arrives as the shared VoidData.VOID instance and becomes 1, the
			// same as the registered default.
			int length = object.ReferenceEquals(lengthData, VoidData.VOID) ? 1 : lengthData.AsInt;
			// Subtracting 1 turns the user's 1-based start into the offset passed to AnsiSubStr,
			// so start 1 slices from the first byte.
			text = Left1.AnsiSubStr(text, start - 1, length);
			return new StringData(text);
		}

		/// <summary>
		/// 根据参数计算函数结果
		///
		/// 【参与函数重载决议，可选，声明在eclipse中只生成一个重载声明】
		/// </summary>
		public static string callFunction(string text, int start, int length)
		{
			// if text字符串长度 - 传入的start作为开始位置
			if (start >= text.Length)
			{
				// A start at or past the end gives an empty string, so ("abc", 3, 1) returns "".
				text = "";
			}
			else
			{
				// - 未传入时length=1
				// === Math.max(1, length)
				if (length <= 0)
				{
					// Zero or negative lengths become 1, so ("abc", 0, -5) returns "a".
					length = 1;
				}
				// if 从start（包含）到text末尾的字符个数 < 传入的length
				if (length > text.Length - start)
				{
					// 替换length为不超过text字符串末尾的值
					length = text.Length - start;
				}
				// The second Substring argument reduces to length. For example, ("abcdef", 2, 10)
				// clamps length to 6 - 2 = 4 and returns "cdef".
				text = text.Substring(start, start + length - start);
			}
			return text;
		}

		/// <summary>
		/// 是否为null结果
		/// 返回任何参数是否为null
		///
		/// 【参与重载决议】
		/// </summary>
		public static bool isNullResult(bool text, bool start, bool length)
		{
			// Only a null text makes the result null; a null start or length does not, which
			// matches callFunction and generateSQLIsNull.
			return text;
		}

		public override bool canConvertToSQL(int databaseType, NodeList parameters)
		{
			// Only Oracle is allowed to emit SQL.
			if (databaseType != DatabaseType.Oracle)
			{
				return false;
			}
			return parameters.canConvertToSQL(databaseType);
		}

		public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
		{
			if (databaseType == DatabaseType.Oracle)
			{
				sqlBuffer.Append("SUBSTRB(");
				parameters[0].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(", ");
				parameters[1].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				// SUBSTRB counts from 1 in bytes, like the user's start, so the start is passed as is.
				// That SQL mirrors the byte-based slice done in memory.
				sqlBuffer.Append(", ");
				parameters[2].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(")");
			}
			else
			{
				throw new NotSupportedException("目标数据库不支持该操作。");
			}
		}

		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
		{
			parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
		}
	}


}
