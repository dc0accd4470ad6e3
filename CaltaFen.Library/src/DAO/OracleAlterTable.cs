/*
 * Brings an existing Oracle table's columns and primary key in line with a new table description,
 * and also runs single-column DDL such as adding, dropping, renaming and retyping a column. Each
 * single-column method joins a prefix from OracleAlterTableSql.AlterTableSqlPrefix for the current
 * Owner and TableName to a fragment from the same helper, then sends the text through the DAO's
 * DDL path. ReconstructTable prepares both descriptions and creates the table when the old one is
 * absent. Otherwise AnalyzeField and GetReconstructItem compare the columns and yield change
 * items, and each item goes straight to AlterTableField. AlterTableField maps each reconstruct
 * mode onto one of the column methods; type changes and shrinking go through ModifyColumn, which
 * copies data into a suffixed scratch column and swaps it in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CaltaFen.Nep.DA;
using CaltaFen.Nep;
using CaltaFen.Nep.Special;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// Holds the target table as Owner and TableName. Set them, through the constructor or the
    /// properties, before calling any column method, because each method builds its SQL prefix from
    /// them.
    /// </summary>
    public class OracleAlterTable : IAlterTable  
    {
        /// <summary>
        /// Appended to a column name to name the scratch column that ModifyColumn fills and later
        /// renames back; for column NAME it gives NAME_temp.
        /// </summary>
        private const string TempFieldSuffix = "_temp";
        private string _tableName;
        private string _owner;
        /// <summary>
        /// Taken from the current application context when the instance is created. Every statement
        /// the column methods issue goes through this DAO, not through the dao argument of
        /// ReconstructTable.
        /// </summary>
        private IDao _dao = AppUtils.CurrentContext.Dao;

        public OracleAlterTable()
        { }

        public OracleAlterTable(string tableName, string owner)
        {
            _owner = owner;
            _tableName = tableName;
        }

        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        public string Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        #region 字段操作
        /// <summary>
        ///  重命名字段
        /// </summary>
        /// <param name="srcColumnDbName">字段名</param>
        /// <param name="tabColumnDbName">dest字段名</param>
        /// <param name="srcFieldItem">实体</param>
        public void RenameColumn(string srcColumnDbName, string tabColumnDbName, FieldItem srcFieldItem)
        {
            // The pattern repeated by the column methods: the table prefix plus one fragment
            // become a single statement, run as one DoAlter call.
            StringBuilder sql = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sql.Append(OracleAlterTableSql.RenameColumnSql(srcColumnDbName, tabColumnDbName)); 
            _dao.ForDdlOps().DoAlter(sql.ToString());
        }

        /// <summary>
        /// 将字段设为不可用
        /// </summary>
        /// <param name="columnDbName">字段名</param>
        public void UnusedColumn(string columnDbName)
        {
            StringBuilder sql = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sql.Append(OracleAlterTableSql.UnusedColumnSql(columnDbName));
            _dao.ForDdlOps().DoAlter(sql.ToString());
        }

        /// <summary>
        /// Sends all listed columns in one statement; like the other string overload, it stamps no
        /// Owner or TableName on anything.
        /// </summary>
        public void UnusedColumn(List<string> columnDbName)
        {
            StringBuilder sql = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sql.Append(OracleAlterTableSql.UnusedColumnSql(columnDbName));
            _dao.ForDdlOps().DoAlter(sql.ToString());
        }

        public void UnusedColumn(FieldItem fieldItem)
        {
            // Writes this instance's owner and table onto the caller's FieldItem before building
            // the fragment, so the object keeps these values after the call.
            fieldItem.Owner = Owner;
            fieldItem.TableName = TableName;
            StringBuilder sql = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sql.Append(OracleAlterTableSql.UnusedColumnSql(fieldItem));
            _dao.ForDdlOps().DoAlter(sql.ToString());
        }

        public void UnusedColumn(List<FieldItem> fieldItem)
        {
            // Unlike the single-item overload, the items are passed to the builder without Owner
            // or TableName being stamped on them.
            StringBuilder sql = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sql.Append(OracleAlterTableSql.UnusedColumnSql(fieldItem));
            _dao.ForDdlOps().DoAlter(sql.ToString());
        }

        /// <summary>
        /// Takes no column; the statement applies to the table named by Owner and TableName as a
        /// whole.
        /// </summary>
        public void DropUnusedColumns()
        {
            StringBuilder sql = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sql.Append(OracleAlterTableSql.DropUnusedColumnsSql());
            _dao.ForDdlOps().DoAlter(sql.ToString());
        }

        /// <summary>
        /// 删除字段
        /// </summary>
        /// <param name="columnDbName">字段名</param>
        public void DropColumn(string columnDbName)
        {
            StringBuilder sql = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sql.Append(OracleAlterTableSql.DropColumnSql(columnDbName));
            _dao.ForDdlOps().DoAlter(sql.ToString());
        }

        public void DropColumn(List<string> columnDbName)
        {
            StringBuilder sql = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sql.Append(OracleAlterTableSql.DropColumnSql(columnDbName));
            _dao.ForDdlOps().DoAlter(sql.ToString());
        }

        public void DropColumn(List<FieldItem> fieldItem)
        {
            StringBuilder sql = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sql.Append(OracleAlterTableSql.DropColumnSql(fieldItem));
            _dao.ForDdlOps().DoAlter(sql.ToString());
        }

        public void DropColumn(FieldItem fieldItem)
        {
            fieldItem.Owner = Owner;
            fieldItem.TableName = TableName;
            StringBuilder sql = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sql.Append(OracleAlterTableSql.DropColumnSql(fieldItem));
            _dao.ForDdlOps().DoAlter(sql.ToString());
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        /// <param name="fieldItem">ReconstructFieldItem实体</param>
        public void SetDefaultValue(ReconstructFieldItem fieldItem)
        {
            // AlterTableField passes srcFieldItem here, so Field is the new definition, which
            // carries the new default.
            fieldItem.Field.Owner = Owner;
            fieldItem.Field.TableName = TableName;
            StringBuilder sql = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sql.Append(OracleAlterTableSql.SetDefaultValueSqlBuilder(fieldItem));
            _dao.ForDdlOps().DoAlter(sql.ToString());
        }

        /// <summary>
        /// 修改字段是否为空
        /// </summary>
        /// <param name="fieldItem">实体</param>
        public void SetNullable(ReconstructFieldItem fieldItem)
        {
            // Called for both NullToNot and NotNullToYes. This method does not branch on the
            // direction; it runs whatever the builder produces for fieldItem.
            fieldItem.Field.Owner = Owner;
            fieldItem.Field.TableName = TableName;
            StringBuilder sql = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sql.Append(OracleAlterTableSql.SetNullableSqlBuilder(fieldItem));
            _dao.ForDdlOps().DoAlter(sql.ToString());
        }

        /// <summary>
        /// 更改字段类型
        /// </summary>
        /// <param name="fieldItem">实体</param>
        public void ModifyColumn(ReconstructFieldItem fieldItem)
        {
            // In-place change, used by AlterTableField only for LengthenNumric and
            // LengthenVarchar, where the column only grows. Narrowing and type changes use the
            // copy-based overload below.
            fieldItem.Field.Owner = Owner;
            fieldItem.Field.TableName = TableName;
            StringBuilder sql = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sql.Append(OracleAlterTableSql.ModifyColumnSqlBuilder(fieldItem));
            _dao.ForDdlOps().DoAlter(sql.ToString());
        }

        /// <summary>
        /// Changes a column by copying: it adds a scratch column, fills it from the original with a
        /// conversion expression, removes the original according to deleteFieldRule, and renames
        /// the scratch column to the original name. For modes without a conversion (numeric shrink,
        /// float or guid to varchar, varchar to guid), error is set and the update, removal and
        /// rename are not run; the caller decides whether to throw.
        /// </summary>
        public void ModifyColumn(ReconstructFieldItem item, DeleteFieldRule deleteFieldRule, out string error)
        {
            error = null;

            item.Field.Owner = Owner;
            item.Field.TableName = TableName;

            ReconstructFieldItem tempReItem = new ReconstructFieldItem();
            // The scratch item is built from a clone of the field with the suffix added to the
            // clone's column name. item.Field keeps the original name, which the drop and rename
            // below rely on.
            tempReItem.Field = (FieldItem)item.Field.Clone();
            tempReItem.ReconstructMode = item.ReconstructMode;
            tempReItem.Field.ColumnDbName = item.Field.ColumnDbName + TempFieldSuffix;
            tempReItem.Field.Owner = Owner;
            tempReItem.Field.TableName = TableName;

            // Adding only when missing lets a repeated call reuse a scratch column left by an
            // earlier run. Primary-key columns are added through AddColumn; all other columns go
            // through AddColumnIsNull.
            if (!DboManager.FieldExists(tempReItem.Field))
            {
                if (DboManager.IsPrimaryKey(item.Field))
                {
                    AddColumn(tempReItem);
                }
                else
                {
                    AddColumnIsNull(tempReItem);
                }
            }

            StringBuilder sql = new StringBuilder(OracleAlterTableSql.UpdateTableSqlPrefix(_dao, Owner, TableName));

            // Uses the same suffix as the clone, so the assignment targets the scratch column just
            // added.
            string dbName = item.Field.ColumnDbName + TempFieldSuffix;
            StringBuilder value = new StringBuilder();
            switch (item.ReconstructMode)
            {
                // Example: NAME shortened to size 20 gives substr(NAME,1,20), which keeps the
                // first 20 characters. ColumnSize is the new size, because AlterTableField passes
                // the new definition as item.Field.
                case ReconstructMode.ShortenVarchar:
                    value.Append("substr").Append("(").Append(item.Field.ColumnDbName).Append(",").Append("1")
                        .Append(",").Append(item.Field.ColumnSize)
                        .Append(")");
                    break;
                // Modes like this one append no expression and set error instead, which keeps the
                // update below from running.
                case ReconstructMode.NumricChangeNotLengthen:
                    error = ExceptionDescribe.FieldShortenNumricError;
                    break;
                case ReconstructMode.NumricToVarchar:
                    value.Append("to_char").Append("(").Append(item.Field.ColumnDbName).Append(")");
                    break;
                // Turns dates into text with a fixed year-month-day pattern, so any time-of-day
                // part is not carried into the new column.
                case ReconstructMode.DateToVarchar:
                    value.Append("to_char").Append("(").Append(item.Field.ColumnDbName).Append(",")
                        .Append("'").Append("yyyy-mm-dd").Append("'").Append(")");
                    break;
                case ReconstructMode.FloatToVarchar:
                    error = ExceptionDescribe.FieldFloatToVarcharError;
                    break;
                case ReconstructMode.GuidToVarchar:
                    error = ExceptionDescribe.FieldGuidToVarcharError;
                    break;
                case ReconstructMode.VarcharToGuid:
                    error = ExceptionDescribe.FieldVarcharToGuidError;
                    break;
                // 增加【数字】转【浮点数】
                case ReconstructMode.NumricToFloat:
                    value.Append("to_binary_float").Append("(").Append(item.Field.ColumnDbName).Append(")");
                    break;
                // 增加【浮点数】转【数字】
                case ReconstructMode.FloatToNumric:
                    value.Append("to_number").Append("(").Append(item.Field.ColumnDbName).Append(")");
                    break;
            }
            // Trace for NAME with ShortenVarchar: this appends NAME_temp=substr(NAME,1,20), and
            // the next line cuts the trailing comma, leaving one assignment. No condition is
            // appended, so every row is updated.
            sql.AppendFormat("{0}={1},", dbName, value);
            sql.Remove(sql.Length - 1, 1);
            if (string.IsNullOrEmpty(error))
            {
                // 必须分多个事务进行
                if (item.ReconstructMode == ReconstructMode.ShortenVarchar)
                {
                    // Only the ShortenVarchar update runs as a plain statement through the
                    // context's step-by-step worker; every other mode goes through DoAlter like
                    // the column methods.
                    IStepByStepWorker worker = AppUtils.CurrentContext.ForStepByStep();
                    worker.DoStep((c) => c.Dao.ExecuteNonQuery(sql.ToString()));
                }
                else
                {
                    _dao.ForDdlOps().DoAlter(sql.ToString());
                }
            }

            // If the original column no longer exists, both the removal and the rename are
            // skipped. A deleteFieldRule other than Drop or UnusedDrop removes nothing, but the
            // rename is still issued.
            if (string.IsNullOrEmpty(error) && DboManager.FieldExists(item.Field))
            {
                switch (deleteFieldRule)
                {
                    case DeleteFieldRule.Drop:
                        DropColumn(item.Field);
                        break;
                    case DeleteFieldRule.UnusedDrop:
                        UnusedColumn(item.Field);
                        break;
                }
                string newFieldName = item.Field.ColumnDbName + TempFieldSuffix;
                RenameColumn(newFieldName, item.Field.ColumnDbName, null);
            }
        }

        /// <summary>
        /// 增加新字段
        /// </summary>
        /// <param name="fieldItem">ReconstructFieldItem实体</param>
        public void AddColumn(ReconstructFieldItem fieldItem)
        {
            // In this class it is called only from ModifyColumn, for scratch copies of primary-key
            // columns; all other additions use AddColumnIsNull.
            StringBuilder sql = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sql.Append(OracleAlterTableSql.AddColumnSqlBuilder(fieldItem));
            _dao.ForDdlOps().DoAlter(sql.ToString());
        }

        /// <summary>
        /// 增加新字段
        /// </summary>
        /// <param name="fieldItem">ReconstructFieldItem实体</param>
        public void AddColumnIsNull(ReconstructFieldItem fieldItem)
        {
            StringBuilder sql = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sql.Append(OracleAlterTableSql.AddColumnSqlBuilderIsNull(fieldItem));
            _dao.ForDdlOps().DoAlter(sql.ToString());
        }

        public void AddComment(ReconstructFieldItem fieldItem)
        {
            // Uses no ALTER prefix: the builder's output is the whole statement, and it runs
            // through DoComment instead of DoAlter.
            StringBuilder sql = new StringBuilder();
            sql.Append(OracleAlterTableSql.AddCommentSqlBuilder(fieldItem));
            _dao.ForDdlOps().DoComment(sql.ToString());
        }
        #endregion

        /// <summary>
        ///  创建新表
        /// </summary>
        public void CreateNewTableFromOldTable(IDao dao, TableDescribe newTable, TableDescribe oldTable)
        {
            // Passes its arguments in swapped order: oldTable becomes ReconstructTable's newTable
            // parameter, and newTable becomes its oldTable parameter.
            ReconstructTable(dao, oldTable, newTable);
        }

        /// <summary>
        /// 根据描述表的信息的变化，改造表结构
        /// </summary>
        public void ReconstructTable(IDao dao, TableDescribe newTable, TableDescribe oldTable)
        {
            // One error variable is reused for every change item. Each change is executed as soon
            // as it is analysed, so a later error leaves the earlier changes already issued.
            string error=null;

            #region 初始化表描述
            // Either result is null when dao or the description is null, or when the description
            // is not an OracleTableDescribe; the method then returns without any change. The dao
            // argument is used only here, to fill a missing Owner.
            OracleTableDescribe newTableDesc = InitTableDescribe(dao, newTable);
            OracleTableDescribe oldTableDesc  = InitTableDescribe(dao, oldTable);
            if (newTableDesc == null || oldTableDesc == null)
            {
                return;
            }

            //判断字段信息是否正确
            if (newTableDesc.FielItemList == null || newTableDesc.FielItemList.Count() < 1)
            {
                // When the new description brings no fields, its columns are read from the
                // database, keyed as GetTableFields returns them.
                Dictionary<string, FieldItem> tempFields = new Dictionary<string, FieldItem>();
                foreach (var kv in DboManager.GetTableFields(newTableDesc))
                {
                    tempFields.Add(kv.Key, kv.Value);
                }
                newTableDesc.FielItemList = tempFields;
            }
            #region 设置字段的表名和Owner
            // Tags each new field with the new description's owner and name. The DboManager checks
            // used later receive only a FieldItem, so they get the table from these values.
            foreach (var f in newTableDesc.FielItemList.Values)
            {
                f.Owner = newTableDesc.Owner;
                f.TableName = newTableDesc.Name;
            }
            #endregion

            if (newTableDesc.FielItemList == null || newTableDesc.FielItemList.Count() < 1)
            {
                // After the database fallback, an empty list means the table has no column
                // definitions anywhere, so a DatabaseException naming the table is thrown.
                throw new DatabaseException(string.Format(ExceptionDescribe.TableDescNoDefine, newTableDesc.Name));
            }

            // oldTable and oldTableDesc are the same object once InitTableDescribe has succeeded,
            // so checking the argument's name is the same as checking the description's name.
            if (string.IsNullOrEmpty(newTableDesc.Name) || string.IsNullOrEmpty(oldTable.Name))
            {
                return;
            }
            #endregion

            //判断是已经存在目标表名表
            //如果新表名不存在，则建表
            if (!(DboManager.TableExsist(oldTableDesc.Name, oldTableDesc.Owner)))
            {
                // When the table named by the old description does not exist in the database, it
                // is created under that name and owner with the new field list, and no column
                // comparison is done.
                oldTableDesc.FielItemList = newTableDesc.FielItemList;
                DboManager.CreateTable(oldTableDesc);
                return;
            }

            #region 分析比较新老字段
            Dictionary<string, FieldItem> oldFields;
            if (oldTableDesc.FielItemList == null || oldTableDesc.FielItemList.Count() < 1)
            {
                // As on the new side, missing old fields are read from the database, so in that
                // case the comparison runs against the live columns.
                oldFields = new Dictionary<string, FieldItem>();
                foreach (var kv in DboManager.GetTableFields(oldTableDesc))
                {
                    oldFields.Add(kv.Key, kv.Value);
                }
                oldTableDesc.FielItemList = oldFields;
            }

            // These are lazy projections over the dictionaries, and AnalyzeField enumerates them
            // several times.
            var newFields = newTableDesc.FielItemList.Select(item => item.Value);
            var oldFiledItems = oldTableDesc.FielItemList.Select(item => item.Value);


            List<ReconstructFieldItem> reItemList = new List<ReconstructFieldItem>();

            //分析传过来的字段改造列表,加入改造列表,需要反射出模式
            foreach (ReconstructFieldItem reItem in AnalyzeField(newFields, oldFiledItems))
            {
                // Uses the short overload, so removed columns are set unused instead of dropped.
                // The first error throws a DatabaseException and ends the loop.
                AlterTableField(reItem, null, out error);
                if (!string.IsNullOrEmpty(error))
                {
                    throw new DatabaseException(error);
                }
            }
            #endregion

            #region 用到ID 主键 需要改造，以目标的 primarykey为准
            //如果有主键，改造之
            IEnumerable<FieldItem> newKeys = newTableDesc.FielItemList.Where(item => item.Value.IsKey).Select(item => item.Value);
            IEnumerable<FieldItem> oldKeys = oldTableDesc.FielItemList.Where(item => item.Value.IsKey).Select(item => item.Value);
            // Key columns are compared by name only. When they differ, the existing constraint
            // name is reused, or else PK_ plus the table name (PK_ORDERS for ORDERS), and a
            // constraint is added over the new description's key columns.
            if (AnalyzePrimaryKey(newKeys, oldKeys))
            {
                var constraints = new OracleConstraints();
                string pkn = constraints.GetPrimaryKeyName(oldTable.Name, oldTable.Owner);
                if (string.IsNullOrEmpty(pkn))
                {
                    pkn = "PK_" + oldTable.Name;
                }
                var pkFields = GetPirmaryKey(newTableDesc);
                // If the new description has no key columns, pkFields is empty and no constraint
                // is added, even though the keys differ.
                if (pkFields != null && pkFields.Count > 0)
                {
                    constraints.AddConstraint(pkn, oldTable, pkFields);
                }
            }
            #endregion
        }

        public void AlterTableField(ReconstructFieldItem fiedItem, FieldItem renamefieldItem, out string error)
        {
            // Fills in ReconstructRule.InTableClearData and DeleteFieldRule.UnusedDrop;
            // ReconstructTable reaches the main overload only through this one.
            AlterTableField(fiedItem, renamefieldItem, ReconstructRule.InTableClearData, DeleteFieldRule.UnusedDrop, out error);
        }
        /// <summary>
        /// 设置表字段
        /// </summary>
        public void AlterTableField(ReconstructFieldItem fieldItem, FieldItem renamefieldItem, ReconstructRule reconstructRule, DeleteFieldRule deleteFieldRule, out string error)
        {
            // srcFieldItem carries the mode and the new definition (NewField). Calls that write a
            // definition get srcFieldItem, while the existence checks look at fieldItem.Field.
            error = null;
            ReconstructFieldItem srcFieldItem = new ReconstructFieldItem();
            srcFieldItem.ReconstructMode = fieldItem.ReconstructMode;
            srcFieldItem.Field = fieldItem.NewField;
            #region 改造表结构
            switch (fieldItem.ReconstructMode)
            {
                case ReconstructMode.DeleteField:
                    // A column already gone is skipped. UnusedDrop marks the column unused; any
                    // other rule drops it.
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        if (deleteFieldRule == DeleteFieldRule.UnusedDrop)
                        {
                            UnusedColumn(fieldItem.Field);
                        }
                        else
                        {
                            DropColumn(fieldItem.Field);
                        }
                    }
                    break;

                case ReconstructMode.RenameField:
                    // Needs the old column as renamefieldItem. The rename runs only when that
                    // column exists and the target name does not yet, so a repeated call does
                    // nothing. ReconstructTable passes null, so it never renames.
                    if (renamefieldItem != null)
                    {
                        if (DboManager.FieldExists(renamefieldItem) && !DboManager.FieldExists(fieldItem.Field))
                        {
                            RenameColumn(renamefieldItem.ColumnDbName, fieldItem.Field.ColumnDbName, null);
                        }
                    }
                    break;

                case ReconstructMode.NewField:
                    // Adds the new definition through AddColumnIsNull only when the name is not
                    // present yet. If NewField is null, error is set to DatabaseObjectIsNull
                    // instead.
                    if (!DboManager.FieldExists(fieldItem.Field))
                    {
                        if (srcFieldItem.Field != null)
                        {
                            AddColumnIsNull(srcFieldItem);
                        }
                        else
                        {
                            error = ExceptionDescribe.DatabaseObjectIsNull;
                        }
                        break;
                    }
                    break;

                case ReconstructMode.NullToNot:
                    // Acts only when the database reports the column as currently nullable. This
                    // case passes fieldItem itself to SetNullable, not srcFieldItem.
                    if (DboManager.FieldExists(fieldItem.Field) && DboManager.IsNullable(fieldItem.Field) == Nullable.Nullable)
                    {
                        SetNullable(fieldItem);
                        break;
                    }
                    break;

                case ReconstructMode.ShortenVarchar:
                    // This case and the type-change cases below use the copy-based ModifyColumn.
                    // Any error it sets for a refused conversion goes straight into this method's
                    // out parameter.
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        ModifyColumn(srcFieldItem, deleteFieldRule, out error);
                        break;
                    }
                    break;

                case ReconstructMode.NumricChangeNotLengthen:
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        ModifyColumn(srcFieldItem, deleteFieldRule, out error);
                        break;
                    }
                    break;

                case ReconstructMode.NumricToVarchar:
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        ModifyColumn(srcFieldItem, deleteFieldRule, out error);
                        break;
                    }
                    break;

                case ReconstructMode.DateToVarchar:
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        ModifyColumn(srcFieldItem, deleteFieldRule, out error);
                        break;
                    }
                    break;

                case ReconstructMode.FloatToVarchar:
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        ModifyColumn(srcFieldItem, deleteFieldRule, out error);
                        break;
                    }
                    break;

                case ReconstructMode.GuidToVarchar:
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        ModifyColumn(srcFieldItem, deleteFieldRule, out error);
                        break;
                    }
                    break;

                case ReconstructMode.VarcharToGuid:
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        ModifyColumn(srcFieldItem, deleteFieldRule, out error);
                        break;
                    }
                    break;

                // 增加【数字】转【浮点数】
                case ReconstructMode.NumricToFloat:
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        ModifyColumn(srcFieldItem, deleteFieldRule, out error);
                        break;
                    }
                    break;

                // 增加【浮点数】转【数字】
                case ReconstructMode.FloatToNumric:
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        ModifyColumn(srcFieldItem, deleteFieldRule, out error);
                        break;
                    }
                    break;

                case ReconstructMode.LengthenNumric:
                    // Lengthening keeps the type, so the column is altered in place, with no
                    // scratch column and no error path.
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        ModifyColumn(srcFieldItem);
                        break;
                    }
                    break;

                case ReconstructMode.LengthenVarchar:
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        ModifyColumn(srcFieldItem);
                        break;
                    }
                    break;

                case ReconstructMode.DefaultValueChanged:
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        SetDefaultValue(srcFieldItem);
                        break;
                    }
                    break;

                case ReconstructMode.NotNullToYes:
                    // Acts only when the database reports the column as currently NOT NULL.
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        fieldItem.ReconstructMode = ReconstructMode.NotNullToYes;
                        if (DboManager.IsNullable(fieldItem.Field) == Nullable.NotNull)
                        {
                            SetNullable(srcFieldItem);
                            break;
                        }
                    }
                    break;

                case ReconstructMode.CommentChange:
                    // A changed ColumnName is what GetReconstructItem reports as CommentChange,
                    // and AddComment writes it from the new definition.
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        AddComment(srcFieldItem);
                        break;
                    }
                    break;

                case ReconstructMode.NoChange:
                    break;

                default:
                    // Reached by the -1 mode that GetReconstructItem yields when no specific
                    // change fits, and by any mode not listed above. For -1 on an existing column,
                    // the column is removed according to deleteFieldRule. AddColumnIsNull then
                    // always runs, so a -1 column comes back without its old values; for example,
                    // Date to Int has no mapping in DataTypeChange and is rebuilt this way.
                    if (fieldItem.Field != null 
                        && srcFieldItem.Field != null 
                        && Convert.ToInt32(srcFieldItem.ReconstructMode) == -1 
                        && DboManager.FieldExists(fieldItem.Field))
                    {
                        if (deleteFieldRule == DeleteFieldRule.UnusedDrop)
                        {
                            UnusedColumn(fieldItem.Field);
                        }
                        else
                        {
                            DropColumn(fieldItem.Field);
                        }
                    }
                    AddColumnIsNull(srcFieldItem);
                    break;
            }
            #endregion
        }

        #region private methods
        /// <summary>
        /// A missing Owner is filled in place on the passed description with the connection's
        /// current owner, so the caller's object changes too.
        /// </summary>
        private OracleTableDescribe InitTableDescribe(IDao dao, TableDescribe tableDesc)
        {
            if (dao == null || tableDesc == null)
            {
                return null;
            }

            if (!(tableDesc is OracleTableDescribe))
            {
                return null;
            }

            OracleTableDescribe orTableDesc = tableDesc as OracleTableDescribe;

            if (string.IsNullOrEmpty(orTableDesc.Owner))
            {
                orTableDesc.Owner = Commonage.GetCurrentDbOwner(dao);
            }

            return orTableDesc;
        }

        /// <summary>
        /// Lazily yields change and add items in new-field order, then delete items in old-field
        /// order. Columns are matched by ColumnDbName with case ignored, and a null list on either
        /// side yields nothing.
        /// </summary>
        private IEnumerable<ReconstructFieldItem> AnalyzeField(IEnumerable<FieldItem> newFields, IEnumerable<FieldItem> oldFields)
        {
            if (oldFields == null || newFields == null)
                yield break;

            foreach (var item in newFields)
            {
                bool isExist = false;
                string owner = null;
                string tableName = null;
                int ownerIndex = 0;
                foreach (var field in oldFields)
                {
                    #region 获取表名和Owner
                    // Owner and table name come from the first old field scanned and are used to
                    // tag added columns. If oldFields is empty they stay null and overwrite the
                    // owner and table that ReconstructTable set on the new field.
                    if (ownerIndex < 1)
                    {
                        owner = field.Owner;
                        tableName = field.TableName;
                        ownerIndex++;
                    }
                    #endregion

                    // Upper-casing both names makes old ID and new id count as the same column.
                    if (!field.ColumnDbName.ToUpper().Equals(item.ColumnDbName.ToUpper()))
                        continue;

                    isExist = true;

                    // Fields that compare equal produce no item at all.
                    if (field.EqualsFeild(item))
                        break;

                    // hasNoChange turns true after the first yielded item, and from then on -1
                    // items are skipped. The drop-and-re-add fallback therefore runs only when -1
                    // is the first thing reported for a column. Example: varchar 50 to 100 yields
                    // LengthenVarchar, and the later -1 items are dropped.
                    bool hasNoChange = false;
                    foreach (var ritem in GetReconstructItem(item, field))
                    {
                        if (ritem.ReconstructMode == (ReconstructMode)(-1) && hasNoChange)
                        {
                            continue;
                        }
                        hasNoChange = true;

                        yield return ritem;
                    }

                    break;
                }
                #region 没有找到添加 ，找到修改
                if (isExist == false)
                {
                    ReconstructFieldItem rfi = new ReconstructFieldItem();
                    // Field and NewField are the same new-field object, so owner and table are
                    // written onto the caller's field.
                    rfi.Field = item;
                    rfi.Field.Owner = owner;
                    rfi.Field.TableName = tableName; 
                    rfi.NewField = item;
                    rfi.NewField.Owner = owner;
                    rfi.NewField.TableName = tableName;
                    rfi.ReconstructMode = ReconstructMode.NewField;
                    yield return rfi;
                }
                #endregion
            }

            #region 查找数据库中已经没有在新列表中的项，作为删除处理
            if (oldFields != null && newFields != null)
            {
                // Old columns with no case-insensitive name match in the new list become
                // DeleteField items with only Field set.
                foreach (var field in oldFields)
                {
                    bool isFound = false;
                    foreach (var item in newFields)
                    {
                        if (item.ColumnDbName.ToUpper().Equals(field.ColumnDbName.ToUpper()))
                        {
                            isFound = true;
                            break;
                        }
                    }

                    if (isFound)
                        continue;

                    ReconstructFieldItem rfi = new ReconstructFieldItem();
                    rfi.Field = field;
                    rfi.ReconstructMode = ReconstructMode.DeleteField;
                    yield return rfi;
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns true when the key column sets differ. Old {ID} and new {ID, CODE} differ in
        /// count, so the result is true. Old {ID} and new {id} match by name, so the result is
        /// false. A null old set returns false.
        /// </summary>
        private bool AnalyzePrimaryKey(IEnumerable<FieldItem> newFields, IEnumerable<FieldItem> oldFields)
        {
            if (newFields == null)
            {
                return false;
            }

            bool isFound = false;

            if (oldFields != null && newFields != null)
            {
                #region 判断复合主键数量
                if (oldFields.Count() != newFields.Count())
                {
                    return true;
                }
                #endregion

                foreach (var newItem in newFields)
                {
                    isFound = false;
                    foreach (var oldItem in oldFields)
                    {
                        if (newItem.ColumnDbName.ToUpper() == oldItem.ColumnDbName.ToUpper())
                        {
                            isFound = true;
                        }
                    }
                    if (!isFound)
                    {
                        return true;
                    }
                }

                // The reverse pass is needed when counts are equal: old {A, B} against new {A, A}
                // passes the first loop but fails here on B.
                foreach (var oldItem in oldFields)
                {
                    isFound = false;
                    foreach (var newItem in newFields)
                    {
                        if (oldItem.ColumnDbName.ToUpper() == newItem.ColumnDbName.ToUpper())
                        {
                            isFound = true;
                        }
                    }
                    if (!isFound)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns null for a non-Oracle description and an empty dictionary when there are no key
        /// columns. Entries are clones keyed by TableName + ColumnDbName, for example T and ID give
        /// TID. A repeated key makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<string,FieldItem> GetPirmaryKey(TableDescribe tableDesc)
        {
            if (!(tableDesc is OracleTableDescribe))
            {
                return null;
            }

            Dictionary<string,FieldItem> Pk_list = new Dictionary<string, FieldItem>();
            OracleTableDescribe orTableDesc = tableDesc as OracleTableDescribe;
            IEnumerable<FieldItem> fieldItems = orTableDesc.FielItemList.Where(item => item.Value.IsKey).Select(item => item.Value);

            if (fieldItems.Count() > 0)
            {
                foreach (var item in fieldItems)
                {
                    FieldItem fi = (FieldItem)item.Clone();
                    Pk_list.Add(fi.TableName + fi.ColumnDbName, fi); 
                }
            }

            return Pk_list;
        }

        private IEnumerable<ReconstructFieldItem> GetReconstructItem(FieldItem newItem, FieldItem oldItem)
        {   
            // A type change yields a single item whose mode comes from DataTypeChange, with Field
            // and NewField both set to the new field; a blank column name yields nothing.
            if (!newItem.DbDataType.Equals(oldItem.DbDataType))
            {
                ReconstructMode reMode = DataTypeChange(oldItem.DbDataType, newItem.DbDataType);
                ReconstructFieldItem reFieldItem = new ReconstructFieldItem();
                reFieldItem.Field = newItem;
                reFieldItem.ReconstructMode = reMode;
                reFieldItem.NewField = newItem;
                if (!string.IsNullOrEmpty(reFieldItem.Field.ColumnDbName))
                {
                    yield return reFieldItem; 
                }
            }
            else
            {
                // The same-type branch reuses this single object and overwrites its mode before
                // each yield. The consumer must act on each item before pulling the next;
                // collecting the sequence first would leave every entry showing the last mode.
                ReconstructFieldItem reFieldItem = new ReconstructFieldItem();
                reFieldItem.Field = oldItem;
                reFieldItem.NewField = newItem;
                reFieldItem.ReconstructMode = ReconstructMode.NoChange;

                // Only string columns compare ColumnSize: 50 to 100 gives LengthenVarchar, and 50
                // to 20 gives ShortenVarchar.
                if (newItem.DbDataType == DataType.String && newItem.ColumnSize > oldItem.ColumnSize)
                {
                    reFieldItem.ReconstructMode = ReconstructMode.LengthenVarchar;
                    yield return reFieldItem;
                }
                else if (newItem.DbDataType == DataType.String && newItem.ColumnSize < oldItem.ColumnSize)
                {
                    reFieldItem.ReconstructMode = ReconstructMode.ShortenVarchar;
                    yield return reFieldItem;
                }

                if (newItem.ColumnName != oldItem.ColumnName)
                {
                    reFieldItem.ReconstructMode = ReconstructMode.CommentChange;
                    yield return reFieldItem;
                }

                if (newItem.Defaultvalue != oldItem.Defaultvalue)
                {
                    reFieldItem.ReconstructMode = ReconstructMode.DefaultValueChanged;
                    yield return reFieldItem;
                }

                if (newItem.DbDataType == DataType.Double||newItem.DbDataType == DataType.Int||newItem.DbDataType == DataType.Bool)
                {
                    if (!newItem.NumericPrecision.Equals(oldItem.NumericPrecision))
                    {
                        // Lengthening means precision grows and scale stays the same, or both grow
                        // and precision gains at least as much as scale. (10,2) to (12,2) and
                        // (10,2) to (12,3) lengthen. (10,2) to (11,4) gains 1 against 2 and
                        // becomes NumricChangeNotLengthen, as does any fall in precision;
                        // ModifyColumn refuses that mode with an error. A scale change with equal
                        // precision yields no numeric item.
                        if ((newItem.NumericPrecision > oldItem.NumericPrecision)
                            && (newItem.NumericScale == oldItem.NumericScale)
                            || ((newItem.NumericPrecision > oldItem.NumericPrecision)
                            && (newItem.NumericScale > oldItem.NumericScale)
                            &&(( newItem.NumericPrecision-oldItem.NumericPrecision)>=(newItem.NumericScale-oldItem.NumericScale))))
                        {
                            reFieldItem.ReconstructMode = ReconstructMode.LengthenNumric;
                            yield return reFieldItem;
                        }
                        else
                        {
                            reFieldItem.ReconstructMode = ReconstructMode.NumricChangeNotLengthen;
                            yield return reFieldItem;
                        }
                    }
                }

                #region 默认赋值
                // Any remaining difference is reported as -1. The final yield below always returns
                // the item again with its last mode, so a matching field yields NoChange once and
                // a differing one yields -1 twice; AnalyzeField skips the second -1.
                if (!newItem.EqualsFeild(oldItem))
                {
                    if (!string.IsNullOrEmpty(reFieldItem.Field.ColumnDbName))
                    {
                        reFieldItem.ReconstructMode = (ReconstructMode)(-1);
                        yield return reFieldItem;
                    }
                }   
                #endregion
                yield return reFieldItem;
            }
        }

        private ReconstructMode DataTypeChange(DataType oldType, DataType newType)
        {
            // Bool, Int and Double to String map to NumricToVarchar, and the same three to Float
            // map to NumricToFloat; Float back to any of them maps to FloatToNumric.
            if (oldType == DataType.Bool && newType == DataType.String)
            {
                return ReconstructMode.NumricToVarchar;
            }
            else if (oldType == DataType.Int && newType == DataType.String)
            {
                return ReconstructMode.NumricToVarchar;
            }
            else if (oldType == DataType.Double && newType == DataType.String)
            {
                return ReconstructMode.NumricToVarchar;
            }
            else if (oldType == DataType.Date && newType == DataType.String)
            {
                return ReconstructMode.DateToVarchar;
            }
            else if (oldType == DataType.Float && newType == DataType.String)
            {
                return ReconstructMode.FloatToVarchar;
            }
            else if (oldType == DataType.Guid && newType == DataType.String)
            {
                return ReconstructMode.GuidToVarchar;
            }
            else if (oldType == DataType.String && newType == DataType.Guid)
            {
                return ReconstructMode.VarcharToGuid;
            }
            else if (oldType == DataType.Double && newType == DataType.Float)
            {
                return ReconstructMode.NumricToFloat;
            }
            else if (oldType == DataType.Int && newType == DataType.Float)
            {
                return ReconstructMode.NumricToFloat;
            }
            else if (oldType == DataType.Bool && newType == DataType.Float)
            {
                return ReconstructMode.NumricToFloat;
            }
            else if (oldType == DataType.Float && newType == DataType.Double)
            {
                return ReconstructMode.FloatToNumric;
            } 
            else if (oldType == DataType.Float && newType == DataType.Int)
            {
                return ReconstructMode.FloatToNumric;
            }
            else if (oldType == DataType.Float && newType == DataType.Bool)
            {
                return ReconstructMode.FloatToNumric;
            }

            // Any pair not listed above, such as String to Int, gets -1, which AlterTableField
            // handles by removing and re-adding the column.
            return (ReconstructMode)(-1);
        }
        #endregion
    }
}
