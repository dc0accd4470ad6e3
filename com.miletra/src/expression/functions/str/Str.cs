using System;
using System.Text;
using CaltaFen.JavaLib.Util;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using com.miletra.expression.executors;
using java = com.miletra.expression;
using com.miletra.text;
using com.miletra.expression.tosql;

namespace com.miletra.expression.functions.str
{
	/// <summary>
	/// 函数：字符串函数
	/// </summary>
	public sealed class Str : Function
	{
		/// <summary>
		/// Function "STR": turns a value of any type into text. The parameter's type code is 0, so
		/// every argument type is accepted.
		/// </summary>
		public Str() : base("STR", "转成字符串", "字符函数")
		{
			this.Description = "将其他类型转换成字符串";
			appendParameter("value", "值", 0);
		}

		/// <summary>
		/// 制定返回值的类型
		/// </summary>
		/// <param name="parameters"> 参数类型集合 </param>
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
			AbstractData value = parameters[0].GetResult(context);
			// A null value goes through convertTo and is not short-circuited, so its null state
			// depends on convertTo.
			return value.convertTo(DataType_Fields.TYPE_STRING);
		}

		/// <summary>
		/// 根据参数计算函数结果
		///
		/// 【参与函数重载决议，可选，声明在eclipse中只生成一个重载声明】
		/// </summary>
		public static string callFunction(int value)
		{
			// Convert.ToString(int), double.ToString() and decimal.ToString() all format with the
			// current culture.
			return System.Convert.ToString(value);
		}

		/// <summary>
		/// 根据参数计算函数结果
		///
		/// 【参与函数重载决议，可选，声明在eclipse中只生成一个重载声明】
		/// </summary>
		public static string callFunction(double value)
		{
			return value.ToString();
		}

		/// <summary>
		/// 根据参数计算函数结果
		///
		/// 【参与函数重载决议，可选，声明在eclipse中只生成一个重载声明】
		/// </summary>
		public static string callFunction(decimal value)
		{
			return value.ToString();
		}

		/// <summary>
		/// 根据参数计算函数结果
		///
		/// 【参与函数重载决议，可选，声明在eclipse中只生成一个重载声明】
		/// </summary>
		public static string callFunction(string value)
		{
			return value;
		}

		/// <summary>
		/// 根据参数计算函数结果
		///
		/// 【参与函数重载决议，可选，声明在eclipse中只生成一个重载声明】
		/// </summary>
		public static string callFunction(bool value)
		{
			// Booleans are shown as the Chinese words 是 or 否, not as "True" or "False".
			return value ? "是" : "否";
		}

		/// <summary>
		/// 根据参数计算函数结果
		///
		/// 【参与函数重载决议，可选，声明在eclipse中只生成一个重载声明】
		/// </summary>
		public static string callFunction(DateTime value)
		{
			long ticks = value.Ticks;
			// 864000000000 ticks make one day (24 × 3600 × 10^7), so a value that falls exactly at
			// midnight is formatted as a date only. For example, 2000-01-01 00:00:00 is shown
			// without a time.
			bool isDateOnly = (ticks % 864000000000L == 0);
			if (isDateOnly != false)
			{
				return DataConvert.dateToString(value, null);
			}
			else
			{
				return DataConvert.timeToString(value, null);
			}
		}

		/// <summary>
		/// 是否为null结果
		/// 返回任何参数是否为null
		///
		/// 【参与重载决议】
		/// </summary>
		public static bool isNullResult(bool value)
		{
			return value;
		}

		/// <summary>
		/// 生成STR转换表达式
		/// </summary>
		public static void generateSTRExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, Node expression)
		{
			switch (databaseType)
			{
				case SQLConsts_Fields.DB_TYPE_DB2:
					sqlBuffer.Append("CHAR(");
					expression.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
					sqlBuffer.Append(")");
					break;
				case SQLConsts_Fields.DB_TYPE_ORACLE:
					sqlBuffer.Append("TO_CHAR(");
					expression.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
					sqlBuffer.Append(")");
					break;
				case SQLConsts_Fields.DB_TYPE_MYSQL:
				case SQLConsts_Fields.DB_TYPE_SQLSERVER:
					sqlBuffer.Append("CAST(");
					expression.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
					// MySQL and SQL Server both get a CAST to NVARCHAR(1000), so longer results
					// are cut by the database.
					sqlBuffer.Append(" AS NVARCHAR(1000))");
					break;
				default:
					// The shared helper throws for an unknown database type, and canConvertToSQL
					// does not check for this case.
					throw new System.InvalidOperationException("常量类型不能转换成SQL");
			}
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
		/// <exception cref="InvalidOperationException">
		///             数据库类型不被支持时抛出 </exception>
		public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
		{
			Node exprNode = parameters[0];
			generateSTRExpression(databaseType, sqlBuffer, useNvlCalc, isAssign, exprNode);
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
