/*
 * Computes the logarithm of a number to a given base. judgeResultType requires both arguments to
 * be INT, DOUBLE or DECIMAL and then reports DOUBLE. callFunction evaluates both nodes and applies
 * the change-of-base rule with Math.Log. SQL is produced only for Oracle: canConvertToSQL answers
 * false for other databases, and generateSQLExpression throws for them.
 */
using System;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using System.Text;
using com.miletra.expression.executors;
using com.miletra.expression.tosql;

namespace com.miletra.expression.functions.num
{
	/// <summary> 对数
	/// </summary>
	public sealed class Log:Function
	{
        override public int judgeResultType(NodeList parameters)
        {
            Node node = parameters[0];
            switch (node.GetResultType())
            {
                
                case DataTypes.INT: 
                case DataTypes.DOUBLE: 
                case DataTypes.DECIMAL: 
                    break;
                
                default: 
                    return DataTypes.ERROR;
                
            }
            // The second argument is the base, and it must be numeric too; if either check fails
            // the result is ERROR.
            node = parameters[1];
            switch (node.GetResultType())
            {
                
                case DataTypes.INT: 
                case DataTypes.DOUBLE: 
                case DataTypes.DECIMAL: 
                    break;
                
                default: 
                    return DataTypes.ERROR;
                
            }
            return DataTypes.DOUBLE;
        }
		
		public Log():base("LOG", "对数", "数值函数")
		{
			Description = "返回给定数值的对数";
			appendParameter("number1", "数值", 0);
			appendParameter("number2", "底数", 0);
		}
		
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData data1 = parameters[0].GetResult(context);
			AbstractData data2 = parameters[1].GetResult(context);
			
			// An empty number or an empty base gives an empty DOUBLE, which agrees with
			// isNullResult and with the SQL null test.
			if (data1.isNull || data2.isNull)
			{
				return FloatData.NULL;
			}
			else
			{
				// Change of base: LOG(8, 2) is Math.Log(8) / Math.Log(2) = 2.079 / 0.693 = 3. A
				// base of 1 makes the divisor 0, which gives an infinity or NaN rather than an
				// exception.
				return new FloatData(Math.Log(data1.AsFloat) / Math.Log(data2.AsFloat));
			}
		}
		
		public static double callFunction(double number1, double number2)
		{
			return Math.Log(number1) / Math.Log(number2);
		}
		
		public static double callFunction(double number1, Decimal number2)
		{
			return Math.Log(number1) / Math.Log((double) number2);
		}
		
		public static double callFunction(Decimal number1, double number2)
		{
			return Math.Log((double) number1) / Math.Log(number2);
		}
		
		public static double callFunction(Decimal number1, Decimal number2)
		{
			return Math.Log((double) number1) / Math.Log((double) number2);
		}
		
		public static bool isNullResult(bool number1, bool number2)
		{
			return number1 || number2;
		}

		public override bool canConvertToSQL(int databaseType, NodeList parameters)
		{
			if (databaseType != DatabaseType.ORACLE)
			{
				return false;
			}

			return parameters.canConvertToSQL(databaseType);
		}
		
		public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
		{
			if (databaseType != DatabaseType.ORACLE)
				throw new NotSupportedException("暂不支持Oracle之外的其它数据库");

			// Oracle's LOG takes the base first, so the base (parameters[1]) is written before the
			// number (parameters[0]).
			sqlBuffer.Append("LOG(");
			parameters[1].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
			sqlBuffer.Append(", ");
			parameters[0].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
			sqlBuffer.Append(")");
		}
		
		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
		{
			// The parentheses keep the OR grouped when this test is placed inside a larger
			// condition.
			sqlBuffer.Append("(");
			parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
			sqlBuffer.Append(" OR ");
			parameters[1].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
			sqlBuffer.Append(")");
		}
	}
}
