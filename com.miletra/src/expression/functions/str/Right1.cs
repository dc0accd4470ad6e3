using System;
using System.Text;
using CaltaFen.JavaLib.Util;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using com.miletra.expression.executors;
using com.miletra.types;
using com.miletra.expression.tosql;

namespace com.miletra.expression.functions.str
{
	/// <summary>
	/// 函数：从字符串的最后一个字符开始返回指定个数的字符（按字节计算，汉字2个字符）
	/// </summary>
	public sealed class Right1 : Function
	{
		/// <summary>
		/// Function "R$": gives the tail of the text measured in bytes, with a Chinese character
		/// counting as 2, through Left1.AnsiSubStr.
		/// </summary>
		public Right1() : base("R$", "右串", "字符函数")
		{
			this.Description = "从一个文本字符串的最后一个字符开始返回含有指定个数字节的字符，位置从1开始，汉字算作2个字符";
			appendParameter("text", "字符串", DataTypes.String);
			appendParameter("length", "长度", DataTypes.Int);
		}

		/// <summary>
		/// 制定返回值的类型
		/// </summary>
		/// <param name="parameters">
		/// 参数类型集合 </param>
		/// <returns> 数据类型，取值见DataType </returns>
		public override int judgeResultType(NodeList parameters)
		{
			return DataType_Fields.TYPE_STRING;
		}

		/// <summary>
		/// AST执行方法 </summary>
		/// <param name="context"> AST容器 </param>
		/// <param name="parameters"> 参数列表 </param>
		/// <returns> 计算结果 </returns>
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData textData = parameters[0].GetResult(context);
			AbstractData lengthData = parameters[1].GetResult(context);
			if (textData.isNull)
			{
				return StringData.NULL;
			}
			// 字符串
			string text = textData.AsString;
			int length = lengthData.AsInt;
			// Start -1 is passed to AnsiSubStr as its marker for taking from the right end. The
			// result is the last length bytes.
			text = Left1.AnsiSubStr(text, -1, length);
			return new StringData(text);
		}

		/// <summary>
		/// 函数：取字符串右侧字符
		///
		/// 【参与函数重载决议】
		/// </summary>
		public static string callFunction(string text, IntValue length)
		{
			// if text == null
			if (text == null)
			{
				// 返回null
				return null;
			}

			// if length赋值为null
			if (length.isNull)
			{
				// 设为1
				length.Value = 1;
			}
			// if length.value < 字符长度
			if (length.Value < text.Length)
			{
				// 截取字符串，返回
				text = text.Substring(text.Length - length.Value);
			}
			return text;
		}

		/// <summary>
		/// 函数：取字符串右侧字符
		///
		/// 【参与函数重载决议，可选，声明在eclipse中只生成一个重载声明】
		/// </summary>
		public static string callFunction(string text, int length)
		{
			//【判断+转化类型】length=1（长度）
			if (length <= 0)
			{
				// 参数 = 1
				length = 1;
			}
			// if 参数 < 字符串长度
			if (length < text.Length)
			{
				// 抽取字符串
				text = text.Substring(text.Length - length);
			}
			// return 抽取后的字符
			return text;
		}

		/// <summary>
		/// 【参与重载决议】
		/// </summary>
		public static bool isNullResult(bool text, bool length)
		{
			return text;
		}

		/// <summary>
		/// 这个函数能否转换成SQL语句 </summary>
		/// <param name="databaseType"> 数据库类型 </param>
		/// <param name="parameters"> 参数列表 </param>
		/// <returns> 转换是否成功 </returns>
		public override bool canConvertToSQL(int databaseType, NodeList parameters)
		{
			// Only Oracle supports this function in SQL. For every other database it is kept in
			// memory, because generateSQLExpression would throw.
			if (databaseType != SQLConsts_Fields.DB_TYPE_ORACLE)
			{
				return false;
			}

			return parameters.canConvertToSQL(databaseType);
		}

		/// <summary>
		/// 生成SQL语句
		/// </summary>
		/// <param name="databaseType"> 数据库类型 </param>
		/// <param name="sqlBuffer"> 接受结果的字符串缓存 </param>
		/// <param name="useNvlCalc"> 替代vb函数是否使用Nvl函数 </param>
		/// <param name="isAssign"> 是
		///            否是赋值语句中的表达式，用于在目标数据中的表达式上执行数值转换操作 </param>
		/// <param name="parameters"> 参数列表 </param>
		/// <exception cref="NotSupportedException">
		///             目标数据库不支持时抛出 </exception>
		public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
		{
			Node textNode = parameters[0];
			Node lengthNode = parameters[1];

			if (databaseType == SQLConsts_Fields.DB_TYPE_ORACLE)
			{
				// SUBSTRB here takes its start from LENGTH, which counts characters. That same
				// start is then used for the byte-based SUBSTRB.
				sqlBuffer.Append("SUBSTRB(");
				textNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(", LENGTH(");
				textNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(") - (");
				lengthNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(") + 1)");
			}
			else
			{
				throw new NotSupportedException("目标数据库不支持该操作。");
			}
		}

		/// <summary>
		/// 生成表达式的"is NULL"语句
		/// </summary>
		/// <param name="fixNvlCalcNull"> 是否修正使用Nvl后运算为null的问题 </param>
		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
		{
			parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
		}
	}

}
