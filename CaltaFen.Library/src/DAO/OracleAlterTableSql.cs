/*
 * Builds Oracle DDL and DML text for changing an existing table's columns: statement heads, column
 * fragments, type names, defaults and column comments. A caller takes a head from
 * AlterTableSqlPrefix or UpdateTableSqlPrefix and appends a fragment from one of the other
 * methods. The head ends with a space, and most fragments either start with one or begin with a
 * keyword, so plain concatenation gives valid spacing. The add and modify builders share AddType
 * for the column type and GetDefault for the DEFAULT clause, then add a nullability clause. The
 * class holds no state, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// All members are static and return strings; nothing here runs SQL against the database.
    /// </summary>
    public class OracleAlterTableSql
    {
        /// <summary>
        /// 整合修改表语句
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="owner"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static string AlterTableSqlPrefix(CaltaFen.Nep.DA.IDao dao, string owner, string tableName)
        {
            // Returns "ALTER TABLE owner.table " with a trailing space. For owner "HR" and table
            // "EMP" the result is "ALTER TABLE HR.EMP ", ready for a fragment such as " rename
            // COLUMN A to B".
            StringBuilder alterTableStr = new StringBuilder();
            alterTableStr.Append("ALTER TABLE ");
            string ownerTemp = owner;
            // A null or empty owner falls back to the current schema from
            // Commonage.GetCurrentDbOwner. The dao is only used in that case, so it may go unused
            // when an owner is given.
            if (string.IsNullOrEmpty(ownerTemp))
            {
                ownerTemp = Commonage.GetCurrentDbOwner(dao);
            }
            alterTableStr.Append(ownerTemp).Append(".");
            alterTableStr.Append(tableName);
            alterTableStr.Append(" ");
            return alterTableStr.ToString();
        }

        /// <summary>
        /// 整合更新表语句
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="owner"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static string UpdateTableSqlPrefix(CaltaFen.Nep.DA.IDao dao, string owner, string tableName)
        {
            // Same owner rule as AlterTableSqlPrefix, but produces "UPDATE owner.table SET ". The
            // caller must append the column assignments and any WHERE clause.
            StringBuilder alterTableStr = new StringBuilder();
            alterTableStr.Append("UPDATE ");
            string ownerTemp = owner;
            if (string.IsNullOrEmpty(ownerTemp))
            {
                ownerTemp = Commonage.GetCurrentDbOwner(dao);
            }
            alterTableStr.Append(ownerTemp).Append(".");
            alterTableStr.Append(tableName);
            alterTableStr.Append(" ");
            alterTableStr.Append("SET");
            alterTableStr.Append(" ");
            return alterTableStr.ToString();
        }


        /// <summary>
        /// Returns null if either name is null or empty. Otherwise it returns " rename COLUMN OLD
        /// to NEW", which starts with a space and has none at the end.
        /// </summary>
        public static string RenameColumnSql(string srcColumnDbName, string tabColumnDbName)
        {
            if (string.IsNullOrEmpty(srcColumnDbName))
                return null;
            if (string.IsNullOrEmpty(tabColumnDbName))
                return null;

            StringBuilder renameSql = new StringBuilder();
            renameSql.Append(" ");
            renameSql.Append("rename");
            renameSql.Append(" ");
            renameSql.Append("COLUMN");
            renameSql.Append(" ");
            renameSql.Append(srcColumnDbName).Append(" ");
            renameSql.Append("to").Append(" ");
            renameSql.Append(tabColumnDbName);

            return renameSql.ToString();

        }

        /// <summary>
        /// 设置列为 UNUSED
        /// </summary>
        /// <param name="columnDbName"></param>
        /// <returns></returns>
        public static string UnusedColumnSql(string columnDbName)
        {
            // Returns null for a null or empty name. Otherwise it returns "SET unused COLUMN NAME"
            // with no leading space, relying on the space that ends the ALTER TABLE prefix.
            if (string.IsNullOrEmpty(columnDbName))
                return null;

            StringBuilder unusedSql = new StringBuilder();

            unusedSql.Append("SET");
            unusedSql.Append(" ");
            unusedSql.Append("unused");
            unusedSql.Append(" ");
            unusedSql.Append("COLUMN");
            unusedSql.Append(" ");
            unusedSql.Append(columnDbName);

            return unusedSql.ToString();
        }

        /// <summary>
        /// Marks several columns unused in one clause. For ["A","B"] the loop builds "A,B,", the
        /// trailing comma is cut, and the result is "SET unused (A,B)".
        /// </summary>
        public static string UnusedColumnSql(List<string> columnDbName)
        {
            if (columnDbName == null || columnDbName.Count < 1)
                return null;

            StringBuilder unusedSql = new StringBuilder();

            unusedSql.Append("SET");
            unusedSql.Append(" ");
            unusedSql.Append("unused");
            unusedSql.Append(" ");
            unusedSql.Append("(");
            StringBuilder sbTemp = new StringBuilder();
            // Entries are not checked, so a null or empty string in the list leaves an empty slot
            // between commas.
            foreach (string col in columnDbName)
            {
                sbTemp.Append(col).Append(",");
            }
            sbTemp.Remove(sbTemp.Length - 1, 1);
            unusedSql.Append(sbTemp.ToString());
            unusedSql.Append(")");

            return unusedSql.ToString();


        }

        /// <summary>
        /// Same output as the string overload, but reads ColumnDbName from the item. A null item or
        /// an empty column name gives null.
        /// </summary>
        public static string UnusedColumnSql(FieldItem fieldItem)
        {
            if (fieldItem == null || string.IsNullOrEmpty(fieldItem.ColumnDbName))
                return null;

            StringBuilder unusedSql = new StringBuilder();

            unusedSql.Append("SET");
            unusedSql.Append(" ");
            unusedSql.Append("unused");
            unusedSql.Append(" ");
            unusedSql.Append("COLUMN");
            unusedSql.Append(" ");
            unusedSql.Append(fieldItem.ColumnDbName);

            return unusedSql.ToString();
        }

        /// <summary>
        /// Unlike the List&lt;string&gt; overload, one entry with an empty ColumnDbName makes the
        /// whole method return null rather than skipping that column.
        /// </summary>
        public static string UnusedColumnSql(List<FieldItem> fieldItem)
        {
            if (fieldItem == null || fieldItem.Count < 1)
                return null;

            StringBuilder unusedSql = new StringBuilder();

            unusedSql.Append("SET");
            unusedSql.Append(" ");
            unusedSql.Append("unused");
            unusedSql.Append(" ");
            unusedSql.Append("(");
            StringBuilder sbTemp = new StringBuilder();
            foreach (FieldItem col in fieldItem)
            {
                if (string.IsNullOrEmpty(col.ColumnDbName))
                    return null;
                sbTemp.Append(col.ColumnDbName).Append(",");
            }
            sbTemp.Remove(sbTemp.Length - 1, 1);
            unusedSql.Append(sbTemp.ToString());
            unusedSql.Append(")");

            return unusedSql.ToString();
        }

        /// <summary>
        /// 删除全部被 unused的列SQL
        /// </summary>
        /// <returns></returns>
        public static string DropUnusedColumnsSql()
        {
            // Takes no arguments and always returns "DROP unused columns". It physically removes
            // every column that an earlier SET unused clause marked, once appended to an ALTER
            // TABLE prefix.
            StringBuilder dropUnusedSql = new StringBuilder();

            dropUnusedSql.Append("DROP");
            dropUnusedSql.Append(" ");
            dropUnusedSql.Append("unused");
            dropUnusedSql.Append(" ");
            dropUnusedSql.Append("columns");



            return dropUnusedSql.ToString();

        }

        /// <summary>
        /// 删除列
        /// </summary>
        /// <param name="columnDbName"></param>
        /// <returns></returns>
        public static string DropColumnSql(string columnDbName)
        {
            // Returns null for a null or empty name. Otherwise it returns "DROP COLUMN NAME".
            if (string.IsNullOrEmpty(columnDbName))
                return null;
            StringBuilder dropColumnSql = new StringBuilder();

            dropColumnSql.Append("DROP");
            dropColumnSql.Append(" ");
            dropColumnSql.Append("COLUMN");
            dropColumnSql.Append(" ");
            dropColumnSql.Append(columnDbName);


            return dropColumnSql.ToString();


        }

        /// <summary>
        /// The multi-column form uses "DROP (A,B)" without the COLUMN keyword. The trailing comma
        /// is trimmed the same way as in UnusedColumnSql.
        /// </summary>
        public static string DropColumnSql(List<string> columnDbName)
        {
            if (columnDbName == null || columnDbName.Count < 1)
                return null;
            StringBuilder dropColumnSql = new StringBuilder();

            dropColumnSql.Append("DROP");
            dropColumnSql.Append(" ");
            dropColumnSql.Append("(");
            StringBuilder sbTemp = new StringBuilder();
            foreach (string col in columnDbName)
            {
                sbTemp.Append(col).Append(",");
            }
            sbTemp.Remove(sbTemp.Length - 1, 1);
            dropColumnSql.Append(sbTemp.ToString());
            dropColumnSql.Append(")");

            return dropColumnSql.ToString();


        }
        /// <summary>
        /// An item with an empty ColumnDbName anywhere in the list makes the whole result null.
        /// </summary>
        public static string DropColumnSql(List<FieldItem> fieldItem)
        {
            if (fieldItem == null || fieldItem.Count < 1)
                return null;
            StringBuilder dropColumnSql = new StringBuilder();

            dropColumnSql.Append("DROP");
            dropColumnSql.Append(" ");
            dropColumnSql.Append("(");
            StringBuilder sbTemp = new StringBuilder();
            foreach (FieldItem col in fieldItem)
            {
                if (string.IsNullOrEmpty(col.ColumnDbName))
                    return null;
                sbTemp.Append(col.ColumnDbName).Append(",");
            }
            sbTemp.Remove(sbTemp.Length - 1, 1);
            dropColumnSql.Append(sbTemp.ToString());
            dropColumnSql.Append(")");

            return dropColumnSql.ToString();


        }
        /// <summary>
        /// A null item or an empty ColumnDbName gives null. Otherwise the result matches the
        /// single-string overload.
        /// </summary>
        public static string DropColumnSql(FieldItem fieldItem)
        {
            if (fieldItem == null || string.IsNullOrEmpty(fieldItem.ColumnDbName))
                return null;
            StringBuilder dropColumnSql = new StringBuilder();

            dropColumnSql.Append("DROP");
            dropColumnSql.Append(" ");
            dropColumnSql.Append("COLUMN");
            dropColumnSql.Append(" ");
            dropColumnSql.Append(fieldItem.ColumnDbName);


            return dropColumnSql.ToString();


        }

        /// <summary>
        /// Writes " modify COL " followed by the DEFAULT clause from GetDefault. When the field has
        /// no default value, only " modify COL " is returned, with no type or nullability.
        /// </summary>
        public static string SetDefaultValueSqlBuilder(ReconstructFieldItem fieldItem)
        {
            StringBuilder addColumnSql = new StringBuilder();
            addColumnSql.Append(" ");
            addColumnSql.Append("modify");
            addColumnSql.Append(" ");
            addColumnSql.Append(fieldItem.Field.ColumnDbName);
            addColumnSql.Append(" ");

            string defaultSql = GetDefault(fieldItem);
            if (!string.IsNullOrEmpty(defaultSql))
            {
                addColumnSql.Append(defaultSql);
            }

            return addColumnSql.ToString();
        }

        /// <summary>
        /// Always writes an explicit nullability clause. AllowDBNull false gives " modify COL not
        /// null ", and true gives " modify COL null ".
        /// </summary>
        public static string SetNullableSqlBuilder(ReconstructFieldItem fieldItem)
        {
            StringBuilder addColumnSql = new StringBuilder();
            addColumnSql.Append(" ");
            addColumnSql.Append("modify");
            addColumnSql.Append(" ");
            addColumnSql.Append(fieldItem.Field.ColumnDbName);
            addColumnSql.Append(" ");

            if (!fieldItem.Field.AllowDBNull)
            {
                addColumnSql.Append("not null");
                addColumnSql.Append(" ");

            }
            else
            {
                addColumnSql.Append("null");
                addColumnSql.Append(" ");
            }

            return addColumnSql.ToString();
        }

        /// <summary>
        /// Combines type, default and NOT NULL into one modify clause. When AllowDBNull is true no
        /// null keyword is written, so lifting a NOT NULL needs SetNullableSqlBuilder instead.
        /// </summary>
        public static string ModifyColumnSqlBuilder(ReconstructFieldItem fieldItem)
        {
            StringBuilder addColumnSql = new StringBuilder();
            addColumnSql.Append(" ");
            addColumnSql.Append("modify");
            addColumnSql.Append(" ");
            addColumnSql.Append(fieldItem.Field.ColumnDbName);
            addColumnSql.Append(" ");

            // AddType returns the type with a space on each side, so the extra space after it
            // doubles up. This is harmless in SQL.
            addColumnSql.Append(AddType(fieldItem.Field.DbDataType, fieldItem));
            addColumnSql.Append(" ");

            string defaultSql = GetDefault(fieldItem);
            if (!string.IsNullOrEmpty(defaultSql))
            {
                addColumnSql.Append(defaultSql);
            }

            if (!fieldItem.Field.AllowDBNull)
            {
                addColumnSql.Append("not null");
                addColumnSql.Append(" ");

            }

            return addColumnSql.ToString();
        }
        /// <summary>
        /// 添加列
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string AddColumnSqlBuilder(ReconstructFieldItem fieldItem)
        {
            // Produces " ADD  COL " followed by type, default and, for non-nullable fields, "not
            // null". All of that comes from FieldSqlBuilder.
            StringBuilder addColumnSql = new StringBuilder();
            addColumnSql.Append(" ADD ");
            addColumnSql.Append(" ");
            addColumnSql.Append(fieldItem.Field.ColumnDbName);
            addColumnSql.Append(" ");
            addColumnSql.Append(FieldSqlBuilder(fieldItem));

            return addColumnSql.ToString();
        }

        /// <summary>
        /// 添加列 空
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string AddColumnSqlBuilderIsNull(ReconstructFieldItem fieldItem)
        {
            // Identical to AddColumnSqlBuilder except that FieldSqlBuilderForIsNull writes NOT
            // NULL only for key fields.
            StringBuilder addColumnSql = new StringBuilder();
            addColumnSql.Append(" ADD ");
            addColumnSql.Append(" ");
            addColumnSql.Append(fieldItem.Field.ColumnDbName);
            addColumnSql.Append(" ");
            addColumnSql.Append(FieldSqlBuilderForIsNull(fieldItem));

            return addColumnSql.ToString();
        }



        public static string AddCommentSqlBuilder(ReconstructFieldItem fieldItem)
        {
            if (string.IsNullOrEmpty(fieldItem.Field.TableName))
            {
                new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }
            if (string.IsNullOrEmpty(fieldItem.Field.TableName))
            {
                new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }


            StringBuilder commentSql = new StringBuilder();
            // Builds "comment on column <GetFullField()> is <quoted text>", a complete statement
            // that needs no ALTER TABLE prefix.
            commentSql.Append("comment on column ");
            // This check runs after the StringBuilder has started but before anything else is
            // appended. A field with no Owner or no TableName makes the method return null.
            if (string.IsNullOrEmpty(fieldItem.Field.Owner) || string.IsNullOrEmpty(fieldItem.Field.TableName))
                return null;
            commentSql.Append(fieldItem.Field.GetFullField());
            commentSql.Append(" ");

            commentSql.Append("is");
            commentSql.Append(" ");

            // The comment text is the field's ColumnName with each single quote doubled before
            // Decorate.AddQuote wraps it. A null or empty ColumnName is passed to AddQuote
            // unchanged.
            commentSql.Append(Decorate.AddQuote(String.IsNullOrEmpty(fieldItem.Field.ColumnName) ? fieldItem.Field.ColumnName : fieldItem.Field.ColumnName.Replace("'", "''")));
            return commentSql.ToString();
        }
        //是否为空sql生成
        public static string FieldSqlBuilder(ReconstructFieldItem fieldItem)
        {
            // Output order is type, then DEFAULT, then NOT NULL, which is the order Oracle expects
            // in a column definition. For a non-nullable String of size 50 with default x, the
            // result is the varchar2 type, then the DEFAULT with x quoted, then "not null ".
            StringBuilder fieldSqlBuilder = new StringBuilder();
            fieldSqlBuilder.Append(AddType(fieldItem.Field.DbDataType, fieldItem));
            string defaultSql = GetDefault(fieldItem);
            if (!string.IsNullOrEmpty(defaultSql))
            {
                fieldSqlBuilder.Append(defaultSql);
            }
            if (!fieldItem.Field.AllowDBNull)
            {
                fieldSqlBuilder.Append("not null");
                fieldSqlBuilder.Append(" ");

            }
            return fieldSqlBuilder.ToString();
        }
        //必须是主键才生成 是否为空sql
        public static string FieldSqlBuilderForIsNull(ReconstructFieldItem fieldItem)
        {
            // Same as FieldSqlBuilder, except NOT NULL needs both AllowDBNull false and IsKey
            // true. A non-key field that disallows nulls is therefore added as nullable.
            StringBuilder fieldSqlBuilder = new StringBuilder();
            fieldSqlBuilder.Append(AddType(fieldItem.Field.DbDataType, fieldItem));

            string defaultSql = GetDefault(fieldItem);
            if (!string.IsNullOrEmpty(defaultSql))
            {
                fieldSqlBuilder.Append(defaultSql);
            }
            if (!fieldItem.Field.AllowDBNull && fieldItem.Field.IsKey)
            {
                fieldSqlBuilder.Append("not null");
                fieldSqlBuilder.Append(" ");
            }

            return fieldSqlBuilder.ToString();
        }
        /// <summary>
        /// 添加类型
        /// </summary>
        /// <param name="type"></param>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string AddType(DataType type, ReconstructFieldItem fieldItem)
        {

            // Maps the field's DataType to an Oracle type with a space on each side. A DataType
            // with no case here yields just two spaces.
            StringBuilder typeString = new StringBuilder();
            typeString.Append(" ");
            switch (type)
            {
                case DataType.Bool:
                    typeString.Append("number(1)");
                    break;
                case DataType.Double:
                    // Double uses NumericPrecision, falling back to NumericDefaultPrecision when
                    // it is zero or less. Scale is passed only when positive. For example,
                    // precision 0 and scale 2 give the default precision with scale 2, and
                    // precision 10 with scale 0 gives number with 10 alone.
                    typeString.Append("number");
                    int precision = fieldItem.Field.NumericPrecision;
                    int scale = fieldItem.Field.NumericScale;
                    if (precision <= 0)
                    {
                        precision = OracleSqlBuilderConsts.NumericDefaultPrecision;
                    }
                    // If the default precision is also zero or less, the type stays a bare
                    // "number" with no parentheses.
                    if (precision <= 0)
                    {
                        break;
                    }
                    typeString.Append((scale > 0) ? Decorate.AddParenthesis(precision.ToString(), scale.ToString()) : Decorate.AddParenthesis(precision.ToString()));
                    break;
                case DataType.Int:
                    // Int becomes number with NumericPrecision, or IntDefaultLength when the
                    // precision is zero or less. Scale is never written.
                    typeString.Append("number");
                    typeString.Append((fieldItem.Field.NumericPrecision <= 0) ? Decorate.AddParenthesis(OracleSqlBuilderConsts.IntDefaultLength.ToString()) : Decorate.AddParenthesis(fieldItem.Field.NumericPrecision.ToString()));
                    break;
                case DataType.String:
                    typeString.Append("varchar2");
                    // String length comes from ColumnSize, not NumericPrecision. A size of zero or
                    // less uses VarcharDefaultLength.
                    typeString.Append((fieldItem.Field.ColumnSize <= 0) ? Decorate.AddParenthesis(OracleSqlBuilderConsts.VarcharDefaultLength.ToString()) : Decorate.AddParenthesis(fieldItem.Field.ColumnSize.ToString()));
                    break;
                case DataType.Blob:
                    typeString.Append("blob");
                    break;
                case DataType.Float:
                    // Float maps to binary_double, while Double maps to a decimal number with
                    // precision.
                    typeString.Append("binary_double");
                    break;
                case DataType.LongText:
                    typeString.Append("clob");
                    break;
                case DataType.DateTime:
                    // DateTime and Date both map to Oracle date, which also stores time of day.
                    typeString.Append("date");
                    break;
                case DataType.Date:
                    typeString.Append("date");
                    break;
                case DataType.Timestamp:
                    typeString.Append("timestamp");
                    // Timestamp takes its fractional-second digits from NumericPrecision only when
                    // the value is 0 to 9, Oracle's allowed range. Any other value, such as 12 or
                    // -1, falls back to TimeStampDefaultLength.
                    int numericScale = OracleSqlBuilderConsts.TimeStampDefaultLength;
                    if (fieldItem.Field.NumericPrecision >= 0 && fieldItem.Field.NumericPrecision <= 9)
                    {
                        numericScale = fieldItem.Field.NumericPrecision;
                    }
                    typeString.Append(Decorate.AddParenthesis(numericScale.ToString()));
                    break;
                case DataType.Guid:
                    typeString.Append("raw");
                    // Guid becomes raw with ColumnSize, or GuidLength when ColumnSize is zero or
                    // less.
                    typeString.Append((fieldItem.Field.ColumnSize <= 0) ? Decorate.AddParenthesis(OracleSqlBuilderConsts.GuidLength.ToString()) : Decorate.AddParenthesis(fieldItem.Field.ColumnSize.ToString()));
                    break;
            }
            typeString.Append(" ");
            return typeString.ToString();

        }
        /// <summary>
        /// 获取默认值
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public static string GetDefault(ReconstructFieldItem fieldItem)
        {
            // Returns an empty string when the field has no default value. Callers test with
            // IsNullOrEmpty and skip appending in that case.
            StringBuilder defaultString = new StringBuilder();
            if (!String.IsNullOrEmpty(fieldItem.Field.Defaultvalue))
            {
                bool addQuotesChar = false;
                // Quoting depends on the type. Every type listed here is quoted, including the
                // numeric ones and Bool, while DateTime, Date, Timestamp and any other type fall
                // through with addQuotesChar false.
                switch (fieldItem.Field.DbDataType)
                {
                    case DataType.String:
                        addQuotesChar = true;
                        break;
                    case DataType.Guid:
                        addQuotesChar = true;
                        break;
                    case DataType.Double:
                        addQuotesChar = true;
                        break;
                    case DataType.Int:
                        addQuotesChar = true;
                        break;
                    case DataType.Bool:
                        addQuotesChar = true;
                        break;
                    case DataType.LongText:
                        addQuotesChar = true;
                        break;
                    case DataType.Blob:
                        addQuotesChar = true;
                        break;
                    case DataType.Float:
                        addQuotesChar = true;
                        break;

                }
                defaultString.Append(" DEFAULT ");
                // For quoted types each single quote in the value is doubled before AddQuote, so a
                // default of O'Neil keeps its apostrophe. Unquoted types insert the raw text, so a
                // date default such as sysdate stays an expression.
                defaultString.Append(addQuotesChar ? Decorate.AddQuote(fieldItem.Field.Defaultvalue.Replace("'", "''")) : (fieldItem.Field.Defaultvalue));
                defaultString.Append(" ");
            }
            return defaultString.ToString();
        }
    }
}
