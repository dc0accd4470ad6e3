/*
 * Implements LEN, which counts a string's characters but counts each character above code 255
 * twice, and can emit an Oracle SQL form. Evaluation returns an integer null when the argument is
 * null.
 */
using System;
using System.Text;

using com.miletra.expression.data;
using com.miletra.expression.nodes;
using com.miletra.expression.query;
using com.miletra.expression.executors;
using com.miletra.expression.tosql;

namespace com.miletra.expression.functions.str{
    /// <summary>
    /// LEN 函数。长度。
    /// </summary>
    public class Len1 : Function{
        public Len1() : base("LEN", "长度", "字符函数"){
            this.Description = "返回文本字符串中的字符个数，汉字算作2个字符";
            this.appendParameter("text", "字符值", DataTypeConstants.STRING);
        }

        public override int judgeResultType(NodeList parameters){
            return DataTypeConstants.INTEGER;
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            AbstractData text = parameters[0].GetResult(context);
            if (text.isNull) return IntData.NULL;
            string temp = text.AsString;
            // Starts from the UTF-16 length and adds one for each char above 255, so "ab中" gives 3
            // + 1 = 4.
            int result = temp.Length;
            for (int i = 0; i < temp.Length; i++)//如果有汉字的话，每出现一个汉字，结果集中加一个字符。
            {
                result += (temp[i] > 255) ? 1 : 0;
            }
            return new IntData(result);
        }

        /// <summary>
        /// Returns its argument: the result is null exactly when the text is null.
        /// </summary>
        public static Boolean isNullResult(Boolean text){
		    return text;
	    }

        public override bool canConvertToSQL(int databaseType, NodeList parameters)
        {
            // SQL is offered only for Oracle, and only when the parameters can themselves be
            // converted.
            if (databaseType != DatabaseConstants.ORACLE) return false;
            return parameters.canConvertToSQL(databaseType);
        }
        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
        {
            Node Text = parameters[0];
            // Appends nothing for database types other than Oracle.
            switch (databaseType)
            {
                case DatabaseConstants.ORACLE:
                    // Oracle's LENGTHB measures the argument in bytes.
                    sqlBuffer.Append("LENGTHB(");
                    Text.generateSQLExpression(databaseType, sqlBuffer,useNvlCalc, isAssign);
                    sqlBuffer.Append(")");
                    break;
            }
        }

        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters) {
            Node text = parameters[0];
            // LEN is null in SQL exactly when its argument is.
            text.generateSQLIsNull(databaseType, sqlBuffer,fixNvlCalcNull);
	    }
    }
}
