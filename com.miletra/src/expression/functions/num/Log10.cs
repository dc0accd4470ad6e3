/*
 * Computes the base-10 logarithm of one numeric argument, both in memory and as SQL.
 * judgeResultType admits INT, DOUBLE or DECIMAL and reports DOUBLE. callFunction evaluates the
 * argument node once, returns an empty DOUBLE for an empty value, and otherwise divides the
 * natural logarithm by ln 10. The static overloads apply the same formula to plain values, and
 * isNullResult passes emptiness straight through. The SQL methods choose a spelling per database
 * type and reuse the argument's own null test.
 */
using System;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using System.Text;
using com.miletra.expression.executors;
using com.miletra.expression.tosql;

namespace com.miletra.expression.functions.num
{
	/// <summary> 10为底的对数
	/// </summary>
	public sealed class Log10:Function
	{
        /// <summary>
        /// Any numeric input reports DOUBLE because the logarithm is computed in double; any other
        /// type reports ERROR, so the expression is rejected before evaluation.
        /// </summary>
        override public int judgeResultType(NodeList parameters)
        {
            Node node = parameters[0];
            switch (node.GetResultType())
            {
                
                case DataTypes.INT: 
                case DataTypes.DOUBLE: 
                case DataTypes.DECIMAL: 
                    return DataTypes.DOUBLE;
                
                default: 
                    return DataTypes.ERROR;
                
            }
        }
		
		public Log10():base("LOG10", "10为底的对数", "数值函数")
		{
			Description = "返回给定数值的10为底的对数";
			appendParameter("number", "数值", 0);
		}
		
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData data = parameters[0].GetResult(context);
			// An empty input yields FloatData.NULL instead of the input itself, so the type stays
			// DOUBLE even for an INT or DECIMAL argument.
			if (data.isNull)
			{
				return FloatData.NULL;
			}
			else
			{
				// Dividing by ln 10 gives the base-10 logarithm, for example ln 1000 / ln 10 = 3,
				// up to floating-point error.
				return new FloatData(Math.Log(data.AsFloat) / Math.Log(10));
			}
		}
		
		/// <summary>
		/// Math.Log gives negative infinity for 0 and NaN for a negative value, so LOG10(0) is
		/// negative infinity and no exception is raised.
		/// </summary>
		public static double callFunction(int value)
		{
			return Math.Log(value) / Math.Log(10);
		}
		
		public static double callFunction(double value)
		{
			return Math.Log(value) / Math.Log(10);
		}
		
		public static double callFunction(Decimal value)
		{
			// The decimal is converted to double first, so digits beyond double precision are
			// lost.
			return Math.Log((double) value) / Math.Log(10);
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
			
			switch (databaseType)
			{
				
				case DatabaseType.DB2: 
				case DatabaseType.MYSQL: 
				case DatabaseType.SQLSERVER: 
					sqlBuffer.Append("LOG10(");
					data.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
					sqlBuffer.Append(")");
					break;
				
				
				// Oracle has no LOG10, so it uses the two-argument LOG with base 10 first.
				case DatabaseType.ORACLE: 
					sqlBuffer.Append("LOG(10, ");
					data.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
					sqlBuffer.Append(")");
					break;
				
				// Database types other than the four listed throw InvalidOperationException here.
				default: 
					throw new System.InvalidOperationException("数据库类型不被支持");
				
			}
		}

		/// <summary>
		/// The result is empty exactly when the single argument is empty.
		/// </summary>
		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
		{
			Node data = parameters[0];
            data.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
		}
	}
}
