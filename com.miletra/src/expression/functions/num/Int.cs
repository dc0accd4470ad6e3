/*
 * Truncates a number to an integer, both when evaluating in memory and when writing SQL.
 * judgeResultType accepts INT, DOUBLE or DECIMAL and reports INT for all of them. callFunction
 * returns IntData in each case. generateSQLExpression builds a sign-times-floor form, so it needs
 * no database-specific truncation function.
 */
using System;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using System.Text;
using com.miletra.expression.executors;

namespace com.miletra.expression.functions.num
{
	/// <summary> 取整
	/// </summary>
	public sealed class Int:Function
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
                    return DataTypes.INT;
                
                default: 
                    return DataTypes.ERROR;
                
            }
        }
		
		public Int():base("INT", "取整", "数值函数")
		{
			Description = "截取数值的整数部分";
			appendParameter("number", "数值", 0);
		}
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData data = parameters[0].GetResult(context);
			// An empty number gives an empty result, as the SQL path does.
			if (data.isNull)
			{
				return IntData.NULL;
			}
			// The branch follows the node's declared result type, not the evaluated data's type.
			// DOUBLE and DECIMAL are both read as a double and cast, which drops the fraction
			// toward zero, e.g. 3.9 gives 3.
			switch (parameters[0].GetResultType())
			{
				
				case DataTypes.INT: 
					return new IntData(data.AsInt);
				
				
				case DataTypes.DOUBLE: 
				case DataTypes.DECIMAL: 
					return new IntData((int) data.AsFloat);
				
				default: 
					throw new ExpressionException("INT函数无法处理传入的参数类型！");
				
			}
		}
		
		public static int callFunction(int value)
		{
			return value;
		}
		
		public static int callFunction(double value)
		{
			return (int) value;
		}
		
		/// <summary>
		/// Decimal.ToInt32 also drops the fraction toward zero, and it throws OverflowException
		/// when the value is outside the int range.
		/// </summary>
		public static int callFunction(Decimal value)
		{
			return Decimal.ToInt32(value);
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
			
			// SIGN(x) * FLOOR(ABS(x)) truncates toward zero, so -2.7 gives -2 like the in-memory
			// path.
			sqlBuffer.Append("(SIGN(");
			// The argument's SQL is written twice, once inside SIGN and once inside ABS, so it
			// appears twice in the output.
			data.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
			sqlBuffer.Append(") * FLOOR(ABS(");
			data.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
			sqlBuffer.Append(")))");
		}

		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
		{
			// INT of an empty argument is empty, so the argument's own null test is reused as it
			// is.
			Node data = parameters[0];
			data.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
		}
	}
}
