/*
 * Computes the absolute value of an INT, DOUBLE or DECIMAL argument, both in memory and as SQL
 * text. judgeResultType reports the argument's own type, or ERROR for anything else. callFunction
 * evaluates the argument node and keeps its numeric type. The SQL methods wrap the argument's SQL
 * in ABS(...) and reuse its null test, because the result is empty exactly when the argument is.
 */
using System;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using System.Text;
using com.miletra.expression.executors;

namespace com.miletra.expression.functions.num
{
	/// <summary> 取绝对值
	/// </summary>
	public sealed class Abs:Function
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
                    return type;
                
                default: 
                    return DataTypes.ERROR;
                
            }
        }
		
		public Abs():base("ABS", "取绝对值", "数值函数")
		{
			Description = "返回给定数值的绝对值";
			appendParameter("number", "数值", 0);
		}
		
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData data = parameters[0].GetResult(context);
			switch (data.dataType)
			{
				
				case DataTypes.INT: 
					// An empty INT is returned unchanged, as is a non-negative one; only a
					// negative value builds a new IntData, e.g. -5 becomes 5.
					if (data.isNull)
					{
						return data;
					}
					else if (data.AsInt < 0)
					{
						return new IntData(- data.AsInt);
					}
					else
					{
						return data;
					}
					
				
				case DataTypes.DOUBLE: 
					if (data.isNull)
					{
						return data;
					}
					else if (data.AsFloat < 0)
					{
						return new FloatData(- data.AsFloat);
					}
					else
					{
						return data;
					}
					
				
				case DataTypes.DECIMAL: 
					if (data.isNull)
					{
						return data;
					}
					else
					{
						// DECIMAL always builds a new CurrencyData through Math.Abs, e.g. -3.20
						// gives 3.20.
						decimal number = data.AsCurrency;
						return new CurrencyData(Math.Abs(number));
					}
					
				
				// The switch follows the evaluated data's type, so text or any other non-numeric
				// value throws here with the argument's token.
				default: 
					throw new ExpressionException(parameters[0].Token, "参数不是数值类型");
				
			}
		}
		
		public static int callFunction(int value)
		{
			// Math.Abs throws OverflowException for int.MinValue, because its positive value does
			// not fit in an int.
			return Math.Abs(value);
		}
		
		public static double callFunction(double value)
		{
			return Math.Abs(value);
		}
		
		
		public static Decimal callFunction(Decimal value)
		{
			return Math.Abs(value);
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
			sqlBuffer.Append("ABS(");
			data.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
			sqlBuffer.Append(")");
		}
		
		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
		{
			Node data = parameters[0];
			data.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
		}
	}
}
