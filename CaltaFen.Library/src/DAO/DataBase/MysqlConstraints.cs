/*
 * Creates and drops MySQL primary keys, unique indexes and plain indexes by building DDL text and
 * running it through the current context's DAO, and reads index metadata from
 * information_schema.STATISTICS. The public overloads only shape their input. The add methods turn
 * field lists into ConstraintItem dictionaries for AddConstraintCommon, the drop methods route to
 * DropKeyConstraintCommon or DropIndexConstraintCommon, and every query goes through
 * GetConstraintItem. Where no owner is given, Commonage.GetCurrentDbOwner supplies the schema.
 * Primary keys are looked up and reported under the index name PRIMARY.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CaltaFen.Nep;
using System.Data.Common;
using System.Data;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO.DataBase
{
    /// <summary>
    /// mysql约束库
    /// </summary>
    public class MysqlConstraints : IConstraints
    {
        #region 外部接口

        /// <summary>
        /// 添加一个主健约束
        /// </summary>
        /// <param name="constraintName"></param>
        /// <param name="tableDescribe"></param>
        /// <param name="fieldItems"></param>
        /// <returns></returns>
        public bool AddConstraint(string constraintName, TableDescribe tableDescribe, Dictionary<string, FieldItem> fieldItems)
        {
            // Only a MysqlTableDescribe is accepted. Any other TableDescribe subtype, or null,
            // returns false before any work is done.
            Library.DAO.Table.MysqlTableDescribe mysqlTableDescribe = tableDescribe as Table.MysqlTableDescribe;
            if (mysqlTableDescribe == null)
            {
                return false;
            }
            if (fieldItems == null || fieldItems.Count<1)
            {
                return false;
            }
            // Items are keyed by ColumnDbName, so two key fields with the same column name make
            // Dictionary.Add throw an ArgumentException.
            Dictionary<string, ConstraintItem> itemCollection = new Dictionary<string, ConstraintItem>();

            int primaryKeyOrder = 0;
            ConstraintItem constraintItem = null;
            //循环得到所有字段
            foreach (KeyValuePair<string, FieldItem> item in fieldItems)
            {
                // Only fields flagged IsKey become primary key items, numbered 0, 1, 2 in the
                // dictionary's enumeration order. If none are flagged, the collection stays empty
                // and AddConstraintCommon returns false.
                if (item.Value.IsKey)
                {
                    // These items carry no TableName or Owner; the table and owner are taken from
                    // tableDescribe when the statement is built.
                    constraintItem = new ConstraintItem();
                    constraintItem.ColumnName = item.Value.ColumnDbName;
                    constraintItem.ConstraintName = constraintName;
                    constraintItem.ConstraintType = ConstraintType.PrimaryKey;
                    constraintItem.OrdinalPosition = primaryKeyOrder.ToString();

                    itemCollection.Add(item.Value.ColumnDbName, constraintItem);
                    primaryKeyOrder++;
                }
            }
            // Goes through the two-argument overload, which passes a null tablespace on to
            // AddConstraintCommon.
            return AddConstraint(tableDescribe, itemCollection);
        }


        /// <summary>
        /// 增加一个约束项
        /// </summary>
        /// <param name="constraintName"> constraint名字 </param>
        /// <param name="constraintType">约束类型</param>
        /// <param name="tableDescribe">目标表名</param>
        /// <param name="fields">要约束的列名数组(如col1,col2)</param>
        public bool AddConstraint(string constraintName, ConstraintType constraintType, TableDescribe tableDescribe, string fields)
         {
             // Same as the five-argument overload with no destination tablespace.
             return AddConstraint(constraintName, constraintType, tableDescribe, null, fields);
         }



        /// <summary>
        /// 增加一个约束项
        /// </summary>
        /// <param name="tableDescribe">目标表名</param>
        /// <param name="constrainItem">约束信息</param>
        public bool AddConstraint(TableDescribe tableDescribe, Dictionary<string, ConstraintItem> constrainItem)
         {
             return AddConstraint(tableDescribe, null, constrainItem);
         }

        /// <summary>
        /// 增加一个约束项
        /// </summary>
        /// <param name="constraintName"> constraint名字 </param>
        /// <param name="constraintType">约束类型</param>
        /// <param name="tableDescribe">目标表名</param>
        /// <param name="fields">要约束的列名数组(如col1,col2)</param>
        /// <param name="desTableSpace">目的表空间</param>
        /// <returns>成功返回true ，失败返回false</returns>
        public bool AddConstraint(string constraintName, ConstraintType constraintType, TableDescribe tableDescribe, string desTableSpace, string fields)
        {
            // Each guard returns false without touching the database: an empty name, an empty
            // field list or an UnKnow type.
            if (string.IsNullOrEmpty(constraintName))
            {
                return false;
            }
            if (string.IsNullOrEmpty(fields))
            {
                return false;
            }
            if (constraintType == ConstraintType.UnKnow)
            {
                return false;
            }
            // Splits on commas without trimming, so "col1, col2" yields the column " col2" with
            // its leading space. An empty piece, as in "col1,,col2", becomes an item whose empty
            // column name is later skipped.
            string[] fieldNames = fields.Split(',');
            Dictionary<string, ConstraintItem> itemCollection = new Dictionary<string, ConstraintItem>();
            int i = 0;
            ConstraintItem item = null;
            foreach (string fieldName in fieldNames)
            {
                item = new ConstraintItem();
                item.ColumnName = fieldName;
                item.TableName = tableDescribe.Name;
                item.Owner = tableDescribe.Owner;
                item.ConstraintName = constraintName;
                item.ConstraintType = constraintType;
                // Position is the zero-based index in the list, stored as text; for example,
                // "col1,col2" gives "0" and "1".
                item.OrdinalPosition = i.ToString();

                // Keys are constraint name plus column name, so naming the same column twice
                // throws an ArgumentException from Dictionary.Add.
                itemCollection.Add(constraintName + fieldName, item);
                i++;
            }

            return AddConstraintCommon(tableDescribe, desTableSpace, itemCollection);

        }

        /// <summary>
        /// 增加一个约束项
        /// </summary>
        /// <param name="desTableSpace">目的表空间</param>
        /// <param name="constrainItem">约束信息</param>
        public bool AddConstraint(TableDescribe tableDescribe, string desTableSpace, Dictionary<string, ConstraintItem> constrainItem)
        {
            return AddConstraintCommon(tableDescribe, desTableSpace, constrainItem);
        }

        /// <summary>
        /// 删除特定约束
        /// </summary>
        /// <param name="constraintName"> constraint名字 </param>
        /// <param name="owner">所有者</param>
        /// <returns>成功返回true ，失败返回false</returns>
        public bool DropIndexConstraint(string constraintName, string owner)
        {
           // No table name is passed, so DropIndexConstraintCommon looks the table up from the
           // index name and owner.
           return DropIndexConstraintCommon(constraintName, owner, null);
        }

        /// <summary>
        /// 删除主键约束
        /// </summary>
        /// <param name="constraintName"></param>
        /// <param name="tableDescribe"></param>
        /// <returns></returns>
        public bool DropKeyConstraint(string constraintName, TableDescribe tableDescribe)
        {
            return DropKeyConstraintCommon(constraintName, tableDescribe);
        }

        /// <summary>
        /// 删除特定约束
        /// </summary>
        /// <param name="constraintName">constraint名字</param>
        /// <param name="constraintType">约束类型</param>
        /// <param name="tableDescribe">表名(包含所有者)</param>
        /// <returns>成功返回true ，失败返回false</returns>
        public bool DropConstraint(string constraintName, ConstraintType constraintType, TableDescribe tableDescribe)
        {
            // Unique and Index are both removed with DROP INDEX on the described table, and
            // PrimaryKey uses ALTER TABLE ... DROP PRIMARY KEY. Any other type returns false
            // without running SQL.
            switch (constraintType)
            {
                case ConstraintType.PrimaryKey:
                    return DropKeyConstraintCommon(constraintName, tableDescribe);
                case ConstraintType.Unique:
                    return DropIndexConstraintCommon(constraintName, tableDescribe.Owner, tableDescribe.Name);
                case ConstraintType.Index:
                    return DropIndexConstraintCommon(constraintName, tableDescribe.Owner, tableDescribe.Name);
                default:
                    return false;
            }
        }

        /// <summary>
        /// 查询指定约束的设置
        /// </summary>
        /// <param name="constraintName">constraint名字</param>
        /// <param name="constraintType">约束类型</param>
        /// <param name="tableDescribe">表名(包含所有者)</param>
        /// <returns>约束项列表</returns>
        public IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraint(string constraintName, ConstraintType constraintType, TableDescribe tableDescribe)
        {
            return GetConstraintItem(constraintName, constraintType, tableDescribe.Name, tableDescribe.Owner);
        }

        /// <summary>
        /// 查询指定约束的设置,根据约束名字查询
        /// </summary>
        /// <param name="constraintName">constraint名字</param>
        /// <param name="tableDescribe">表名(包含所有者)</param>
        /// <returns>约束项列表</returns>
        public IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraint(string constraintName, TableDescribe tableDescribe)
        {
            // UnKnow is only stamped on the returned items; it does not filter the query.
            return GetConstraintItem(constraintName, ConstraintType.UnKnow, tableDescribe.Name, tableDescribe.Owner);
        }

        /// <summary>
        /// 查询指定约束的设置, 根据约束名字查询
        /// </summary>
        /// <param name="constraintName">constraint名字</param>
        /// <param name="tableName">表名</param>
        /// <returns>约束项列表</returns>
        public IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraint(string constraintName, string tableName)
        {
            return GetConstraintItem(constraintName, ConstraintType.UnKnow, tableName, null);
        }

        /// <summary>
        /// 查询指定约束的设置, 根据约束名字查询
        /// </summary>
        /// <param name="constraintName">constraint名字</param>
        /// <param name="tableName">表名</param>
        /// <param name="owner">所有者</param>
        /// <returns>约束项列表</returns>
        public IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraint(string constraintName, string tableName, string owner)
        {
            return GetConstraintItem(constraintName, ConstraintType.UnKnow, tableName, owner);
        }

        /// <summary>
        /// 获取表中的所有索引
        /// </summary>
        /// <param name="tableDescribe">表名(包含所有者)</param>
        /// <returns>约束项列表</returns>
        public IEnumerable<KeyValuePair<string, ConstraintItem>> GetAllConstraints(TableDescribe tableDescribe)
        {
            // A null name leaves out the index_name filter, so every index row of the table is
            // returned, one pair per indexed column.
            return GetConstraintItem(null, ConstraintType.UnKnow, tableDescribe.Name, tableDescribe.Owner);
        }

        /// <summary>
        /// 获取表中的所有索引
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>约束项列表</returns>
        public IEnumerable<KeyValuePair<string, ConstraintItem>> GetAllConstraints(string tableName)
        {
            return GetConstraintItem(null, ConstraintType.UnKnow, tableName, null);
        }

        /// <summary>
        /// 获取表中的所有索引
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="owner">所有者</param>
        /// <returns>约束项列表</returns>
        public IEnumerable<KeyValuePair<string, ConstraintItem>> GetAllConstraints(string tableName, string owner)
        {
            return GetConstraintItem(null, ConstraintType.UnKnow, tableName, owner);
        }

        /// <summary>
        /// 查询主健索引
        /// </summary>
        /// <param name="tableDescribe">表名(包含所有者)</param>
        /// <returns>约束项列表</returns>
        public IEnumerable<KeyValuePair<string, ConstraintItem>> GetPrimaryKey(TableDescribe tableDescribe)
        {
            // MySQL names a table's primary key index PRIMARY, so this is an index-name lookup
            // whose rows are tagged PrimaryKey.
            return GetConstraintItem("PRIMARY", ConstraintType.PrimaryKey, tableDescribe.Name, tableDescribe.Owner);
        }

        /// <summary>
        /// 查询主健索引
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>约束项列表</returns>
        public IEnumerable<KeyValuePair<string, ConstraintItem>> GetPrimaryKey(string tableName)
        {
            return GetConstraintItem("PRIMARY", ConstraintType.PrimaryKey, tableName, null);
        }

        /// <summary>
        /// 查询主健索引
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="owner">所有者</param>
        /// <returns>约束项列表</returns>
        public IEnumerable<KeyValuePair<string, ConstraintItem>> GetPrimaryKey(string tableName, string owner)
        {
            return GetConstraintItem("PRIMARY", ConstraintType.PrimaryKey, tableName, owner);
        }

        /// <summary>
        /// 是否存在主健
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public bool IsPrimaryKey(FieldItem fieldItem)
        {
            // A field without a table name is reported as not a key without querying. Otherwise
            // its ColumnDbName is matched case-insensitively against the PRIMARY rows.
            if (string.IsNullOrEmpty(fieldItem.TableName))
            {
                return false;
            }
            return GetPrimaryKey(fieldItem.TableName, fieldItem.Owner).Any(item => string.Equals(fieldItem.ColumnDbName, item.Value.ColumnName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// 是否存在主健
        /// </summary>
        /// <param name="tableDescribe">表名(包含所有者)</param>
        /// <param name="fieldName">数据表字段名称</param>
        /// <returns></returns>
        public bool IsPrimaryKey(TableDescribe tableDescribe, string fieldName)
        {
            // fieldName must not be null, since Equals is called on it for each row. A table with
            // no PRIMARY rows gives false.
            return GetPrimaryKey(tableDescribe.Name, tableDescribe.Owner).Any(item => fieldName.Equals(item.Value.ColumnName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// 是否存在主健
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="owner">所有者</param>
        /// <param name="fieldName">数据表字段名称</param>
        /// <returns></returns>
        public bool IsPrimaryKey(string tableName,string owner, string fieldName)
        {
            return GetPrimaryKey(tableName,owner).Any(item => fieldName.Equals(item.Value.ColumnName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// 获取主键名称
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public string GetPrimaryKeyName(string tableName, string owner)
        {
            // Both arguments are ignored; the result is fixed because MySQL gives every primary
            // key index this name.
            return "PRIMARY";
        }

        #endregion

        #region 支持类

        /// <summary>
        /// GetConstraintItem reads these five columns by position 0 to 4, so their order here must
        /// match the reader calls. WHERE and ORDER BY clauses are appended to this text.
        /// </summary>
        const string GetConstraintItemSql = @"select table_schema , table_name,index_name,column_name,seq_in_index from information_schema.STATISTICS";

        /// <summary>
        /// 增加一个约束项
        /// </summary>
        /// <param name="td">目标表名</param>
        /// <param name="desTableSpace">目的表空间</param>
        /// <param name="constrainItem">约束信息</param>
        /// <returns>成功返回true ，失败返回false</returns>
        private static bool AddConstraintCommon(TableDescribe td, string desTableSpace, Dictionary<string, ConstraintItem> constrainItem)
        {
            // Walks the items in OrdinalPosition order to join their column names. All items must
            // share one ConstraintType, and the first non-empty ConstraintName is used.
            ConstraintType constraintType = ConstraintType.UnKnow;
            System.Text.StringBuilder columnBuilder = new System.Text.StringBuilder();
            string constraintName = null;

            // OrdinalPosition is a string, so the sort is textual: "10" comes before "2" when a
            // constraint has ten or more columns.
            foreach (KeyValuePair<string, ConstraintItem> p in constrainItem.OrderBy(item => item.Value.OrdinalPosition))
            {
                // A type that differs from the first one seen returns false before any SQL is run.
                if ((constraintType != ConstraintType.UnKnow) && (constraintType != p.Value.ConstraintType))
                {
                    return false;
                }
                else
                {
                    if (constraintType == ConstraintType.UnKnow)
                    {
                        constraintType = p.Value.ConstraintType;
                    }
                }
                if (string.IsNullOrEmpty(constraintName))
                {
                    constraintName = p.Value.ConstraintName;
                }
                // Items with an empty ColumnName add nothing. For example, columns a and b build
                // "a,b," and the trailing comma is removed below.
                if (!string.IsNullOrEmpty(p.Value.ColumnName))
                {
                    columnBuilder.Append(p.Value.ColumnName);
                    columnBuilder.Append(",");
                }
            }
            // A type still UnKnow here means the dictionary was empty or every item was UnKnow.
            if (constraintType == ConstraintType.UnKnow)
            {
                return false;
            }
            if (string.IsNullOrEmpty(constraintName))
            {
                return false;
            }
            if (columnBuilder.Length > 0)
            {
                columnBuilder.Remove(columnBuilder.Length - 1, 1);
            }
            IDao dao = AppUtils.CurrentContext.Dao;

            string owner = td.Owner;

            // An empty owner is filled from the current database owner and written back into td,
            // so the caller's TableDescribe is changed.
            if (string.IsNullOrEmpty(owner))
            {
                owner = Commonage.GetCurrentDbOwner(dao);
                td.Owner = owner;
            }

            String ddlsql = BuildCreateConstraintSql(td, constraintName, constraintType, columnBuilder.ToString(), desTableSpace);
            // A primary key is added with an ALTER TABLE statement and index kinds with CREATE.
            // The first value stands for all items, because the loop above required every item to
            // share one type.
            if (constrainItem.Count > 0)
            {
                if (constrainItem.Values.First().ConstraintType == ConstraintType.PrimaryKey)
                {
                    dao.ForDdlOps().DoAlter(ddlsql);
                }
                else
                {
                    dao.ForDdlOps().DoCreate(ddlsql);
                }
            }
            // True means the DDL call returned. This method does not return false once the
            // statement has been built.
            return true;
        }

        /// <summary>
        /// 构造创建约束sql
        /// </summary>
        /// <param name="td"></param>
        /// <param name="constrainName"></param>
        /// <param name="ct"></param>
        /// <param name="fields"></param>
        /// <param name="tableSpace"></param>
        /// <returns></returns>
        private static string BuildCreateConstraintSql(TableDescribe td, String constrainName, ConstraintType ct, String fields, String tableSpace)
        {
            // Returns null if the owner, table name, constraint name, type or column list is
            // missing.
            if (string.IsNullOrEmpty(td.Owner))
            {
                return null;
            }
            if (string.IsNullOrEmpty(td.Name))
            {
                return null;
            }
            if (string.IsNullOrEmpty(constrainName))
            {
                return null;
            }
            if (ct == ConstraintType.UnKnow)
            {
                return null;
            }
            if (string.IsNullOrEmpty(fields))
            {
                return null;
            }

            StringBuilder resultBuilder = new StringBuilder();
            // For owner S, table T, name N and columns a,b this builds "ALTER TABLE S.T  ADD
            // constraint N PRIMARY KEY", "create  unique index N on S.T" or "create INDEX N on
            // S.T", each followed by Decorate.AddParenthesis of the columns. A type not listed
            // here yields an empty string.
            switch (ct)
            {
                case ConstraintType.PrimaryKey:
                    // The primary key statement qualifies the table name with the owner, like the
                    // index forms.
                    resultBuilder.Append("ALTER TABLE ");
                    resultBuilder.Append(td.Owner).Append(".");
                    resultBuilder.Append(td.Name).Append(" ");
                    resultBuilder.Append(" ADD ").Append(" ");
                    resultBuilder.Append("constraint").Append(" ");
                    resultBuilder.Append(constrainName).Append(" ");
                    resultBuilder.Append("PRIMARY KEY");
                    resultBuilder.Append(Decorate.AddParenthesis(fields));
                    break;
                case ConstraintType.Unique:
                    resultBuilder.Append("create").Append(" ");
                    resultBuilder.Append(" unique index ");
                    resultBuilder.Append(constrainName).Append(" ");
                    resultBuilder.Append("on").Append(" ");
                    resultBuilder.Append(td.Owner).Append(".");
                    resultBuilder.Append(td.Name).Append(Decorate.AddParenthesis(fields));
                    break;
                case ConstraintType.Index:
                    resultBuilder.Append("create").Append(" ");
                    resultBuilder.Append("INDEX").Append(" ");
                    resultBuilder.Append(constrainName).Append(" ");
                    resultBuilder.Append("on").Append(" ");
                    resultBuilder.Append(td.Owner).Append(".");
                    resultBuilder.Append(td.Name).Append(Decorate.AddParenthesis(fields));
                    break;
            }
            return resultBuilder.ToString();
        }

        /// <summary>
        /// 删除索引型约束
        /// </summary>
        /// <param name="constraintName"> constraint名字 </param>
        /// <param name="owner">所有者</param>
        /// <param name="tableName">表名，为空时按索引名查出</param>
        /// <returns>成功返回true ，失败返回false</returns>
        private static bool DropIndexConstraintCommon(string constraintName, string owner, string tableName)
        {
            // Only an empty name returns false; the statement built is DROP INDEX name ON
            // owner.table.
            if (string.IsNullOrEmpty(constraintName))
            {
                return false;
            }
            IDao dao = AppUtils.CurrentContext.Dao;
            System.Text.StringBuilder ddlsql = new System.Text.StringBuilder();

            ddlsql.Append("DROP").Append(" ");
            ddlsql.Append("INDEX").Append(" ");

            // Owner
            string tOwner = owner;

            // An empty owner falls back to the current database owner. Unlike AddConstraintCommon,
            // nothing is written back.
            if (string.IsNullOrEmpty(owner))
            {
                tOwner = Commonage.GetCurrentDbOwner(dao);
            }
            // With no table name, the table is looked up in information_schema.statistics by
            // schema and index name, using ?name parameters.
            if (string.IsNullOrEmpty(tableName))
            {
                tableName = Convert.ToString(dao.ExecuteScalar("select table_name from information_schema.statistics where table_schema = ?table_schema and index_name = ?index_name",
                    new IDaParameter[] { dao.CreateParameter("table_schema", DbType.String, tOwner), dao.CreateParameter("index_name", DbType.String, constraintName) }));
            }
            // MySQL drops an index of a table: DROP INDEX name ON owner.table
            ddlsql.Append(constraintName).Append(" ");
            ddlsql.Append("ON").Append(" ");
            ddlsql.Append(tOwner).Append(".");
            ddlsql.Append(tableName);
            // Returns true once DoDrop returns.
            dao.ForDdlOps().DoDrop(ddlsql.ToString());
            return true;
        }

        /// <summary>
        /// 删除主键约束
        /// </summary>
        /// <param name="constraintName">constraint名字</param>
        /// <param name="tableDescribe">表名(包含所有者)</param>
        /// <returns>成功返回true ，失败返回false</returns>
        private static bool DropKeyConstraintCommon(string constraintName, TableDescribe tableDescribe)
        {
            // constraintName is only checked for being non-empty. The statement drops the table's
            // single primary key without naming it, for example "ALTER TABLE  S.T DROP PRIMARY
            // KEY".
            if (string.IsNullOrEmpty(constraintName))
            {
                return false;
            }

            if (string.IsNullOrEmpty(tableDescribe.Name))
            {
                return false;
            }

            IDao dao = AppUtils.CurrentContext.Dao;
            StringBuilder ddlsql = new StringBuilder();
            ddlsql.Append("ALTER TABLE ").Append(" ");

            // Owner
            string owner = tableDescribe.Owner;

            // An empty owner is replaced by the current database owner for this statement only;
            // tableDescribe is left unchanged.
            if (string.IsNullOrEmpty(tableDescribe.Owner))
            {
                owner = Commonage.GetCurrentDbOwner(dao);
            }

            ddlsql.Append(owner).Append(".");
            ddlsql.Append(tableDescribe.Name).Append(" ");
            ddlsql.Append("DROP").Append(" ");
            ddlsql.Append("PRIMARY KEY");

            dao.ForDdlOps().DoAlter(ddlsql.ToString());

            return true;
        }

        /// <summary>
        /// 查询指定约束的设置
        /// </summary>
        /// <param name="constraintName">constraint名字</param>
        /// <param name="constraintType">约束类型</param>
        /// <param name="tableName">表名</param>
        /// <param name="owner">所有者</param>
        /// <returns>约束项列表</returns>
        private static IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraintItem(string constraintName, ConstraintType constraintType, string tableName, string owner)
        {
            // A missing table name throws a DatabaseException rather than returning an empty list.
            if (string.IsNullOrEmpty(tableName))
            {
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }

            StringBuilder queryBuilder = new StringBuilder(GetConstraintItemSql);

            queryBuilder.Append(" WHERE ");

            IDao dao = AppUtils.CurrentContext.Dao;

            IDaParameter constraintNameParameter = null;

            string tempConstraintName;

            if (!string.IsNullOrEmpty(constraintName))
            {
                // The format puts the ? prefix before the column name, giving " index_name =
                // ?index_name ". The same pattern is used for table_name and table_schema below.
                queryBuilder.AppendFormat(" {1} = {0}{1} ", "?", "index_name");

                // The name is trimmed and upper-cased, and any name starting with PK_ is replaced
                // by PRIMARY. For example, " pk_orders " becomes "PK_ORDERS" and then "PRIMARY".
                tempConstraintName = constraintName.Trim().ToUpper();
                if (tempConstraintName.IndexOf("PK_") == 0)
                {
                    tempConstraintName = "PRIMARY";
                }

                constraintNameParameter = dao.CreateParameter("index_name", DbType.String, tempConstraintName);
                queryBuilder.Append(" AND ");
            }

            //'与'表名和所有者进行查询
            queryBuilder.AppendFormat(" {1} = {0}{1} ", "?", "table_name");
            // The table name is trimmed and matched as given; the schema is also upper-cased, so
            // matching it depends on the server comparing schema names case-insensitively.
            IDaParameter tableNameParameter = dao.CreateParameter("table_name", DbType.String, tableName.Trim());

            string tempOwner = owner;
            // An empty owner is replaced by the current database owner for this query only.
            if (string.IsNullOrEmpty(owner))
            {
                tempOwner = Commonage.GetCurrentDbOwner(dao);
            }

            queryBuilder.Append(" AND ");
            queryBuilder.AppendFormat(" {1} = {0}{1} ", "?", "table_schema");
            IDaParameter tableOwnerParameter = dao.CreateParameter("table_schema", DbType.String, tempOwner.Trim().ToUpper());

            IDaParameter[] parameters = null;
            // The parameter array follows the order in which the placeholders were appended: name
            // first when present, then table, then schema.
            if (constraintNameParameter != null)
            {
              parameters = new IDaParameter[] {constraintNameParameter, tableNameParameter, tableOwnerParameter };
            }
            else
            {
                parameters = new IDaParameter[] { tableNameParameter, tableOwnerParameter };
            }
            // Rows are ordered by index name and then column position, so each index's columns
            // come out grouped and in sequence.
            queryBuilder.Append(" order by ");
            queryBuilder.AppendFormat("{0},{1} ","index_name","seq_in_index");

            using (IDaReader reader = dao.ExecuteReader(queryBuilder.ToString(), parameters))
            {
                // The list is filled completely before the reader is disposed, so callers can
                // enumerate the result after the query has finished.
                List<KeyValuePair<string, ConstraintItem>> constrainItem = new List<KeyValuePair<string, ConstraintItem>>();
                while (reader.Read())
                {
                    ConstraintItem tempConstrainItem = new ConstraintItem();
                    tempConstrainItem.Owner = reader.GetString(0);
                    tempConstrainItem.TableName = reader.GetString(1);
                    tempConstrainItem.ConstraintName = reader.GetString(2);
                    tempConstrainItem.ColumnName = reader.GetString(3);
                    // seq_in_index is read with GetValue and turned into text, for example "1" for
                    // the first column of an index.
                    tempConstrainItem.OrdinalPosition = reader.GetValue(4).ToString();
                    // The type is the one the caller asked for, not read from the database, so
                    // general lookups tag every row UnKnow.
                    tempConstrainItem.ConstraintType = constraintType;

                    // Keys are index name plus column name, upper-cased; for example, index
                    // PRIMARY on column id gives "PRIMARYID".
                    KeyValuePair<string, ConstraintItem> item = new KeyValuePair<string, ConstraintItem>((tempConstrainItem.ConstraintName + tempConstrainItem.ColumnName).ToUpper(), tempConstrainItem);
                    constrainItem.Add(item);
                }
                return constrainItem;
            }

        }
        #endregion
    }
}
