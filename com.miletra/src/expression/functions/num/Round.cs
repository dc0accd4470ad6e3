/*
 * Rounds a number, optionally to a given count of decimal places, in memory and as SQL. If the
 * digits argument is omitted the result is an integer. If it is given, the result keeps the
 * number's type, and INT values pass through unchanged. Doubles go through RoundFloat, which
 * nudges the value away from zero before Math.Round so that halves round outward. Decimals use
 * MidpointRounding.AwayFromZero directly.
 */
using System;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using System.Text;
using com.miletra.expression.executors;

namespace com.miletra.expression.functions.num
{
	/// <summary> 四舍五入取整
	/// </summary>
	public sealed class Round:Function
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
            node = parameters[1];
            // An omitted digits argument means whole-number rounding, so the reported type is INT
            // whatever the number's type.
            if (node == VoidNode.Omitted)
            {
                return DataTypes.INT;
            }
            if (node.GetResultType() != DataTypes.INT)
            {
                return DataTypes.ERROR;
            }
            return parameters[0].GetResultType();
        }
		
		public Round():base("ROUND", "四舍五入取整", "数值函数")
		{
			Description = "按指定的位数对数值进行四舍五入";
			appendParameter("number", "数值", 0);
			appendParameter("decimal", "小数位", DataTypes.INT, true, false, "0");
		}
		
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData number = parameters[0].GetResult(context);
			AbstractData fractionDigits = parameters[1].GetResult(context);
			
			if (number.isNull)
			{
				return number;
			}
			int decimals;
			// With no digits argument, each numeric type is rounded to a whole number and returned
			// as IntData, e.g. 2.5 gives 3 and -2.5 gives -3.
			if (fractionDigits == VoidData.VOID)
			{
				switch (number.dataType)
				{
					
					case DataTypes.INT: 
						return number;
					
					case DataTypes.DOUBLE: 
						return new IntData((int) RoundFloat(number.AsFloat, 0));
					
					case DataTypes.DECIMAL: 
						return new IntData((int) Math.Round(number.AsCurrency, MidpointRounding.AwayFromZero));
					
					default: 
						throw new ExpressionException(parameters[0].Token, "不是数值类型");
					
				}
			}
			else
			{
				decimals = fractionDigits.AsInt;
				// Negative digit counts are treated as 0 instead of rounding to tens or hundreds,
				// so a double ROUND(1234.5, -2) gives 1235.0.
				if (decimals < 0)
				{
					decimals = 0;
				}
				
				switch (number.dataType)
				{
					
					case DataTypes.INT: 
						// An INT has no fraction, so it is returned as it is for any digit count.
						return number;
					
					case DataTypes.DOUBLE: 
						return new FloatData(RoundFloat(number.AsFloat, decimals));
					
					case DataTypes.DECIMAL: 
						// Halves round away from zero, so 2.5 becomes 3, as with doubles. A digit
						// count above 28 throws ArgumentOutOfRangeException.
						return new CurrencyData(Math.Round(number.AsCurrency, decimals, MidpointRounding.AwayFromZero));
					
					default: 
						throw new ExpressionException(parameters[0].Token, "不是数值类型");
					
				}
			}
		}
		
		public static double RoundFloat(double value, int fractionDigits)
		{
			if (fractionDigits < 0)
			{
				fractionDigits = 0;
			}
			// Math.Round(double, int) throws for more than 15 digits, so the count is capped at
			// 15.
			if (fractionDigits > 15)
			{
				fractionDigits = 15;
			}
			
			// The offset is 4 × 10^-(5 + digits), which is 0.00004 for 0 digits. Math.Round rounds
			// halves to even, so adding the offset away from zero lifts exact halves past the
			// midpoint: 2.5 becomes 2.50004 and rounds to 3. A value just under a half is pushed
			// up as well, e.g. 2.49997 rounds to 3.
			double halfOffset = 4 * Math.Pow(10, - 5 - fractionDigits);
			if (value >= 0)
			{
				value += halfOffset;
			}
			else
			{
				value -= halfOffset;
			}
			
			return Math.Round(value, fractionDigits);
		}
		
		public static int callFunction(int value)
		{
			return value;
		}
		
		public static int callFunction(double value)
		{
			return (int) RoundFloat(value, 0);
		}
		
		public static int callFunction(Decimal value)
		{
			// Halves round away from zero, and ToInt32 throws OverflowException outside the
			// int range.
			return Decimal.ToInt32(Decimal.Round(value, MidpointRounding.AwayFromZero));
		}
		
		public static double callFunction(int value, int decimals)
		{
			// INT input ignores the digit count and is widened to double.
			return value;
		}
		
		public static double callFunction(double value, int decimals)
		{
			return RoundFloat(value, decimals);
		}
		
		public static Decimal callFunction(Decimal value, int decimals)
		{
			return Decimal.Round(value, decimals, MidpointRounding.AwayFromZero);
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
			Node decimals = parameters[1];
			
			// The digits node goes to SQL as it is, so the database's own ROUND rules apply,
			// including for negative digits, instead of the clamping done in memory.
			sqlBuffer.Append("ROUND(");
			data.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
			sqlBuffer.Append(", ");
			decimals.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
			sqlBuffer.Append(")");
		}
		
		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
		{
			Node data = parameters[0];
			data.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
		}
	}
}
