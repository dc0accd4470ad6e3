/*
 * Implements POS, which returns the 1-based position of one string inside another, counting each
 * character above code 255 as two, and can emit an Oracle INSTRB call. The instance callFunction
 * evaluates both parameters and returns an integer null if either is null. It passes the counting
 * to the static overload, which can be called without a node tree.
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
    /// POS 函数。在字符串中。
    /// </summary>
    public sealed class Pos1 : Function{
        public Pos1() : base("POS", "在字符串中", "字符函数"){
            this.Description = "返回一个字符串在另一个字符串中出现的起始位置，位置从1开始，汉字算作2个字符";
            this.appendParameter("substring", "子字符串", DataTypeConstants.STRING);
            this.appendParameter("totalstring", "完整字符串", DataTypeConstants.STRING);
        }

        public override int judgeResultType(NodeList parameters){
            return DataTypeConstants.INTEGER;
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters){
            AbstractData substring = parameters[0].GetResult(context);
            AbstractData totalstring = parameters[1].GetResult(context);

            if (substring.isNull || totalstring.isNull) return IntData.NULL;

            return new IntData(callFunction(substring.AsString, totalstring.AsString));
        }

        static public int callFunction(string substring, string totalstring){
            // IndexOf returns -1 when the substring is absent, so the loop is skipped and the
            // result is -1 + 0 + 1 = 0.
            int result = totalstring.IndexOf(substring);
            int number = 0;
            // Each wide character before the match adds one. Finding "a" in "中a" gives index 1 and
            // one wide character, so the result is 1 + 1 + 1 = 3.
            for (int i = 0; i < result; i++)
            {
                if (totalstring[i] > 255)//如果中间有汉字的话则字符个数增加
                    number++;
            }
            result = result + number + 1;
            return result;
        }

        /// <summary>
        /// Null when either argument is null, matching the instance callFunction.
        /// </summary>
        static public bool isNullResult(bool substring, bool totalstring){
            return substring || totalstring;
        }

        public override bool canConvertToSQL(int databaseType, NodeList parameters)
        {
            if (databaseType != DatabaseConstants.ORACLE) return false;
            return parameters.canConvertToSQL(databaseType);
        }
        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
        {
            Node substring = parameters[0];
            Node totalstring = parameters[1];
            switch (databaseType)
            {
                case DatabaseConstants.ORACLE:

                    // Oracle's INSTRB takes the searched string first and the substring second,
                    // the reverse of POS, so the two nodes are swapped before writing.
                    Node temp = substring;
                    substring = totalstring;
                    totalstring = temp;
                    sqlBuffer.Append("INSTRB(");
                    break;
                default:
                    // Other database types throw before anything is appended.
                    throw new System.InvalidOperationException("数据库类型不被支持");
            }
            substring.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(", ");
            totalstring.generateSQLExpression(databaseType, sqlBuffer,useNvlCalc, isAssign);
            sqlBuffer.Append(")");			
        }

        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters) {
            Node param0 = parameters[0];
            Node param1 = parameters[1];
            // The SQL null test is the OR of both arguments' tests, parenthesized so it stays one
            // term inside a larger condition.
            sqlBuffer.Append("(");
            param0.generateSQLIsNull(databaseType, sqlBuffer,fixNvlCalcNull);
            sqlBuffer.Append(" OR ");
            param1.generateSQLIsNull(databaseType, sqlBuffer,fixNvlCalcNull);
            sqlBuffer.Append(")");
        }
    }
}
