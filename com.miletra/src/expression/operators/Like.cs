using System;
using System.Text;
using System.Text.RegularExpressions;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using com.miletra.expression.tosql;
using com.miletra.util;

namespace com.miletra.expression.operators
{
    /// <summary>
    /// “字符串相似”操作符的实现（e1 ?= e2）.
    /// </summary>
    public sealed class Like : CompareOperator
    {
        /// <summary>
        /// 构造方法.
        /// </summary>
        public Like()
        {
            this.sign = "?=";
            this.title = "字符串相似";
        }

        /// <summary>
        /// 返回运算结果的类型，根据参数确定.
        /// </summary>
        /// <param name="data1Type">数据1的类型.</param>
        /// <param name="data2Type">数据2的类型.</param>
        /// <returns>返回运算结果的类型.</returns>
        public override int getResultType(int data1Type, int data2Type)
        {
            // Only string-to-string matching has a result type. Every other pair returns 127.
            if (data1Type == DataType.STRING && data2Type == DataType.STRING)
            {
                return DataType.BOOL;
            }
            return DataType.NOTSUPPORT;
        }

        /// <summary>
        /// “相似”计算.
        /// </summary>
        /// <param name="data1">“相似”左端的数据.</param>
        /// <param name="data2">“相似”右端的数据.</param>
        /// <param name="maxRange">对浮点数进行比较是需要使用的参数，一般为表达式的范围.</param>
        /// <returns>运算的结果.</returns>
        public override AbstractData getResult(AbstractData data1, AbstractData data2, 
            double maxRange)
        {
            if (data1 == null || data2 == null)
            {
                throw new ArgumentException("相等比较的两个操作数都不能为空");
            }
            if (data1.dataType != DataType.STRING || data2.dataType != DataType.STRING)
            {
                throw new ArgumentException("相似比较的两个操作数必须是字符类型");
            }
            // A null on either side gives a null result rather than false.
            if (data1.isNull || data2.isNull)
            {
                return BoolData.NULL;
            }

            //待配置的匹配字符串.
            string str = data1.AsString;
            //匹配的关键字.
            string keyWord = data2.AsString;
            //将配置的关键字转换为正则表达式.
            //1.转义正则表达式的特殊字符.
            string keyWordRegex = Regex.Escape(keyWord);
            //2.百分号替换为点加星号.
            keyWordRegex = StringUtils.replace(keyWordRegex, "%", ".*");
            //3.问号替换为点.
            keyWordRegex = StringUtils.replace(keyWordRegex, "\\?", ".");
            //4.井符号替换为\d.
            keyWordRegex = StringUtils.replace(keyWordRegex, "\\#", "\\d");
            //生成正则表达式对象.
            Regex regex = new Regex("\\A(?:" + keyWordRegex + ")\\z");
            if (regex.IsMatch(str))
            {
                return BoolData.TRUE;
            }
            return BoolData.FALSE;
        }

        public string getJavaIsNullSign()
        {
            return "&&";
        }
        /// <summary>
        /// 判断运算符目前是否能够转换为SQL.
        /// </summary>
        /// <param name="databaseType">欲转换成的SQL语句类型.</param>
        /// <returns>如果可以转换为SQL返回真，否则返回假.</returns>
        public override bool canConvertToSQL(int databaseType)
        {
            return true;
        }

        /// <summary>
        /// 判断运算符目前是否能够转换为等效的JS脚本.
        /// </summary>
        /// <returns>如果可以转换为JS返回真，否则返回假.</returns>
        public override bool canConvertToJS()
        {
            return false;
        }
        /// <summary>
        /// 生成<see cref="operand1"/>比较运算符<see cref="operand2"/>的SQL表达式，并写入缓冲区.
        /// </summary>
        /// <param name="databaseType">数据库类型.</param>
        /// <param name="sqlBuffer">字符串缓冲区.</param>
        /// <param name="useNvlCalc">是否是用NVL运算判断null值的判定结果</param>
        /// <param name="operand1">左端子表达式.</param>
        /// <param name="operand2">右端子表达式.</param>
        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, Node operand1, Node operand2)
        {
            // The keyword's ? becomes SQL's _, as getResult reads it. Its # becomes [0-9] only on
            // SQL Server; the LIKE of the other databases has no digit class, so # stays literal
            // there.
            operand1.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(databaseType == DatabaseType.SQLServer ? " LIKE REPLACE(REPLACE(" : " LIKE REPLACE(");
            operand2.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(databaseType == DatabaseType.SQLServer ? ", '?', '_'), '#', '[0-9]')" : ", '?', '_')");
        }

        /// <summary>
        /// 生成表达式判空的SQL表达式，并写入缓冲区.
        /// </summary>
        /// <param name="databaseType">数据库类型.</param>
        /// <param name="sqlBuffer">存储生成的SQL表达式的字符串缓冲区.</param>
        /// <param name="fixNvlCalcNull">修复Nvl判空的问题.</param>
        /// <param name="operand1">表达式左操作数.</param>
        /// <param name="operand2">表达式右操作数.</param>
        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, Node operand1, Node operand2)
        {
            // Either operand being null makes the LIKE result null. This differs from the one-side
            // rule used by the other comparisons.
            sqlBuffer.Append("(");
            operand1.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(" OR ");
            operand2.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(")");
        }
    }

  

}
