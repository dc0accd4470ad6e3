/*
 * Implements SUBSTR, which returns part of a string from a 0-based start for a given count of
 * UTF-16 characters, both in memory and as SQL. The interpreted and static forms clamp start and
 * length into the string, so Substring never goes out of range. An omitted length falls back to
 * 65536. SQL generation emits a 1-based substring function chosen by database type.
 */
using System;
using System.Text;
using com.miletra.expression;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.nodes;
using com.miletra.expression.tosql;
using CaltaFen.JavaLib.Util;

namespace com.miletra.expression.functions.str
{
	
	/// <summary> 返回指定字符串中的指定起始位置和指定返回长度的子串<br>
	/// 使用方式<br>
	/// 
	/// </summary>
	/// <example>  SUBSTR(text,start,length)
	/// <br>
	/// 其中：<br>
	/// text 是一个字符串<br>
	/// start 的类型是整型，表示截取的起始位置，从0开始数<br>
	/// length 的类型是整型，表示返回值的长度，可省略
	/// </example>
	public sealed class SubStr:Function
	{
		public SubStr()
			: base("SUBSTR", "子串", "字符函数")
		{
			Description = "从文本字符串中指定的起始位置起返回指定长度的字符，位置从0开始，汉字算作1个字符";
			this.appendParameter("text", "字符串", AbstractData.TYPE_STRING);
			this.appendParameter("start", "开始位置", AbstractData.TYPE_INT);
			// The declared default "65536" is the same value callFunction falls back to when the
			// argument is omitted.
			this.appendParameter("length", "长度", AbstractData.TYPE_INT, true, false, "65536");
		}
		
		public override int judgeResultType(NodeList parameters)
		{
			return AbstractData.TYPE_STRING;
		}
		
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData textData = parameters[0].GetResult(context);
			AbstractData startData = parameters[1].GetResult(context);
			AbstractData lengthData = parameters[2].GetResult(context);

			if( textData.isNull )
				return StringData.NULL;

			string text = textData.AsString;
			int start = startData.AsInt;
			// An omitted length arrives as VoidData.VOID and becomes 65536, which the clamp below
			// shortens to the rest of the text.
			int length = (Object.ReferenceEquals(lengthData, VoidData.VOID))? 65536 : lengthData.AsInt;
			
			// A start at or beyond the end gives "". A negative start is taken as 0.
			if( start < 0 )
				start = 0;
			if( start >= text.Length )
				text = "";
			else
			{
				// A negative length becomes 0, and a length past the end is cut to the remaining
				// characters: ("hello", 1, 10) gets length 4 and gives "ello".
				if( length < 0 )
					length = 0;
				if( length > text.Length - start )
					length = text.Length - start;
				text = text.Substring(start, length);
			}
			
			return new StringData(text);
		}

        #region static method caller;
        //编译执行时使用的方法
        public static string callFunction(string text, int start, int length)
        {
			if( start < 0 )
				start = 0;
			// Same clamping as the interpreted form: ("hi", 5, 1) returns "" rather than throwing.
			if( start >= text.Length )
				text = "";
			else
			{
                // Compiled-execution form. As in the interpreted form, a negative length is taken
                // as 0, so SUBSTR(text, s, 0) gives "" here too.
                if (length < 0)
                    length = 0;// 为了确保本函数的返回值不是异常，对参数进行修正

                if (length > text.Length - start)
                    length = text.Length - start;
				text = text.Substring(start, length);
			}
			return text;
        }
        #endregion
        
        public static bool isNullResult(bool text, bool start, bool length)
		{
			return text;
		}

        #region 转换为SQL语句
        public override bool canConvertToSQL(int databaseType, NodeList parameters)
        {
            return parameters.canConvertToSQL(databaseType);
        }
        
        public override void  generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
        {
            Node textNode = parameters[0];
            Node startNode = parameters[1];
            Node lengthNode = parameters[2];
		       
            // Database type code 4 shares the SUBSTRING branch with SQL Server, and code 3 uses
            // SUBSTR like Oracle; any other type throws InvalidOperationException.
            switch (databaseType)
            {
                case DatabaseType.SQLSERVER:
                case 4:
                    sqlBuffer.Append("SUBSTRING(");
                    break;

                case DatabaseType.ORACLE:
                    sqlBuffer.Append("SUBSTR(");
                    break;

                case 3:
                    sqlBuffer.Append("SUBSTR(");
                    break;

                default:
                    throw new InvalidOperationException("数据库类型不被支持");
            }
            
            textNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(", ");
            startNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            // start is 0-based in expressions but 1-based in SQL, hence the + 1: a start of 0
            // becomes position 1.
            sqlBuffer.Append(" + 1, ");
            // The length argument is written as it is; unlike the in-memory form, it is not
            // clamped here.
            lengthNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(")");
        }

        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
        {
            // Nullness follows the text parameter alone.
            parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
        }	
        #endregion
    }
}
