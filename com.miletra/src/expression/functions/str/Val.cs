using System;
using CaltaFen.JavaLib.Util;
using java = com.miletra.expression;
using System.Text;
using com.miletra.expression.token;
using com.miletra.expression.operators;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using com.miletra.expression.executors;
using com.miletra.text;
using com.miletra.expression.tosql;

namespace com.miletra.expression.functions.str
{
	/// <summary>
	/// 函数：转数值，把字符串转换成数值类型
	/// <p>
	/// 比如：Val('123')返回123
	///
	/// </summary>
	public sealed class Val : Function
	{
		/// <summary>
		/// Function "VAL": parses text into a floating-point number.
		/// </summary>
		public Val() : base("VAL", "求值", "字符函数")
		{
			this.Description = "将一个文本字符串转换成数值";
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
			return DataType_Fields.TYPE_FLOAT;
		}

		/// <summary>
		/// AST执行方法 </summary>
		/// <param name="context"> AST容器 </param>
		/// <param name="parameters"> 参数列表 </param>
		/// <returns> 计算结果，转换失败时返回空数值 </returns>
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			// Any exception is caught, including one from evaluating the argument, and the result
			// becomes FloatData.NULL. So text that cannot be parsed gives null, not an error.
			try
			{
				AbstractData textData = parameters[0].GetResult(context);
				return textData.convertTo(DataType_Fields.TYPE_FLOAT);
			}
			catch (Exception)
			{
				return FloatData.NULL;
			}
		}

		/// <summary>
		/// 函数：将字符串值转换成数值
		///
		/// 【参与函数重载决议，可选，声明在eclipse中只生成一个重载声明】
		/// </summary>
		public static double callFunction(string text)
		{
			// This static overload has no catch, so a parse failure here reaches the caller. That
			// differs from the node path.
			return DataConvert.stringToFloat(text);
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
			// 检查转换SQL方法的参数类型
			return parameters.canConvertToSQL(databaseType);
		}

		/// <summary>
		/// 生成SQL语句
		/// </summary>
		/// <param name="databaseType"> 数据库类型 </param>
		/// <param name="sqlBuffer"> 接受结果的字符串缓存 </param>
		/// <param name="useNvlCalc"> 替代vb函数是否使用Nvl函数 </param>
		/// <param name="isAssign"> 是否是赋值语句中的表达式，用于在目标数据中的表达式上执行数值转换操作 </param>
		/// <param name="parameters"> 参数列表 </param>
		/// <exception cref="InvalidOperationException">
		///             数据库类型不被支持时抛出 </exception>
		public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
		{
			Node smallStringNode = parameters[0];
			
			// Each database gets its own numeric cast. MySQL casts to DECIMAL, which keeps no
			// fractional digits by default, while the other databases keep a float. The database's
			// own cast error replaces the null that is returned in memory.
			switch(databaseType)
			{
				case SQLConsts_Fields.DB_TYPE_MYSQL:
					sqlBuffer.Append("CAST((");
					smallStringNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
					sqlBuffer.Append(") AS DECIMAL)");
					break;
				case SQLConsts_Fields.DB_TYPE_SQLSERVER:
					sqlBuffer.Append("CAST((");
					smallStringNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
					sqlBuffer.Append(") AS FLOAT)");
					break;
				case SQLConsts_Fields.DB_TYPE_ORACLE:
					sqlBuffer.Append("TO_NUMBER(");
					smallStringNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
					sqlBuffer.Append(")");
					break;
				case SQLConsts_Fields.DB_TYPE_DB2:
					sqlBuffer.Append("DOUBLE(");
					smallStringNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
					sqlBuffer.Append(")");
					break;
				default:
					// Any database type not listed throws, and canConvertToSQL does not screen it
					// out first.
					throw new System.InvalidOperationException("数据库类型不被支持");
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
