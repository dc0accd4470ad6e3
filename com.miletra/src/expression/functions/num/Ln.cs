/*
 * Computes the natural logarithm of a number, either in memory or as SQL for the supported
 * databases. judgeResultType reports DOUBLE for any numeric argument. callFunction and the static
 * overloads turn the value into a double and call Math.Log. The SQL methods choose the function
 * name by database type and reuse the argument's null test.
 */
using System;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using System.Text;
using com.miletra.expression.executors;
using com.miletra.expression.tosql;

namespace com.miletra.expression.functions.num
{
	/// <summary> 自然对数
	/// </summary>
	public sealed class Ln:Function
	{
        override public int judgeResultType(NodeList parameters)
        {
            Node node = parameters[0];
            int type = node.GetResultType();
            switch (type)
            {
                case DataTypes.INT: 
                case DataTypes.DOUBLE: 
                case DataTypes.DECIMAL: 
                    return DataTypes.DOUBLE;
                
                default: 
                    return DataTypes.ERROR;
                
            }
        }
		
		public Ln():base("LN", "自然对数", "数值函数")
		{
			Description = "返回给定数值的自然对数";
			appendParameter("number", "数值", 0);
		}
		
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData data = parameters[0].GetResult(context);
			if (data.isNull)
			{
				return FloatData.NULL;
			}
			else
			{
				// Math.Log does not throw: LN(1) is 0, LN(0) is negative infinity, and a negative
				// value gives NaN.
				return new FloatData(Math.Log(data.AsFloat));
			}
		}
		
		public static double callFunction(int value)
		{
			return Math.Log(value);
		}
		
		public static double callFunction(double value)
		{
			return Math.Log(value);
		}
		
		public static double callFunction(Decimal value)
		{
			// The decimal is converted to double first, so digits beyond double precision are lost
			// before the logarithm is taken.
			return Math.Log((double) value);
		}
		
		public static bool isNullResult(bool value)
		{
			return value;
		}

		public override bool canConvertToSQL(int databaseType, NodeList parameters)
		{
			return parameters.canConvertToSQL(databaseType);
		}
		
		public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
		{
			Node data = parameters[0];
			
			// Oracle, MySQL and DB2 name the natural log LN, and SQL Server's one-argument LOG is
			// the natural log. Any other database type throws InvalidOperationException.
			switch (databaseType)
			{
				
				case DatabaseType.ORACLE: 
				case DatabaseType.MYSQL: 
				case DatabaseType.DB2: 
					sqlBuffer.Append("LN(");
					data.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
					sqlBuffer.Append(")");
					break;
				
				
				case DatabaseType.SQLSERVER: 
					sqlBuffer.Append("LOG(");
					data.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
					sqlBuffer.Append(")");
					break;
				
				default: 
					throw new System.InvalidOperationException("数据库类型不被支持");
				
			}
		}

		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
		{
			Node data = parameters[0];
			data.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
		}
	}
}
