using System;
using System.Text;
using CaltaFen.JavaLib.Util;
using java = com.miletra.expression;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using com.miletra.expression.executors;

namespace com.miletra.expression.functions.str
{
	/// <summary>
	/// 函数：去除字符串头尾的空格
	/// <p>
	/// 比如：Trim( " abc def ")返回"abc def"
	///
	/// </summary>
	public sealed class Trim : Function
	{
		/// <summary>
		/// Function "TRIM": removes whitespace from both ends of the text.
		/// </summary>
		public Trim() : base("TRIM", "去除空格", "字符函数")
		{
			this.Description = "去除字符串头尾的空格";
			appendParameter("text", "字符串", DataTypes.String);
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
			if (textData.isNull)
			{
				// A null input is returned as the same data object, not as StringData.NULL.
				return textData;
			}
			// In memory, string.Trim() with no arguments also strips tabs and line breaks. The SQL
			// TRIM emitted below removes spaces by default.
			return new StringData(textData.AsString.Trim());
		}

		/// <summary>
		/// 函数：去除空字符
		///
		/// 【参与函数重载决议，可选，声明在eclipse中只生成一个重载声明】
		/// </summary>
		public static string callFunction(string text)
		{
			// A null text throws here. Overload callers are expected to check isNullResult first.
			return text.Trim();
		}

		/// <summary>
		/// 【参与重载决议】
		/// </summary>
		public static bool isNullResult(bool text)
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
		public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
		{
			Node textNode = parameters[0];
			// The same TRIM(...) text is emitted for every database type, and no database type is
			// rejected.
			sqlBuffer.Append("TRIM(");
			textNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
			sqlBuffer.Append(")");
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
