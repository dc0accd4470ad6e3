/*
 * Creates, drops and describes MySQL tables through the current context's IDao, implementing
 * ITableBase<FieldItem>. Each public overload fills in defaults and forwards to one private
 * *Common method, which resolves a missing owner through Commonage.GetCurrentDbOwner. Creating a
 * table runs one CREATE TABLE built from MysqlAlterTableSql's column fragments, then one ALTER per
 * field to attach its comment, so the table must exist before those ALTERs run. Reading queries
 * information_schema with named ?-parameters: GetTableFields yields FieldItems lazily and marks
 * primary-key columns from DboManager's list, while GetTable returns the first matching row. Both
 * RenameTable overloads throw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
namespace CaltaFen.Library.DAO.Table
{
    /// <summary>
    /// MYSQL类型表操作
    /// </summary>
    public class MysqlTableBase : ITableBase<FieldItem>
    {
        #region sql模板        end
        /// <summary>
        /// 根据表名查询表字段的SQL
        /// </summary>
        private const string GetAllTabColumnsSql = @"select table_schema ,table_name ,COLUMN_NAME ,
            TRIM(TRAILING ')' FROM substr(COLUMN_TYPE ,LOCATE('(',COLUMN_TYPE) +1 ))  data_length , data_type, NUMERIC_PRECISION , NUMERIC_SCALE ,x.IS_NULLABLE ,x.COLUMN_DEFAULT ,x.COLUMN_COMMENT,datetime_precision
                from information_schema.columns  x
                where x.TABLE_SCHEMA = ?owner
                and TABLE_NAME = ?table_name";
        /// <summary>
        /// 查询表描述
        /// </summary>
        private const string GetTableDescSql = @"select TABLE_SCHEMA, table_name ,TABLE_COMMENT
                from information_schema.TABLES";
        #endregion
        #region Public Methods
        /// <summary>
        /// 创建表方法
        /// </summary>
        /// <param name="tableDescribe"></param>
        public void CreateTable(TableDescribe tableDescribe)
        {
            // Only a MysqlTableDescribe carries TableSpace; any other TableDescribe creates the
            // table with no tablespace clause. IsCreatePrimaryKey and PrimaryKeyName apply in both
            // cases.
            var tableDescribeFor = tableDescribe as MysqlTableDescribe;
            string tableSpace = null;
            if (tableDescribeFor != null)
            {
                tableSpace = tableDescribeFor.TableSpace;
            }
            CreateTableCommon(tableDescribe.Name, tableDescribe.IsCreatePrimaryKey, tableDescribe.PrimaryKeyName, tableDescribe.Owner,
                tableSpace, tableDescribe.FielItemList);
        }
        /// <summary>
        /// 创建表方法
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fielItemList"></param>
        public void CreateTable(string tableName, Dictionary<string, FieldItem> fielItemList)
        {
            // The string overloads pass isCreatePrimaryKey false and no key name, so no PRIMARY
            // KEY constraint is built, even for fields with IsKey set. Only the TableDescribe
            // overload can create one.
            CreateTableCommon(tableName, false, null, null, null, fielItemList);
        }

        /// <summary>
        /// 创建表方法
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="owner"></param>
        /// <param name="fielItemList"></param>
        public void CreateTable(string tableName, string owner, Dictionary<string, FieldItem> fielItemList)
        {
            CreateTableCommon(tableName, false, null, owner, null, fielItemList);
        }

        /// <summary>
        /// 创建表方法
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="owner"></param>
        /// <param name="tableSpace"></param>
        /// <param name="fielItemList"></param>
        public void CreateTable(string tableName, string owner, string tableSpace, Dictionary<string, FieldItem> fielItemList)
        {
            CreateTableCommon(tableName, false, null, owner, tableSpace, fielItemList);
        }

        /// <summary>
        /// 修改表方法
        /// </summary>
        /// <param name="srcTableDescribe"></param>
        /// <param name="tagTableDescribe"></param>
        public void RenameTable(TableDescribe srcTableDescribe, TableDescribe tagTableDescribe)
        {
            // Both RenameTable overloads throw NotSupportedException for every input.
            throw new NotSupportedException();
        }
        /// <summary>
        /// 修改表方法
        /// </summary>
        /// <param name="srcTableName"></param>
        /// <param name="tagTableName"></param>
        /// <param name="owner"></param>
        public void RenameTable(string srcTableName, string tagTableName, string owner)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 删除表方法
        /// </summary>
        /// <param name="tableDescribe"></param>
        public void DropTable(TableDescribe tableDescribe)
        {
            DropTableCommon(tableDescribe.Name, tableDescribe.Owner);
        }

        /// <summary>
        /// 删除表方法
        /// </summary>
        /// <param name="tableName"></param>
        public void DropTable(string tableName)
        {
            // A null owner makes DropTableCommon use the connection's current owner.
            DropTableCommon(tableName, null);
        }

        /// <summary>
        /// 删除表方法
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="owner"></param>
        public void DropTable(string tableName, string owner)
        {
            DropTableCommon(tableName, owner);
        }

        /// <summary>
        /// 获取表字段方法
        /// </summary>
        /// <param name="tableDescribe">表对象需要有name、owner的信息</param>
        /// <returns></returns>
        public IEnumerable<KeyValuePair<string, FieldItem>> GetTableFields(TableDescribe tableDescribe)
        {
            // tableDescribe must supply Name. Owner may be null, and then the current owner is
            // used.
            return GetTableFieldsCommon(tableDescribe.Name, tableDescribe.Owner);
        }

        /// <summary>
        /// 获取表字段方法
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <returns></returns>
        public IEnumerable<KeyValuePair<string, FieldItem>> GetTableFields(string tableName)
        {
            return GetTableFieldsCommon(tableName, null);
        }

        /// <summary>
        /// 获取表字段方法
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public IEnumerable<KeyValuePair<string, FieldItem>> GetTableFields(string tableName, string owner)
        {
            return GetTableFieldsCommon(tableName, owner);
        }

        /// <summary>
        /// 获取表方法
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public TableDescribe GetTable(string tableName, string owner)
        {
            return GetTableCommon(tableName, owner);
        }

        /// <summary>
        /// 获取表方法
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public TableDescribe GetTable(string tableName)
        {
            return GetTableCommon(tableName, null);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// 创建一般情况下的数据表
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="isCreatePrimaryKey"></param>
        /// <param name="pkName"></param>
        /// <param name="owner"></param>
        /// <param name="tableSpace"></param>
        /// <param name="fielItemList"></param>
        private void CreateTableCommon(string tableName
            , bool isCreatePrimaryKey, string pkName
            , string owner, string tableSpace
            , Dictionary<string, FieldItem> fielItemList)
        {
            // The CREATE and every comment ALTER run on this same dao, taken from the current
            // context.
            var dao = AppUtils.CurrentContext.Dao;
            var ownerIs = owner;
            if (string.IsNullOrEmpty(ownerIs))
            {
                // An empty owner is replaced by the current one, so the CREATE and the ALTERs name
                // the same owner-qualified table.
                ownerIs = Commonage.GetCurrentDbOwner(dao);
            }

            var sql = BulderCreateTableSql(tableName, isCreatePrimaryKey, pkName, ownerIs, tableSpace, fielItemList);
            if (string.IsNullOrEmpty(sql))
                return;
            // The table is created before the loop because each comment ALTER changes a column of
            // it.
            dao.ForDdlOps().DoCreate(sql);

            ReconstructFieldItem reconstruct;
            string sqlComment;
            // Runs one ALTER per field, in the dictionary's enumeration order.
            // AddCommentSqlBuilder always returns a CHANGE COLUMN clause, so each field gets one,
            // even one whose ColumnName is empty.
            foreach (var item in fielItemList)
            {
                reconstruct = new ReconstructFieldItem();
                // Owner and TableName are set on the Clone result, not on item.Value, before the
                // comment clause is built from it.
                reconstruct.Field = (FieldItem)item.Value.Clone();
                reconstruct.Field.Owner = ownerIs;
                reconstruct.Field.TableName = tableName;
                // The table name is qualified with the owner, as in the CREATE, so these ALTERs reach
                // the table just made even when its owner is not the connection's current schema.
                sqlComment = OracleAlterTableSql.AlterTableSqlPrefix(dao, ownerIs, tableName) + MysqlAlterTableSql.AddCommentSqlBuilder(dao, reconstruct);
                if (!string.IsNullOrEmpty(sqlComment))
                {
                    dao.ForDdlOps().DoAlter(sqlComment);
                }
            }
        }

     

        /// <summary>
        /// 创建表的语句
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="isCreatePrimaryKey"></param>
        /// <param name="pkName"></param>
        /// <param name="owner"></param>
        /// <param name="tableSpace"></param>
        /// <param name="fielItemList"></param>
        /// <returns></returns>
        private string BulderCreateTableSql(string tableName
            , bool isCreatePrimaryKey, string pkName
            , string owner, string tableSpace
            , Dictionary<string, FieldItem> fielItemList
            )
        {
            // Owner "s", table "t", isCreatePrimaryKey true, key field ID with AllowDBNull false
            // and field NAME give "CREATE TABLE s.t (ID<type> not null ,NAME<type> ,constraint
            // PK_t PRIMARY KEY (ID)) ", where <type> is AddType's text.
            var outSb = new StringBuilder("CREATE TABLE ");
            if (!string.IsNullOrEmpty(owner))
            {
                // The owner is trimmed here, but tableName is used as given.
                outSb.Append(owner.Trim()).Append(".");
            }

            outSb.Append(tableName);
            outSb.Append(" (");//与表名未加空格符

            var temSb = new StringBuilder();
            //拼接字段语句
            foreach (var item in fielItemList)
            {
                // The column name is followed by no space; AddType's text starts with one, which
                // separates them.
                outSb.Append(item.Value.ColumnDbName);
                var reconstructField = new ReconstructFieldItem();
                reconstructField.Field = item.Value;
                reconstructField.ReconstructMode = ReconstructMode.NewField;
                outSb.Append(MysqlAlterTableSql.FieldSqlBuilderForIsNull(reconstructField));
                outSb.Append(",");
                // Key columns are collected in field order, so several IsKey fields make a
                // composite key, e.g. (A,B).
                if (isCreatePrimaryKey && item.Value.IsKey)
                {//符合真实生成主键的条件
                    temSb.Append(item.Value.ColumnDbName).Append(",");
                }
            }

            //主键
            if (isCreatePrimaryKey && temSb.Length > 0)
            {
                // Reached only when isCreatePrimaryKey is set and at least one key column was
                // collected. The last field's trailing comma then separates it from this
                // constraint clause.
                var pkStr = pkName;
                //是否传递了PKname
                if (string.IsNullOrEmpty(pkStr))
                {
                    //拼接Mysql最大能识别的30位字符串 PK_+tableName
                    pkStr = "PK_" + tableName;
                }
                // Names over 30 characters are cut to their first 30. With no pkName and a
                // 40-character table name, "PK_" plus the name is 43 characters, of which 30 are
                // kept.
                if (pkStr.Length > 30)
                {
                    pkStr = pkStr.Substring(0, 30);
                }
                var pkSb = new StringBuilder();
                pkSb.Append("constraint")
                     .Append(" ")
                     .Append(pkStr)
                     .Append(" ")
                     .Append("PRIMARY KEY")
                     .Append(" ")
                     .Append("(")
                     .Append(temSb.Remove(temSb.Length - 1, 1).ToString())//去掉末端的“逗号”，
                     .Append(")");
                outSb.Append(pkSb);
            }
            else if (outSb.Length > 0)
            {
                // Reached when no constraint is written. It removes the last field's trailing
                // comma so the column list ends right before ")".
                outSb.Remove(outSb.Length - 1, 1);
            }

            outSb.Append(") ");
            // The tablespace is appended after the closing parenthesis as "tablespace name". It is
            // set only when a caller supplies one.
            if (!string.IsNullOrEmpty(tableSpace))
            {
                outSb.Append("tablespace");
                outSb.Append(" ");
                outSb.Append(tableSpace);
            }
            return outSb.ToString();
        }

        /// <summary>
        /// 删除数据表
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="owner"></param>
        private void DropTableCommon(string tableName, string owner)
        {
            //生成SQL
            var sql = new StringBuilder("DROP TABLE ");
            // The statement is always owner-qualified: a null owner with current owner "s" and
            // table "t" gives "DROP TABLE s.t".
            var dao = AppUtils.CurrentContext.Dao;
            var ownerIs = owner;
            if (string.IsNullOrEmpty(ownerIs))
            {
                ownerIs = Commonage.GetCurrentDbOwner(dao);
            }
            sql.Append(ownerIs).Append(".");
            sql.Append(tableName);
            dao.ForDdlOps().DoDrop(sql.ToString());
        }

        /// <summary>
        /// 获取表字段公共方法
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        private IEnumerable<KeyValuePair<string, FieldItem>> GetTableFieldsCommon(string tableName, string owner)
        {
            //SQL赋值
            if (string.IsNullOrEmpty(tableName))
            {
                // Because this method uses yield return, this check and the query run only when
                // the caller starts enumerating, not when GetTableFields is called.
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }

            // The reader reads columns by index: 0 schema, 1 table, 2 column, 3 data_length, 4
            // DATA_TYPE, 5 NUMERIC_PRECISION, 6 NUMERIC_SCALE, 7 IS_NULLABLE, 8 COLUMN_DEFAULT, 9
            // COLUMN_COMMENT. datetime_precision is selected but never read. The parameter names
            // below match ?table_name and ?owner in the query text.
            var sql = new StringBuilder(GetAllTabColumnsSql);

            var dao = AppUtils.CurrentContext.Dao;

            var dbParameters = new IDaParameter[2];
            var dbParm1 = dao.CreateParameter();
            dbParm1.DbType = DbType.String;
            dbParm1.ParameterName = "table_name";//查询条件变量
            // The table name is matched as given, as CreateTable names the table; the owner is
            // upper-cased. A server with case-sensitive table names finds only the exact case.
            dbParm1.Value = tableName.Trim();//查询条件值
            dbParameters[0] = dbParm1;
            //*********获取owner********
            string dbowner = owner;
            if (string.IsNullOrEmpty(dbowner))
            {
                dbowner = Commonage.GetCurrentDbOwner(dao);
            }

            //*********排序字段*********
            sql.Append(" ").Append("order by").AppendFormat(" {0}", "column_name");//默认为基于列名的排序
            var dbParm2 = dao.CreateParameter();
            dbParm2.DbType = DbType.String;
            dbParm2.ParameterName = "owner";
            // If no owner can be found, the owner parameter is left with no value assigned.
            if (!string.IsNullOrEmpty(dbowner))
            {
                dbParm2.Value = dbowner.Trim().ToUpper();
            }
            dbParameters[1] = dbParm2;

            // Owner here is the owner argument as passed, possibly null, not the resolved dbowner.
            var tableDescribe = new MysqlTableDescribe();
            tableDescribe.Name = tableName;
            tableDescribe.Owner = owner;
            //获取数据表的主键，交给匹对来得到是否为主键数据
            var pklist = DboManager.GetPrimaryKey(tableDescribe);
            IDictionary<string, string> pkDic = new Dictionary<string, string>();
            if (pklist != null)
            {
                foreach (var item in pklist)
                {
                    // Keys are upper-cased column names, so the match below ignores case.
                    // Dictionary.Add throws if two entries have the same name after upper-casing.
                    pkDic.Add(item.Value.ColumnName.ToUpper(), item.Key);
                }
            }

            // The reader stays open across each yield until enumeration ends or the enumerator is
            // disposed; the using block then closes it.
            using (var dataReader = dao.ExecuteReader(sql.ToString(), dbParameters))
            {
                while (dataReader.Read())
                {
                   var fileItem = new FieldItem();
                    fileItem.Owner = dataReader.GetString(0);
                    fileItem.TableName = dataReader.GetString(1);
                    fileItem.ColumnDbName = dataReader.GetString(2);
                    // data_length is the text between the first "(" and the trailing ")" of
                    // COLUMN_TYPE. For example, "varchar(50)" gives "50"; "decimal(10,2)" gives
                    // "10,2" and a type without a length such as "date" gives its name: those
                    // have no size and give 0.
                    var size = dataReader.GetValue(3).ToString();
                    int columnSize;
                    fileItem.ColumnSize = int.TryParse(size, out columnSize) ? columnSize : 0;
                    fileItem.DbDataType = GetMysqlDataType(dataReader);

                    var nPrecision = dataReader.GetValue(5).ToString();//number 类型的长度
                    // A NULL precision arrives as DBNull, whose ToString is empty, giving 0.
                    // Non-numeric columns have NULL here.
                    fileItem.NumericPrecision = !string.IsNullOrEmpty(nPrecision) ? int.Parse(nPrecision) : 0;
                    var nScale = dataReader.GetValue(6).ToString();
                    fileItem.NumericScale = !string.IsNullOrEmpty(nScale) ? int.Parse(nScale) : 0;
                    //获取主键字段信息
                    if (pkDic.ContainsKey(fileItem.ColumnDbName.ToUpper()))
                    {
                        fileItem.IsKey = true;//主键
                    }
                    else
                    {
                        fileItem.IsKey = false;
                    }
                    // IS_NULLABLE holds "YES" or "NO"; only "YES" allows null.
                    fileItem.AllowDBNull = dataReader.GetString(7).ToUpper() == "YES" ? true : false;

                    // A NULL COLUMN_DEFAULT or comment becomes an empty string through DBNull's
                    // ToString, so having no default and having an empty default read the same.
                    fileItem.Defaultvalue = dataReader.GetValue(8).ToString();
                    fileItem.Comments = dataReader.GetValue(9).ToString();//字段注释
                    // The key is the column name exactly as the server stores it.
                    var tableFieldKvp = new KeyValuePair<string, FieldItem>(fileItem.ColumnDbName, fileItem);//树形结构，结果为KeyValue
                    yield return tableFieldKvp;//保证返回的无限型，所以使用（可执行）返回关键字
                }
            }
        }

        private DataType GetMysqlDataType(IDaReader dataReader)
        {
            // Column 4 is DATA_TYPE, the bare type name such as "varchar", without a length.
            var dateType = dataReader.GetString(4);
            if (string.IsNullOrEmpty(dateType))
            {
                return DataType.Unknown;
            }
            var dbType = dateType.ToLower();


            DataType dataType = DataType.Unknown;
            // Only the names listed below are mapped; for example bigint and text fall through to
            // Unknown. MySQL's DATA_TYPE is lower case, and ToLower makes matching
            // case-insensitive.
            switch (dbType)
            {
                case "varchar":
                case "char":
                    dataType = DataType.String;
                    break;
                case "int":
                    dataType = DataType.Int;
                    break;
                case "number":
                    dataType = DataType.Double;
                    break;
                case "date":
                    dataType = DataType.Date;
                    break;
                case "longblob":
                    dataType = DataType.Blob;
                    break;
                case "longtext":
                    dataType = DataType.LongText;
                    break;
                case "binary":
                    dataType = DataType.Guid;
                    break;
                case "double":
                    dataType = DataType.Float;
                    break;
                case "timestamp":
                    dataType = DataType.Timestamp;
                    break;
                // Checks NUMERIC_SCALE as text: "0" gives Int, so decimal(10) made for Int and
                // decimal(1) made for Bool both read back as Int. Any other scale, e.g. "2", gives
                // Double, and so does a NULL scale, which reads as an empty string.
                case "decimal":
                    // Int is made as decimal(p), Double as decimal(p,s)
                    dataType = dataReader.GetValue(6).ToString() == "0" ? DataType.Int : DataType.Double;
                    break;
                case "datetime":
                    dataType = DataType.DateTime;
                    break;



            }
            // Unmapped type names return DataType.Unknown.
            return dataType;
        }

        /// <summary>
        /// 获取表公共方法
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        private TableDescribe GetTableCommon(string tableName, string owner)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }
            var sql = new StringBuilder(GetTableDescSql);

            sql.Append(" where ");

            // AppendFormat with " {1} = {0}{1} " and ("?", "table_name") gives " table_name =
            // ?table_name ", a named parameter matching dbParm1. The table_schema clause below is
            // built the same way.
            sql.AppendFormat(" {1} = {0}{1} ", "?", "table_name");
            var dao = AppUtils.CurrentContext.Dao;
            var dbParameters = new IDaParameter[2];
            var dbParm1 = dao.CreateParameter();
            dbParm1.DbType = DbType.String;
            dbParm1.ParameterName = "table_name";//查询条件变量
            dbParm1.Value = tableName.Trim();//查询条件值
            dbParameters[0] = dbParm1;
            //*********获取owner********
            string dbowner = owner;
            if (string.IsNullOrEmpty(dbowner))
            {
                dbowner = Commonage.GetCurrentDbOwner(dao);
            }

            sql.Append(" AND ");
            sql.AppendFormat(" {1} = {0}{1} ", "?", "table_schema");
            var dbParm2 = dao.CreateParameter();
            dbParm2.DbType = DbType.String;
            dbParm2.ParameterName = "table_schema";
            if (!string.IsNullOrEmpty(dbowner))
            {
                // The schema is upper-cased, as in GetTableFieldsCommon, while the table name
                // keeps its case.
                dbParm2.Value = dbowner.Trim().ToUpper();
            }
            dbParameters[1] = dbParm2;


            // Only the first row is read and returned, and any further rows are ignored. With no
            // matching row, the method returns null.
            using (var dataReader = dao.ExecuteReader(sql.ToString(), dbParameters))
            {
                //MySql的table schema她是范围是一个实例
                while (dataReader.Read())
                {
                    var tableDescribe = new TableDescribe();
                    //TABLE_SCHEMA, table_name ,TABLE_COMMENT
                    tableDescribe.Owner = dataReader.GetString(0);
                    tableDescribe.Name = dataReader.GetString(1);
                    //表批注
                    tableDescribe.Commonts = dataReader.GetValue(2).ToString();
                    return tableDescribe;
                }
                //故指定次返回
                return null;
            }
        }
        #endregion
    }
}
