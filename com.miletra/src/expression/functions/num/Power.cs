/*
 * Raises a base to an exponent, always in double. judgeResultType checks the base and then the
 * exponent, and it reports DOUBLE only when both are INT, DOUBLE or DECIMAL. callFunction
 * evaluates both parameter nodes, gives an empty DOUBLE if either value is empty, and otherwise
 * calls Math.Pow on their double forms. The static overloads compute the same for plain values,
 * with isNullResult giving empty when either side is empty. generateSQLExpression writes a POWER
 * call for every database type, and generateSQLIsNull ORs the null tests of both operands.
 */
using System;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using System.Text;
using com.miletra.expression.executors;

namespace com.miletra.expression.functions.num
{
	/// <summary> 求幂
	/// </summary>
	public sealed class Power:Function
	{
        /// <summary>
        /// Both the base and the exponent must be numeric; the result is always DOUBLE, even for
        /// integer inputs.
        /// </summary>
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
            // The exponent is checked only after the base has passed, so the first non-numeric
            // operand decides the ERROR result.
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
            // This is reached only when both operands are numeric, so POWER of two INTs, such as 2
            // and 3, is still typed DOUBLE.
            return DataTypes.DOUBLE;
        }
		
		public Power():base("POWER", "求幂", "数值函数")
		{
			Description = "返回某数的乘幂";
			appendParameter("base", "基数", 0);
			appendParameter("exponent", "指数", 0);
		}
		
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			// Both nodes are evaluated before the null test, so the exponent is evaluated even
			// when the base is empty.
			AbstractData data1 = parameters[0].GetResult(context);
			AbstractData data2 = parameters[1].GetResult(context);
			
			// If either operand is empty, the result is an empty DOUBLE.
			if (data1.isNull || data2.isNull)
			{
				return FloatData.NULL;
			}
			else
			{
				// Everything is computed in double, so DECIMAL precision is lost. Math.Pow(-8,
				// 1.0/3) gives NaN rather than -2, and very large results become infinity.
				return new FloatData(Math.Pow(data1.AsFloat, data2.AsFloat));
			}
		}
		
		public static double callFunction(double number1, double number2)
		{
			return Math.Pow(number1, number2);
		}
		
		/// <summary>
		/// The decimal is cast to double before Math.Pow, so it loses precision exactly as the
		/// instance path does.
		/// </summary>
		public static double callFunction(double number1, Decimal number2)
		{
			return Math.Pow(number1, (double) number2);
		}
		
		public static double callFunction(Decimal number1, double number2)
		{
			return Math.Pow((double) number1, number2);
		}
		
		public static double callFunction(Decimal number1, Decimal number2)
		{
			return Math.Pow((double) number1, (double) number2);
		}

		/// <summary>
		/// Empty if either operand is empty, which matches callFunction and generateSQLIsNull.
		/// </summary>
		public static bool isNullResult(bool number1, bool number2)
		{
			return (number1 || number2);
		}
		
		public override bool canConvertToSQL(int databaseType, NodeList parameters)
		{
			return parameters.canConvertToSQL(databaseType);
		}
		
		public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
		{
			Node data1 = parameters[0];
			Node data2 = parameters[1];
			
			// The same POWER spelling is written whatever the database type, so this method never
			// throws on the database type; for example, base 2 and exponent 3 produce POWER(2, 3).
			sqlBuffer.Append("POWER(");
			data1.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
			sqlBuffer.Append(", ");
			data2.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
			sqlBuffer.Append(")");
		}
		
		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
		{
			// The result is empty if either operand is empty.
			sqlBuffer.Append("(");
			parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
			sqlBuffer.Append(" OR ");
			parameters[1].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
			sqlBuffer.Append(")");
		}
	}
}
