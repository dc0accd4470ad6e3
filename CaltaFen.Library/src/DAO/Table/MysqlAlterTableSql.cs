/*
 * Builds text fragments for MySQL ALTER TABLE statements: CHANGE COLUMN, DROP COLUMN, ALTER COLUMN
 * ... DEFAULT, MODIFY and ADD clauses. None of them includes the leading "ALTER TABLE name", so
 * callers must put that in front. AddType and GetColumnType both turn a FieldItem's DataType and
 * sizes into a MySQL type name, and GetDefault turns its Defaultvalue into a DEFAULT clause. The
 * public builders put these pieces together in a fixed order: column name, type, default, then NOT
 * NULL. DefaultIsExist is the only member that runs SQL, a lookup in information_schema through
 * the given IDao.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO.Table
{
    /// <summary>
    /// mysql 修改数据表
    /// </summary>
    public class MysqlAlterTableSql
    {
        /// <summary>
        /// 重命名字段
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="srcColumnDbName"></param>
        /// <param name="tabColumnDbName"></param>
        /// <param name="srcItem"></param>
        /// <returns></returns>
        public static string RenameColumnSql(IDao dao, string srcColumnDbName, string tabColumnDbName, FieldItem srcItem)
        {
            // Returns null when either name is empty. For example, old name "a", new name "b" and
            // a String field with ColumnSize 50 give " change COLUMN a b varchar(50)". The type
            // comes from srcItem through GetColumnType, and no DEFAULT, NULL or COMMENT clause is
            // written.
            if (string.IsNullOrEmpty(srcColumnDbName))
            {
                return null;
            }
            if (string.IsNullOrEmpty(tabColumnDbName))
            {
                return null;
            }
            var sqlSb = new StringBuilder();
            
            sqlSb.Append(" ");
            sqlSb.Append("change");
            sqlSb.Append(" ");
            sqlSb.Append("COLUMN");
            sqlSb.Append(" ");
            sqlSb.Append(srcColumnDbName).Append(" ");
            sqlSb.Append(tabColumnDbName).Append(" ");
            sqlSb.Append(GetColumnType(srcItem, dao));
            return sqlSb.ToString();
        }

        /// <summary>
        /// 借助ID5.0修改后台数据表信息_删除字段
        /// </summary>
        /// <param name="columnDbName">字段数据库名</param>
        /// <returns></returns>
        public static string DropColumnSql(List<string> columnDbName)
        {
            // A null or empty list gives null. Each name becomes "DROP COLUMN name,", so ["a","b"]
            // gives "DROP COLUMN a,DROP COLUMN b", several drop clauses for one ALTER TABLE.
            if (columnDbName == null || columnDbName.Count < 1)
            {
                return null;
            }
            var sqlSb = new StringBuilder();
            foreach (var item in columnDbName)
            {
                sqlSb.Append("DROP");
                sqlSb.Append(" ");
                sqlSb.Append("COLUMN");
                sqlSb.Append(" ");
                sqlSb.Append(item);
                sqlSb.Append(",");
            }
            // The Count check above ensures the loop ran at least once, so there is always a
            // trailing comma here to remove.
            sqlSb.Remove(sqlSb.Length - 1, 1);
            return sqlSb.ToString();
        }

        /// <summary>
        /// 借助ID5.0修改后台数据表信息_删除字段
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string DropColumnSql(List<FieldItem> fieldItem)
        {
            // Produces the same output as the string overload, using each item's ColumnDbName.
            if (fieldItem == null || fieldItem.Count < 1)
            {
                return null;
            }
            var sqlSb = new StringBuilder();
            foreach (var item in fieldItem)
            {
                sqlSb.Append("DROP");
                sqlSb.Append(" ");
                sqlSb.Append("COLUMN");
                sqlSb.Append(" ");
                // One item with an empty ColumnDbName makes the whole method return null, dropping
                // the clauses already built for earlier items.
                if (string.IsNullOrEmpty(item.ColumnDbName))
                {
                    return null;
                }
                sqlSb.Append(item.ColumnDbName).Append(",");
            }
            sqlSb.Remove(sqlSb.Length - 1, 1);
            return sqlSb.ToString();
        }

        /// <summary>
        /// 借助ID5.0修改后台数据表信息_设置默认值
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string SetDefaultValueSqlBuilder(ReconstructFieldItem fieldItem)
        {
            // A DateTime field "c" with default CURRENT_TIMESTAMP gives "alter column c set
            // DEFAULT CURRENT_TIMESTAMP ", because GetDefault leaves that type's value unquoted.
            var sqlSb = new StringBuilder();
            sqlSb.Append("alter");
            sqlSb.Append(" ");
            sqlSb.Append("column");
            sqlSb.Append(" ");
            sqlSb.Append(fieldItem.Field.ColumnDbName);
            sqlSb.Append(" ");
            sqlSb.Append("set");
            //是否有默认值
            var defaultValue = GetDefault(fieldItem);
            // GetDefault gives " DEFAULT value ", so the clause reads "set DEFAULT value"; with no
            // default value it ends at "set" with nothing after it.
            if (!string.IsNullOrEmpty(defaultValue))
            {
                sqlSb.Append(defaultValue);
            }
            return sqlSb.ToString();
        }
        /// <summary>
        /// 删除默认值
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string DropDefaultValueSqlBuilder(ReconstructFieldItem fieldItem)
        {

            // Gives "ALTER COLUMN name DROP  DEFAULT ". The doubled space is ignored by SQL. It
            // does not check that a default exists; DefaultIsExist answers that.
            var sqlSb = new StringBuilder();
            sqlSb.Append("ALTER").Append(" ");
            sqlSb.Append("COLUMN").Append(" ");
            sqlSb.Append(fieldItem.Field.ColumnDbName).Append(" ");
            sqlSb.Append("DROP").Append(" ");
            sqlSb.Append(" DEFAULT ");
            return sqlSb.ToString();
        }
        /// <summary>
        /// 默认值是否存在
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static bool DefaultIsExist(IDao dao, ReconstructFieldItem fieldItem)
        {
            // The schema is dao.UserId. The schema, column and table names are embedded as quoted
            // literals through EscapeLiteral rather than bound as parameters. The full text is
            // "select COLUMN_DEFAULT from information_schema.COLUMNS WHERE TABLE_SCHEMA ='s'  AND
            // column_name ='c'  AND TABLE_NAME ='t'".
            var sqlSb = new StringBuilder();
            sqlSb.Append("select COLUMN_DEFAULT from information_schema.COLUMNS");
            sqlSb.Append(" WHERE ");
            sqlSb.Append("TABLE_SCHEMA ")
                    .Append("=")
                    .Append("'");
            sqlSb.Append(EscapeLiteral(dao.UserId))
                    .Append("'")
                    .Append(" ");

            sqlSb.Append(" AND ");
            sqlSb.Append("column_name ")
                    .Append("=")
                .Append("'");
            sqlSb.Append(EscapeLiteral(fieldItem.Field.ColumnDbName))
                    .Append("'")
                    .Append(" ");
            sqlSb.Append(" AND ");
            sqlSb.Append("TABLE_NAME")
                    .Append(" ")
                    .Append("=")
                .Append("'");
            sqlSb.Append(EscapeLiteral(fieldItem.Field.TableName)).Append("'");
            // True whenever ExecuteScalar returns anything other than null; the returned value
            // itself is not checked further.
            var outVal = dao.ExecuteScalar(sqlSb.ToString());
            return !Equals(outVal, null);
        }
        /// <summary>
        /// 是否允许为空
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string SetNullableSqlBuilder(IDao dao, ReconstructFieldItem fieldItem)
        {
            // The result is " modify name type null ", e.g. " modify c varchar(255) null " for a
            // String with ColumnSize 0. dao is only passed on to GetColumnType, which does not
            // read it, and no DEFAULT is restated.
            var @out = new StringBuilder();

            @out.Append(" modify ");
            @out.Append(fieldItem.Field.ColumnDbName);
            @out.Append(" " ).Append(GetColumnType(fieldItem.Field, dao));
            @out.Append(" null ");
            return @out.ToString();
        }
        /// <summary>
        /// 修改字段的类型【数据类型相同】
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string ModifyColumnSqlBuilder(IDao dao, ReconstructFieldItem fieldItem)
        {
            // The text after "modify name" matches FieldSqlBuilder's output: the type comes from
            // AddType, then the default and NOT NULL are restated. A nullable field gets no NULL
            // keyword.
            var @out = new StringBuilder();

            @out.Append(" ");
            @out.Append("modify");
            @out.Append(" ");
            @out.Append(fieldItem.Field.ColumnDbName);
            @out.Append(" ");
            @out.Append(AddType(fieldItem.Field.DbDataType, fieldItem));
            //是否有默认值
            var defaultvalue = GetDefault(fieldItem);
            if (!string.IsNullOrEmpty(defaultvalue))
            {
                @out.Append(defaultvalue);
            }
            //是否为空
            if (!fieldItem.Field.AllowDBNull)
            {
                @out.Append("not null");
                @out.Append(" ");
            }
            return @out.ToString();
        }

        /// <summary>
        /// 自动类型区分
        /// </summary>
        /// <param name="type"></param>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string AddType(DataType type, ReconstructFieldItem fieldItem)
        {
            // The type is wrapped in one space on each side, so it can sit between a column name
            // and a DEFAULT clause with no extra separators. An unlisted DataType, such as
            // Unknown, yields only the two spaces.
            var resultSb = new StringBuilder();

            resultSb.Append(" ");

            var precisionNumber = 0;
            int scaleNumber;
            switch (type)
            {
                // Bool is written as a one-digit decimal. GetMysqlDataType in MysqlTableBase reads
                // a decimal with scale 0 back as Int, not Bool.
                case DataType.Bool:
                    resultSb.Append("Decimal(1)");
                    break;
                case DataType.Double:
                    resultSb.Append("Decimal");
                    precisionNumber = fieldItem.Field.NumericPrecision;
                    scaleNumber = fieldItem.Field.NumericScale;
                    //默认为22位
                    if (precisionNumber <= 0)
                        precisionNumber = 22;

                    if (precisionNumber > 0)
                        resultSb.Append(scaleNumber > 0 ? Decorate.AddParenthesis(precisionNumber.ToString(), scaleNumber.ToString()) : Decorate.AddParenthesis(precisionNumber.ToString()));
                    break;
                case DataType.Int:
                    resultSb.Append("Decimal");
                    // A NumericPrecision of 0 or less falls back to 10 digits.
                    resultSb.Append(fieldItem.Field.NumericPrecision <= 0 ? Decorate.AddParenthesis((10).ToString()) : Decorate.AddParenthesis(fieldItem.Field.NumericPrecision.ToString()));
                    break;
                case DataType.String:
                    resultSb.Append("varchar");
                    // A ColumnSize of 0 or less falls back to a length of 255.
                    resultSb.Append(fieldItem.Field.ColumnSize <= 0 ? Decorate.AddParenthesis((255).ToString()) : Decorate.AddParenthesis(fieldItem.Field.ColumnSize.ToString()));
                    break;
                case DataType.Blob:
                    resultSb.Append("longblob");
                    break;
                case DataType.Float:
                    resultSb.Append("double");
                    break;
                case DataType.LongText:
                    resultSb.Append("longtext");
                    break;
                case DataType.DateTime:
                    resultSb.Append("DateTime");
                    break;

                case DataType.Date:
                    resultSb.Append("date");
                    break;

                // Timestamp is written as Datetime. GetMysqlDataType maps only "timestamp" to
                // Timestamp, so a column made this way reads back as DateTime.
                case DataType.Timestamp:
                    resultSb.Append("Datetime");
                    break;
                case DataType.Guid:
                    resultSb.Append("binary");
                    // Guid uses ColumnSize when it is positive, otherwise 16. GetColumnType below
                    // always writes binary(16), whatever ColumnSize is.
                    resultSb.Append(fieldItem.Field.ColumnSize > 0 ? Decorate.AddParenthesis(fieldItem.Field.ColumnSize.ToString()) : Decorate.AddParenthesis((16).ToString()));
                    break;
            }

            resultSb.Append(" ");

            return resultSb.ToString();
        }
        /// <summary>
        /// 增加字段
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string AddColumnSqlBuilder(ReconstructFieldItem fieldItem)
        {
            // Gives " ADD  name " followed by FieldSqlBuilder's type, default and NOT NULL. NOT
            // NULL is written for every non-nullable field, while AddColumnSqlBuilderIsNull writes
            // it only for key fields.
            var createSql = new StringBuilder();
            createSql.Append(" ADD ");
            createSql.Append(" ");
            createSql.Append(fieldItem.Field.ColumnDbName);
            createSql.Append(" ");
            createSql.Append(FieldSqlBuilder(fieldItem));
            return createSql.ToString();
        }
        /// <summary>
        /// 增加字段注释
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string AddCommentSqlBuilder(IDao dao, ReconstructFieldItem fieldItem)
        {

            if (string.IsNullOrEmpty(fieldItem.Field.TableName))
            {
                new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }

            var createSql = new StringBuilder();
            createSql.Append(" ");
            createSql.Append("change");
            createSql.Append(" ");
            createSql.Append("COLUMN");
            createSql.Append(" ");
            // The column name is given twice because CHANGE COLUMN takes the old name and the new
            // name; repeating it keeps the name and restates the type and the default so a
            // COMMENT can be attached.
            createSql.Append(fieldItem.Field.ColumnDbName).Append(" ");
            createSql.Append(fieldItem.Field.ColumnDbName).Append(" ");
            // GetColumnType writes the bare type, and GetDefault adds " DEFAULT value " or
            // nothing. No NULL or NOT NULL is restated in this clause.
            createSql.Append(GetColumnType(fieldItem.Field, dao)).Append(GetDefault(fieldItem)).Append(" ");
            createSql.Append("COMMENT").Append(" ");
            // The COMMENT text is the field's ColumnName, not its ColumnDbName. A non-empty value
            // has each single quote doubled before AddQuote, so "user's id" becomes user''s id. A
            // null or empty value goes to AddQuote unchanged.
            createSql.Append(Decorate.AddQuote(string.IsNullOrEmpty(fieldItem.Field.ColumnName) ? fieldItem.Field.ColumnName : fieldItem.Field.ColumnName.Replace("'", "''")));
            return createSql.ToString();

        }

        #region private method
        /// <summary>
        /// 字段类型
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string FieldSqlBuilder(ReconstructFieldItem fieldItem)
        {
            var columnSql = new StringBuilder();//增加默认值
            // The order is type, then the default when present, then NOT NULL for any field whose
            // AllowDBNull is false, whether or not it is a key.
            columnSql.Append(AddType(fieldItem.Field.DbDataType, fieldItem));
            //是否有默认值
            var defaultValue = GetDefault(fieldItem);
            if (!string.IsNullOrEmpty(defaultValue))
            {
                columnSql.Append(defaultValue);
            }
            //是否为空
            if (!fieldItem.Field.AllowDBNull)
            {
                columnSql.Append("not null");
                columnSql.Append(" ");
            }
            return columnSql.ToString();
        }
        /// <summary>
        /// 增加字段【判断是否允许为空】
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string AddColumnSqlBuilderIsNull(ReconstructFieldItem fieldItem)
        {
            // Identical to AddColumnSqlBuilder except that FieldSqlBuilderForIsNull decides
            // whether NOT NULL is written.
            var createSql = new StringBuilder();
            createSql.Append(" ADD ");
            createSql.Append(" ");
            createSql.Append(fieldItem.Field.ColumnDbName);
            createSql.Append(" ");
            createSql.Append(FieldSqlBuilderForIsNull(fieldItem));
            return createSql.ToString();
        }
        /// <summary>
        /// 字段类型【判断是否允许为空】
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string FieldSqlBuilderForIsNull(ReconstructFieldItem fieldItem)
        {
            var columnSql = new StringBuilder();//增加默认值
            // MysqlTableBase builds every column of its CREATE TABLE with this method.
            columnSql.Append(AddType(fieldItem.Field.DbDataType, fieldItem));
            //是否有默认值
            var defaultValue = GetDefault(fieldItem);
            if (!string.IsNullOrEmpty(defaultValue))
            {
                columnSql.Append(defaultValue);
            }
            //是否为空
            if (!fieldItem.Field.AllowDBNull && fieldItem.Field.IsKey)
            {
                columnSql.Append("not null");
                columnSql.Append(" ");
            }
            return columnSql.ToString();
        }
        /// <summary>
        /// 默认获取方式
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string GetDefault(ReconstructFieldItem fieldItem)
        {
            var defaultSb = new StringBuilder();
            // A null or empty Defaultvalue gives an empty string, which appends nothing wherever
            // the result is used.
            if (!string.IsNullOrEmpty(fieldItem.Field.Defaultvalue))
            {
                bool change = false;
                // The listed types have the value escaped and quoted, so an Int default of 5
                // becomes a quoted literal. Date, DateTime, Timestamp and any other type are
                // written as given, so CURRENT_TIMESTAMP stays an unquoted expression and a date
                // value must already carry its own quotes.
                switch (fieldItem.Field.DbDataType)
                {
                    case DataType.Bool:
                    case DataType.Blob:
                    case DataType.LongText:
                    case DataType.Float:
                    case DataType.Double:
                    case DataType.Int:
                    case DataType.String:
                    case DataType.Guid:
                        change = true;
                        break;
                }
                defaultSb.Append(" DEFAULT ");
                // Quoted defaults are passed through EscapeLiteral before AddQuote wraps them.
                defaultSb.Append(change ? Decorate.AddQuote(EscapeLiteral(fieldItem.Field.Defaultvalue)) : fieldItem.Field.Defaultvalue);
                defaultSb.Append(" ");
            }

            return defaultSb.ToString();
        }

        /// <summary>
        /// 获取数据类型
        /// </summary>
        /// <param name="column">列信息</param>
        /// <param name="dbo"></param>
        /// <returns></returns>
        private static string GetColumnType(FieldItem column, IDao dbo)
        {
            // Mirrors AddType with three differences: it adds no surrounding spaces, Guid is
            // always binary(16), and DateTime and Timestamp are lower case. dbo is not read. An
            // unlisted DataType returns an empty string. RenameColumnSql, SetNullableSqlBuilder
            // and AddCommentSqlBuilder use this method to restate a column's type.
            var columnType = "";
            switch (column.DbDataType)
            {
                case DataType.String:
                    columnType = "varchar({0})";
                    // A ColumnSize of 0 or less gives varchar(255); ColumnSize 40 gives
                    // varchar(40).
                    columnType = string.Format(columnType, column.ColumnSize > 0 ? column.ColumnSize.ToString() : (255).ToString());
                    break;
                case DataType.Double:
                    columnType = "Decimal";
                    var percisionDouble = column.NumericPrecision;
                    var scaleNumberDouble = column.NumericScale;
                    //默认为22位
                    if (percisionDouble <= 0)
                        percisionDouble = 22;

                    if (percisionDouble > 0)
                        columnType += scaleNumberDouble > 0 ? Decorate.AddParenthesis(percisionDouble.ToString(), scaleNumberDouble.ToString()) : Decorate.AddParenthesis(percisionDouble.ToString());
                    break;
                case DataType.Int:
                    columnType = "Decimal({0})";
                    columnType = string.Format(columnType, column.NumericPrecision > 0 ? column.NumericPrecision.ToString() : (10).ToString());
                    break;
                case DataType.Bool:
                    columnType = "Decimal(1)";
                    break;
                case DataType.LongText:
                    columnType = "longtext";
                    break;
                case DataType.Blob:
                    columnType = "longblob";
                    break;
                case DataType.Float:
                    columnType = "double";
                    break;
                case DataType.Date:
                    columnType = "date";
                    break;
                case DataType.DateTime:
                    columnType = "datetime";
                    break;
                case DataType.Timestamp:
                    columnType = "datetime";
                    break;
                case DataType.Guid:
                    columnType = "binary(16)";
                    break;
            }
            return columnType;
        }

        /// <summary>
        /// 转义字符串常量
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeLiteral(string value)
        {
            // Backslashes are doubled first, then single quotes are doubled, for text placed
            // inside '...' literals. For example, a\b'c becomes a\\b''c, and null stays null.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
        #endregion
    }
}
