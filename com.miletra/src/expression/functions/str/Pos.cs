/*
 * Implements P$, which finds where one string occurs inside another and returns a 0-based
 * position, or -1 when it is absent. In memory it uses string.IndexOf. For SQL it emits CHARINDEX,
 * INSTR or POSSTR, swapping the arguments where the database wants the full string first, and
 * subtracts 1 so the numbers agree with the in-memory result. The result is null when either
 * argument is null.
 */
using System;
using System.Text;
using CaltaFen.JavaLib.Util;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using com.miletra.expression.executors;
using java = com.miletra.expression;
using com.miletra.expression.tosql;

namespace com.miletra.expression.functions.str
{
	/// <summary>
	/// 函数：匹配字符串
	/// </summary>
	public sealed class Pos : Function
	{
		public Pos() : base("P$", "在字符串中", "字符函数")
		{
			this.Description = "返回一个字符串在另一个字符串中出现的起始位置，位置从0开始，汉字算作1个字符";
			appendParameter("substring", "子字符串", DataTypes.String);
			appendParameter("totalstring", "完整字符串", DataTypes.String);
		}

		public override int judgeResultType(NodeList parameters)
		{
			return DataType_Fields.TYPE_INT;
		}


		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData subStringData = parameters[0].GetResult(context);
			AbstractData totalStringData = parameters[1].GetResult(context);
			if (subStringData.isNull || totalStringData.isNull)
			{
				return IntData.NULL;
			}
			else
			{
				// IndexOf is 0-based and gives -1 when the text is not found, so P$("cd", "abcde")
				// returns 2.
				return new IntData(totalStringData.AsString.IndexOf(subStringData.AsString));
			}
		}

		/// <summary>
		/// 根据参数计算函数结果
		///
		/// 【参与函数重载决议，可选，声明在eclipse中只生成一个重载声明】
		/// </summary>
		public static int callFunction(string substring, string totalstring)
		{
			return totalstring.IndexOf(substring);
		}

		/// <summary>
		/// 是否为null结果
		/// 返回任何参数是否为null
		///
		/// 【参与重载决议】
		/// </summary>
		public static bool isNullResult(bool substring, bool totalstring)
		{
			return substring || totalstring;
		}

		public override bool canConvertToSQL(int databaseType, NodeList parameters)
		{
			return parameters.canConvertToSQL(databaseType);
		}

		public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
		{
			Node firstArgument = parameters[0];
			Node secondArgument = parameters[1];
			switch (databaseType)
			{
				// CHARINDEX takes the substring first, the same order as the parameters, so no
				// swap is needed.
				case SQLConsts_Fields.DB_TYPE_SQLSERVER:
					sqlBuffer.Append("(CHARINDEX(");
					break;
				case SQLConsts_Fields.DB_TYPE_ORACLE:
				case SQLConsts_Fields.DB_TYPE_MYSQL:
				{
					// 各数据库函数参数类型不同，现需反着传递
					Node tmpNode = firstArgument;
					firstArgument = secondArgument;
					secondArgument = tmpNode;
					sqlBuffer.Append("(INSTR(");
					break;
				}
				case SQLConsts_Fields.DB_TYPE_DB2:
				{
					// 各数据库函数参数类型不同，现需反着传递
					Node tmpNode = firstArgument;
					firstArgument = secondArgument;
					secondArgument = tmpNode;
					sqlBuffer.Append("(POSSTR(");
					break;
				}
				default:
				{
					// Any other database type stops generation with an exception.
					throw new System.InvalidOperationException("数据库类型不被支持");
				}
			}
			firstArgument.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
			sqlBuffer.Append(", ");
			secondArgument.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
			// The SQL functions count from 1 and return 0 when the text is not found; subtracting
			// 1 gives 0-based positions and -1. For example, CHARINDEX('cd', 'abcde') = 3 becomes
			// 2.
			sqlBuffer.Append(") - 1)");
		}

		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
		{
			// The result is null when either operand is null, matching isNullResult.
			sqlBuffer.Append("(");
			parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
			sqlBuffer.Append(" OR ");
			parameters[1].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
			sqlBuffer.Append(")");
		}
	}


}
