/*
 * Builds and runs Oracle DDL and dictionary queries for tables: create, rename, drop, read column
 * definitions and read a table's comment. Each public overload only fills defaults and hands off
 * to one private Common method, so the rules live in those. Every method takes its data access
 * object from AppUtils.CurrentContext at call time, so a context must be current. An empty owner
 * is replaced by Commonage.GetCurrentDbOwner. DDL statements are built as strings and sent through
 * ForDdlOps, while the two dictionary reads bind owner and table name as upper-cased parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// ORACLE类型表操作
    /// </summary>
    public class OracleTableBase : ITableBase<FieldItem>
    {
        #region sql模板
        /// <summary>
        /// 根据表名查询表字段的SQL
        /// </summary>
        private const string GetAllTabColumnsSql = @"select c.owner, c.table_name, c.column_name, c.data_length, c.data_type,
            c.data_precision, c.data_scale, c.nullable, c.data_default, m.comments
                from all_tab_columns c
                left join all_col_comments m on m.owner = c.owner and m.table_name = c.table_name and m.column_name = c.column_name
                where c.owner = :owner
                and c.table_name = :table_name";
        /// <summary>
        /// 查询表描述
        /// </summary>
        private const string GetTableDescSql = @"select owner, table_name, comments
                from all_tab_comments";
        #endregion

        #region Public Methods
        /// <summary>
        /// 创建表方法
        /// </summary>
        public void CreateTable(TableDescribe tableDescribe)
        {
            // Only OracleTableDescribe carries a tablespace and the temporary settings.
            var tableDescribeFor = tableDescribe as OracleTableDescribe;
            // These are the defaults when the describe is not an OracleTableDescribe: no
            // tablespace clause and a permanent table, so a plain TableDescribe creates an
            // ordinary table.
            string tableSpace = null;
            bool isTemporary = false;
            OracleTemporaryType temporaryType = OracleTemporaryType.Transaction;
            if (tableDescribeFor != null)
            {
                tableSpace = tableDescribeFor.TableSpace;
                isTemporary = tableDescribeFor.IsTemporary;
                temporaryType = tableDescribeFor.TemporaryType;
            }
            CreateTableCommon(tableDescribe.Name, tableDescribe.IsCreatePrimaryKey, tableDescribe.PrimaryKeyName, tableDescribe.Owner,
                tableSpace, isTemporary, temporaryType, tableDescribe.FielItemList);
        }

        /// <summary>
        /// The short overloads never create a primary key and never make a temporary table; a null
        /// owner means the current database owner.
        /// </summary>
        public void CreateTable(string tableName, Dictionary<string, FieldItem> fielItemList)
        {
            CreateTableCommon(tableName, false, null, null, null, false, OracleTemporaryType.Transaction, fielItemList);
        }

        public void CreateTable(string tableName, string owner, Dictionary<string, FieldItem> fielItemList)
        {
            CreateTableCommon(tableName, false, null, owner, null, false, OracleTemporaryType.Transaction, fielItemList);
        }

        /// <summary>
        /// A null or empty tableSpace leaves out the tablespace clause altogether.
        /// </summary>
        public void CreateTable(string tableName, string owner, string tableSpace, Dictionary<string, FieldItem> fielItemList)
        {
            CreateTableCommon(tableName, false, null, owner, tableSpace, false, OracleTemporaryType.Transaction, fielItemList);
        }

        /// <summary>
        /// 表重命名，源表的owner为准
        /// </summary>
        public void RenameTable(TableDescribe srcTableDescribe, TableDescribe tagTableDescribe)
        {
            // The target describe supplies only the new name; its Owner is not read.
            RenameTable(srcTableDescribe.Name, tagTableDescribe.Name, srcTableDescribe.Owner);
        }

        public void RenameTable(string srcTableName, string tagTableName, string owner)
        {
            // Both names are checked before any database access; only the owner may be empty, and
            // it is then resolved to the current owner.
            if (string.IsNullOrEmpty(srcTableName) || string.IsNullOrEmpty(tagTableName))
            {
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }
            var dao = AppUtils.CurrentContext.Dao;
            var ownerIs = string.IsNullOrEmpty(owner) ? Commonage.GetCurrentDbOwner(dao) : owner;
            // Oracle takes no owner before the new name; the table stays in its schema.
            dao.ForDdlOps().DoAlter("ALTER TABLE " + ownerIs + "." + srcTableName + " RENAME TO " + tagTableName);
        }

        public void DropTable(TableDescribe tableDescribe)
        {
            DropTableCommon(tableDescribe.Name, tableDescribe.Owner);
        }

        public void DropTable(string tableName)
        {
            DropTableCommon(tableName, null);
        }

        public void DropTable(string tableName, string owner)
        {
            DropTableCommon(tableName, owner);
        }

        public IEnumerable<KeyValuePair<string, FieldItem>> GetTableFields(TableDescribe tableDescribe)
        {
            return GetTableFieldsCommon(tableDescribe.Name, tableDescribe.Owner);
        }

        public IEnumerable<KeyValuePair<string, FieldItem>> GetTableFields(string tableName)
        {
            return GetTableFieldsCommon(tableName, null);
        }

        public IEnumerable<KeyValuePair<string, FieldItem>> GetTableFields(string tableName, string owner)
        {
            return GetTableFieldsCommon(tableName, owner);
        }

        public TableDescribe GetTable(string tableName, string owner)
        {
            return GetTableCommon(tableName, owner);
        }

        public TableDescribe GetTable(string tableName)
        {
            return GetTableCommon(tableName, null);
        }
        #endregion

        #region Private Methods

        private void CreateTableCommon(string tableName
            , bool isCreatePrimaryKey, string pkName
            , string owner, string tableSpace
            , bool isTemporary, OracleTemporaryType temporaryType
            , Dictionary<string, FieldItem> fielItemList)
        {
            var dao = AppUtils.CurrentContext.Dao;
            var ownerIs = owner;
            if (string.IsNullOrEmpty(ownerIs))
            {
                ownerIs = Commonage.GetCurrentDbOwner(dao);
            }

            // The owner is trimmed before it is joined to the table name; table and column names
            // go in as given.
            var sql = new StringBuilder(isTemporary ? "CREATE GLOBAL TEMPORARY TABLE " : "CREATE TABLE ");
            sql.Append(ownerIs.Trim()).Append(".").Append(tableName).Append(" (");
            var keys = new StringBuilder();
            foreach (var item in fielItemList)
            {
                // Wrapping the field as a NewField reconstruction lets OracleAlterTableSql produce
                // the column's type and null clause, which follows the column name directly.
                var reconstructField = new ReconstructFieldItem();
                reconstructField.Field = item.Value;
                reconstructField.ReconstructMode = ReconstructMode.NewField;
                sql.Append(item.Value.ColumnDbName);
                sql.Append(OracleAlterTableSql.FieldSqlBuilderForIsNull(reconstructField));
                sql.Append(",");
                // IsKey only matters when a primary key is wanted; otherwise key columns are not
                // collected.
                if (isCreatePrimaryKey && item.Value.IsKey)
                {
                    keys.Append(item.Value.ColumnDbName).Append(",");
                }
            }
            // Example: table T, columns ID (IsKey) and NAME, primary key wanted, no pkName gives
            // CREATE TABLE OWNER.T (ID…,NAME…,constraint PK_T PRIMARY KEY (ID)). The comma after
            // each column serves as separator before the constraint, and the trailing comma of the
            // key list is cut off.
            if (isCreatePrimaryKey && keys.Length > 0)
            {
                var pkStr = string.IsNullOrEmpty(pkName) ? "PK_" + tableName : pkName;
                // Oracle names are at most 30 characters.
                if (pkStr.Length > 30)
                {
                    // For example, PK_ plus a 28-character table name is 31 characters and loses
                    // its last character.
                    pkStr = pkStr.Substring(0, 30);
                }
                sql.Append("constraint ").Append(pkStr).Append(" PRIMARY KEY (")
                    .Append(keys.Remove(keys.Length - 1, 1).ToString()).Append(")");
            }
            else
            {
                // With no constraint to follow, the comma after the last column is removed
                // instead.
                sql.Remove(sql.Length - 1, 1);
            }
            sql.Append(") ");
            if (isTemporary)
            {
                // Session keeps rows until the session ends; Transaction, and any other value,
                // clears them at commit.
                sql.Append(temporaryType == OracleTemporaryType.Session ? "ON COMMIT PRESERVE ROWS " : "ON COMMIT DELETE ROWS ");
            }
            if (!string.IsNullOrEmpty(tableSpace))
            {
                sql.Append("tablespace ").Append(tableSpace);
            }
            dao.ForDdlOps().DoCreate(sql.ToString());

            // Column comments follow the table, one statement each.
            foreach (var item in fielItemList)
            {
                var reconstruct = new ReconstructFieldItem();
                // Owner and TableName are set on the clone rather than on the caller's item, so
                // the comment statement names the resolved owner and the new table.
                reconstruct.Field = (FieldItem)item.Value.Clone();
                reconstruct.Field.Owner = ownerIs;
                reconstruct.Field.TableName = tableName;
                var sqlComment = OracleAlterTableSql.AddCommentSqlBuilder(reconstruct);
                // An empty statement means the column has nothing to comment, and nothing is sent
                // for it.
                if (!string.IsNullOrEmpty(sqlComment))
                {
                    dao.ForDdlOps().DoComment(sqlComment);
                }
            }
        }

        private void DropTableCommon(string tableName, string owner)
        {
            var dao = AppUtils.CurrentContext.Dao;
            // An empty owner drops the table from the current database owner's schema.
            var ownerIs = string.IsNullOrEmpty(owner) ? Commonage.GetCurrentDbOwner(dao) : owner;
            dao.ForDdlOps().DoDrop("DROP TABLE " + ownerIs + "." + tableName);
        }

        private IEnumerable<KeyValuePair<string, FieldItem>> GetTableFieldsCommon(string tableName, string owner)
        {
            // Because this method yields, this check and the query run only when the caller starts
            // enumerating the result, not when the method is called.
            if (string.IsNullOrEmpty(tableName))
            {
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }
            var dao = AppUtils.CurrentContext.Dao;
            string dbowner = string.IsNullOrEmpty(owner) ? Commonage.GetCurrentDbOwner(dao) : owner;
            // Upper case matches how Oracle stores unquoted names in the data dictionary.
            var dbParameters = new IDaParameter[]
            {
                dao.CreateParameter("owner", DbType.String, dbowner.Trim().ToUpper()),
                dao.CreateParameter("table_name", DbType.String, tableName.Trim().ToUpper())
            };

            var tableDescribe = new OracleTableDescribe();
            tableDescribe.Name = tableName;
            tableDescribe.Owner = owner;
            var pklist = DboManager.GetPrimaryKey(tableDescribe);
            // Maps each primary key column name, upper-cased, to the key GetPrimaryKey returned it
            // under; below only ContainsKey is used, so IsKey is true for every column of the key.
            IDictionary<string, string> pkDic = new Dictionary<string, string>();
            if (pklist != null)
            {
                foreach (var item in pklist)
                {
                    pkDic.Add(item.Value.ColumnName.ToUpper(), item.Key);
                }
            }

            // Ordering by column_id returns columns in their table definition order; the reader is
            // disposed when enumeration finishes or the enumerator is disposed early.
            using (var dataReader = dao.ExecuteReader(GetAllTabColumnsSql + " order by c.column_id", dbParameters))
            {
                while (dataReader.Read())
                {
                    var fileItem = new FieldItem();
                    fileItem.Owner = dataReader.GetString(0);
                    fileItem.TableName = dataReader.GetString(1);
                    fileItem.ColumnDbName = dataReader.GetString(2);
                    // A DBNull value turns into an empty string through ToString, which leaves 0
                    // for size, precision and scale; a NUMBER column with no declared precision
                    // gets NumericPrecision 0.
                    var size = dataReader.GetValue(3).ToString();
                    fileItem.ColumnSize = !string.IsNullOrEmpty(size) ? int.Parse(size) : 0;
                    fileItem.DbDataType = GetOracleDataType(dataReader.GetValue(4).ToString());
                    var nPrecision = dataReader.GetValue(5).ToString();
                    fileItem.NumericPrecision = !string.IsNullOrEmpty(nPrecision) ? int.Parse(nPrecision) : 0;
                    var nScale = dataReader.GetValue(6).ToString();
                    fileItem.NumericScale = !string.IsNullOrEmpty(nScale) ? int.Parse(nScale) : 0;
                    fileItem.IsKey = pkDic.ContainsKey(fileItem.ColumnDbName.ToUpper());
                    // NULLABLE holds Y or N.
                    fileItem.AllowDBNull = dataReader.GetValue(7).ToString().ToUpper() == "Y";
                    // The same applies here: no default gives an empty string, and no comment
                    // gives an empty Comments.
                    fileItem.Defaultvalue = dataReader.GetValue(8).ToString().Trim();
                    fileItem.Comments = dataReader.GetValue(9).ToString();
                    yield return new KeyValuePair<string, FieldItem>(fileItem.ColumnDbName, fileItem);
                }
            }
        }

        /// <summary>
        /// The reverse of OracleAlterTableSql.AddType for the type names it writes.
        /// </summary>
        private DataType GetOracleDataType(string dataType)
        {
            if (string.IsNullOrEmpty(dataType))
            {
                return DataType.Unknown;
            }
            // Lower-casing makes the match case-insensitive, since Oracle reports type names such
            // as VARCHAR2 in upper case.
            var dbType = dataType.ToLower();
            // The prefix test also catches variants such as TIMESTAMP(6) and TIMESTAMP(6) WITH
            // TIME ZONE.
            if (dbType.StartsWith("timestamp"))
            {
                return DataType.Timestamp;
            }
            switch (dbType)
            {
                case "varchar2":
                    return DataType.String;
                case "number":
                    // Every NUMBER maps to Double, whatever its precision and scale.
                    return DataType.Double;
                case "date":
                    return DataType.Date;
                case "blob":
                    return DataType.Blob;
                case "clob":
                    return DataType.LongText;
                case "raw":
                    return DataType.Guid;
                case "binary_double":
                    return DataType.Float;
                default:
                    // Any other type name, CHAR or NVARCHAR2 for example, gives Unknown.
                    return DataType.Unknown;
            }
        }

        private TableDescribe GetTableCommon(string tableName, string owner)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }
            var dao = AppUtils.CurrentContext.Dao;
            string dbowner = string.IsNullOrEmpty(owner) ? Commonage.GetCurrentDbOwner(dao) : owner;
            // The where clause is appended to the shared select, and both values are upper-cased
            // as in the column query.
            var sql = new StringBuilder(GetTableDescSql);
            sql.Append(" where table_name = :table_name and owner = :owner");
            var dbParameters = new IDaParameter[]
            {
                dao.CreateParameter("table_name", DbType.String, tableName.Trim().ToUpper()),
                dao.CreateParameter("owner", DbType.String, dbowner.Trim().ToUpper())
            };
            using (var dataReader = dao.ExecuteReader(sql.ToString(), dbParameters))
            {
                // Only the first row is read; a table that does not exist or that the user cannot
                // see gives null.
                if (dataReader.Read())
                {
                    var tableDescribe = new OracleTableDescribe();
                    tableDescribe.Owner = dataReader.GetString(0);
                    tableDescribe.Name = dataReader.GetString(1);
                    // A table without a comment gets an empty string here.
                    tableDescribe.Commonts = dataReader.GetValue(2).ToString();
                    return tableDescribe;
                }
                return null;
            }
        }
        #endregion
    }
}
