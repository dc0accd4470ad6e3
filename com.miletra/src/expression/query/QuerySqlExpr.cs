/*
 * Represents one query column as an SQL expression bound to a query table, and identifies it by
 * that table and the expression text. Apart from UID, SqlExpr, FieldName and DataType, every
 * property and HasSumMerge forwards to the table, so two instances on the same table agree on
 * those members.
 */
using System;
using com.miletra.expression.common;
using com.miletra.period;

namespace com.miletra.expression.query
{
    /// <summary>
    /// 使用SQL表达式来查询的单一字段
    /// </summary>
    /// <remarks>在指标取数公式中使用，表示对应数据表中的一个求和字段。
    /// 用户特殊函数的返回值如果是利用数据库中多个字段组合产生，也使用本类来表示。</remarks>
    public sealed class QuerySqlExpr : IQueryField, IEquatable<QuerySqlExpr>
    {
        private readonly string _sqlExpr;
        private readonly QueryTable _queryTable;


        /// <summary>
        /// 构造QuerySqlExpr
        /// </summary>
        /// <param name="uid">字段ID</param>
        /// <param name="queryTable">字段格所在的表具体</param>
        /// <param name="sqlExpr">SQL表达式</param>
        /// <param name="dataType">字段类型，如字符，文本等，只是摆个形式，可以不使用</param>
        public QuerySqlExpr(int uid, QueryTable queryTable, string sqlExpr, int dataType)
        {
            // Both values are required up front, so Equals, GetHashCode and the forwarding members
            // never meet a null table or expression.
            if (sqlExpr == null)
                throw new ArgumentNullException("sqlExpr");
            if (queryTable == null)
                throw new ArgumentNullException("queryTable");

            UID = uid;
            _sqlExpr = sqlExpr;
            // DataType is stored as given, with no range check.
            DataType = dataType;
            _queryTable = queryTable;
        }

        /// <summary>表达字段的联合ID，一个字段给定唯一不重复的ID</summary>
        public int UID { get; private set; }
        /// <summary>查询字段所在的表</summary>
        public QueryTable Table { get { return _queryTable; } }
        /// <summary>SQL表达式，根据SQL语义可以表现一个字段，也可以表现成多个字段</summary>
        public string SqlExpr { get { return _sqlExpr; } }
        /// <summary>数据类型，用于区别数值和非数值类型</summary>
        public int DataType { get; set; }

        /// <summary>比较两个QuerySqlExpr是否相等</summary>
        /// <param name="other">另一个查询信息</param>
        public bool Equals(QuerySqlExpr other)
        {
            if (other == null)
                return false;
            // Tables are compared with the != operator and the SQL text with ordinal string
            // equality, so expressions that differ only in case or spacing are different fields.
            // UID and DataType play no part in equality.
            if (_queryTable != other._queryTable)
                return false;
            return string.Equals(_sqlExpr, other._sqlExpr);
        }
        /// <summary>
        /// 比较两个QuerySqlExpr是否相等
        /// </summary>
        /// <param name="obj">另一个查询信息</param>
        /// <returns>如果指定对象等于当前对象，则为true；否则为false。</returns>
        public override bool Equals(object obj)
        {
            // An object that is not a QuerySqlExpr becomes null through as, and the typed overload
            // then returns false.
            return this.Equals(obj as QuerySqlExpr);
        }



        /// <summary>
        /// 为对象产生哈希值
        /// </summary>
        /// <returns>哈希值</returns>
        public override int GetHashCode()
        {
            // The hash is built only from the table and the SQL text, the members Equals uses, so
            // UID and DataType do not affect it.
            return _queryTable.GetHashCode() ^ _sqlExpr.GetHashCode();
        }

        /// <summary>表的名称</summary>
        public string TableName { get { return _queryTable.TableName; } }
        /// <summary>字段名，即SQL表达式</summary>
        public string FieldName { get { return _sqlExpr; } }
        /// <summary>如果取数时读不到数据则继续读其他数据，保证本行数据被读出</summary>
        public bool IsLj { get { return _queryTable.IsLj; } }
        /// <summary>本字段的数据需要的维度值的集合</summary>
        public DimensionSet TableDimensions { get { return _queryTable.TableDimensions; } }
        /// <summary>如果设置了时期特殊值则为时期特殊值配置信息，否则为NULL</summary>
        public PeriodModifier PeriodModifier { get { return _queryTable.PeriodModifier; } }
        /// <summary>如果设置了时期特殊值字段的特殊维度值</summary>
        public DimValueSet DimensionRestriction { get { return _queryTable.DimensionRestriction; } }

        /// <summary>
        /// 检查所有的查询信息中有无SUM_MERGE标志
        /// </summary>
        /// <returns>有SUM_MERGE标志时返回true</returns>
        public bool HasSumMerge()
        {
            // The check is answered entirely by the table; the expression adds nothing to it.
            return _queryTable.HasSumMerge();
        }
    }
}
