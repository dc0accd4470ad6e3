/*
 * Applies column and table changes to an existing MySQL table. It builds ALTER and UPDATE
 * statements from the MysqlAlterTableSql and OracleAlterTableSql helpers and runs each one through
 * the dao's DDL operations. ReconstructTable compares a target table description with the stored
 * one. AnalyzeField yields one change at a time, AlterTableField routes each change by its
 * ReconstructMode to an add, drop, rename, modify, default, nullability or comment step, and
 * primary key differences are checked last. A type change that cannot be made in place goes
 * through ModifyColumn's scratch column: add a "_temp" column, copy converted values into it, drop
 * the original, then rename the scratch column back. Owner and TableName are instance state that
 * prefixes every statement, and several methods write them onto the passed field items before use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static CaltaFen.Nep.AppUtils;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO.Table
{
    /// <summary>
    /// 表定义修改类
    /// </summary>
    public class MysqlAlterTable : IAlterTable
    {
        /// <summary>
        /// Appended to a column's name to form the scratch column that ModifyColumn fills and later
        /// renames back. For example, "price" becomes "price_temp".
        /// </summary>
        private const string TempFieldSuffix = "_temp";
        /// <summary>
        /// Read from CurrentContext once, when the instance is created. Every statement built here
        /// runs through this dao, except that AddComment also passes CurrentContext.Dao as read at
        /// call time.
        /// </summary>
        private IDao _dao = CurrentContext.Dao;

        /// <summary>
        /// Leaves table name and owner null. Set them through the properties before any other call,
        /// since every statement begins with a prefix built from them.
        /// </summary>
        public MysqlAlterTable()
        {
        }

        /// <summary>
        /// Stores the target table and its owner. These two values make up the ALTER/UPDATE prefix
        /// of every statement built by this instance.
        /// </summary>
        public MysqlAlterTable(string tableName, string owner)
        {
            _tableName = tableName;
            _owner = owner;
        }

        string _tableName;

        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        string _owner;

        public string Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        #region Colunm
        /// <summary>
        /// 在本类中，使用这个方法重命名时Fieldmetadata的东西不会保存在列上
        /// </summary>
        public void RenameColumn(string srcColumnDbName, string tabColumnDbName, FieldItem srcFieldItem)
        {
            // Sends a single statement: the table prefix followed by the rename clause. The
            // builder receives the dao and srcFieldItem along with the old and new names.
            StringBuilder sqlbuilder = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sqlbuilder.Append(MysqlAlterTableSql.RenameColumnSql(_dao, srcColumnDbName, tabColumnDbName, srcFieldItem));
            _dao.ForDdlOps().DoAlter(sqlbuilder.ToString());
        }

        /// <summary>
        /// None of the UnusedColumn overloads marks anything. Each one drops the column at once
        /// through the matching DropColumn overload, which is why DropUnusedColumns has nothing
        /// left to do.
        /// </summary>
        public void UnusedColumn(string columnDbName)
        {
            DropColumn(columnDbName);
        }

        public void UnusedColumn(List<string> columnDbName)
        {
            DropColumn(columnDbName);
        }

        public void UnusedColumn(FieldItem fieldItem)
        {
            DropColumn(fieldItem);
        }

        public void UnusedColumn(List<FieldItem> fieldItem)
        {
            DropColumn(fieldItem);
        }

        /// <summary>
        /// Empty, because UnusedColumn has already dropped the columns.
        /// </summary>
        public void DropUnusedColumns()
        {
        }

        /// <summary>
        /// Drops one column, identified by its database name, in its own statement.
        /// </summary>
        public void DropColumn(string columnDbName)
        {
            StringBuilder sqlbuilder = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sqlbuilder.Append(OracleAlterTableSql.DropColumnSql(columnDbName));
            _dao.ForDdlOps().DoAlter(sqlbuilder.ToString());
        }

        /// <summary>
        /// The list overload builds one drop clause for all of the names, so they are dropped
        /// together in a single statement.
        /// </summary>
        public void DropColumn(List<string> columnDbName)
        {
            StringBuilder sqlbuilder = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sqlbuilder.Append(MysqlAlterTableSql.DropColumnSql(columnDbName));
            _dao.ForDdlOps().DoAlter(sqlbuilder.ToString());
        }

        public void DropColumn(List<FieldItem> fieldItem)
        {
            StringBuilder sqlbuilder = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sqlbuilder.Append(MysqlAlterTableSql.DropColumnSql(fieldItem));
            _dao.ForDdlOps().DoAlter(sqlbuilder.ToString());
        }

        /// <summary>
        /// Writes this instance's Owner and TableName onto the caller's field item, so that object
        /// now points at this table.
        /// </summary>
        public void DropColumn(FieldItem fieldItem)
        {
            fieldItem.Owner = Owner;
            fieldItem.TableName = TableName ;

            StringBuilder sqlbuilder = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sqlbuilder.Append(OracleAlterTableSql.DropColumnSql(fieldItem));
            _dao.ForDdlOps().DoAlter(sqlbuilder.ToString());
        }

        /// <summary>
        /// Replaces a column default in up to two statements. The Field's owner and table are set
        /// first, because the existence check below reads them.
        /// </summary>
        public void SetDefaultValue(ReconstructFieldItem fieldItem)
        {
            fieldItem.Field.Owner = Owner;
            fieldItem.Field.TableName = TableName;

            // If the column already has a default, it is dropped in a statement of its own. When
            // the new Defaultvalue is null the method stops there and the column is left without a
            // default.
            bool isExist = MysqlAlterTableSql.DefaultIsExist(_dao, fieldItem);
            StringBuilder newsqlbuiler = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            // 删除默认值
            if (isExist)
            {
                newsqlbuiler.Append(MysqlAlterTableSql.DropDefaultValueSqlBuilder(fieldItem));
                _dao.ForDdlOps().DoAlter(newsqlbuiler.ToString());
                if (fieldItem.Field.Defaultvalue == null)
                {
                    return;
                }
                // 设定新的默认值
                newsqlbuiler = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            }
            newsqlbuiler.Append(MysqlAlterTableSql.SetDefaultValueSqlBuilder(fieldItem));
            _dao.ForDdlOps().DoAlter(newsqlbuiler.ToString());
        }

        /// <summary>
        /// Changes nullability in one statement. The clause builder receives the dao together with
        /// the field, whose owner and table are set first.
        /// </summary>
        public void SetNullable(ReconstructFieldItem fieldItem)
        {
            fieldItem.Field.Owner = Owner;
            fieldItem.Field.TableName = TableName;

            StringBuilder sqlbuilder = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sqlbuilder.Append(MysqlAlterTableSql.SetNullableSqlBuilder(_dao, fieldItem));
            _dao.ForDdlOps().DoAlter(sqlbuilder.ToString());
        }

        /// <summary>
        /// In-place change of a column definition. AlterTableField uses it only for the two
        /// lengthening modes, where existing values still fit.
        /// </summary>
        public void ModifyColumn(ReconstructFieldItem fieldItem)
        {
            fieldItem.Field.Owner = Owner;
            fieldItem.Field.TableName = TableName;
            StringBuilder sqlbuilder = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sqlbuilder.Append(MysqlAlterTableSql.ModifyColumnSqlBuilder(_dao, fieldItem));
            _dao.ForDdlOps().DoAlter(sqlbuilder.ToString());
        }

        /// <summary>
        /// 处理需要重新建列的修改
        /// 
        /// too hard,所以简单的处理方式为：全部新增列、更新,和、倒换
        /// </summary>
        /// <param name="item">重新建列的类型</param>
        public void ModifyColumn(ReconstructFieldItem item, DeleteFieldRule deleteFieldRule, out string error)
        {
            // Rebuilds a column through a scratch copy. The column definition is cloned into
            // newreItem under the name plus "_temp". The copy keeps item.Field's own name intact,
            // because the drop and rename at the end still need the original name.
            error = null;
            item.Field.Owner = Owner;
            item.Field.TableName = TableName;
            ReconstructFieldItem  newreItem = new ReconstructFieldItem();
            newreItem.Field = (FieldItem)item.Field.Clone();
            newreItem.ReconstructMode = item.ReconstructMode;

            newreItem.Field.ColumnDbName = item.Field.ColumnDbName + TempFieldSuffix;
            newreItem.Field.Owner = Owner;
            newreItem.Field.TableName = TableName;
            // The scratch column is added only when it is not already present, so a repeated call
            // reuses it instead of failing. Primary key columns are added with AddColumn; all
            // others use AddColumnIsNull.
            if (DboManager.FieldExists(newreItem.Field) == false)
            {
                if (DboManager.IsPrimaryKey(item.Field))
                {
                    this.AddColumn(newreItem);
                }
                else
                {
                    AddColumnIsNull(newreItem);
                }
            }

            // For a column named "price" in FloatToNumric mode this builds roughly "UPDATE <table>
            // SET price_temp=price".
            StringBuilder sqlbuilderForUpdate = new StringBuilder(OracleAlterTableSql.UpdateTableSqlPrefix(_dao, Owner, TableName));
            // Same name as the scratch column given to newreItem above, so the UPDATE writes into
            // the column just added.
            string newcolumnname = item.Field.ColumnDbName + TempFieldSuffix;
            StringBuilder updatecolumnlist = new StringBuilder();
            // Picks the expression copied into the scratch column. The error modes set an
            // ExceptionDescribe message and leave the expression empty; the UPDATE is still built
            // but is not run.
            switch (item.ReconstructMode)
            {
                case ReconstructMode.ShortenVarchar:
                    // Builds substr(col,1,size), which cuts the current value to the new size of
                    // the scratch column.
                    updatecolumnlist.Append("substr").Append("(").Append(item.Field.ColumnDbName).Append(",").Append("1").Append(",").Append(item.Field.ColumnSize).Append(")");
                    break;
                case ReconstructMode.NumricChangeNotLengthen:
                    // A numeric change that is not a lengthening (see GetReconstructItem) is
                    // refused rather than copied.
                    error = ExceptionDescribe.FieldShortenNumricError;
                    break;
                case ReconstructMode.NumricToVarchar:
                    // Numeric values are cast to char so they can be stored in the new text
                    // column.
                    updatecolumnlist.Append("cast").Append("(").Append(item.Field.ColumnDbName).Append(" as ").Append(" char ").Append(")");
                    break;
                case ReconstructMode.DateToVarchar:
                    updatecolumnlist.Append("cast").Append("(").Append(item.Field.ColumnDbName).Append(" as ").Append(" date ").Append(")");
                    break;
                // FloatToVarchar, GuidToVarchar and VarcharToGuid are refused with their own
                // messages. The swap below is then skipped.
                case ReconstructMode.FloatToVarchar:
                    error = ExceptionDescribe.FieldFloatToVarcharError;
                    break;
                case ReconstructMode.GuidToVarchar:
                    error = ExceptionDescribe.FieldGuidToVarcharError;
                    break;
                case ReconstructMode.VarcharToGuid:
                    error = ExceptionDescribe.FieldVarcharToGuidError;
                    break;
                case ReconstructMode.NumricToFloat:
                    // NumricToFloat and FloatToNumric copy the column as is, leaving MySQL to
                    // convert the value on assignment to the scratch column's type.
                    updatecolumnlist.Append(item.Field.ColumnDbName);
                    break;
                case ReconstructMode.FloatToNumric:
                    updatecolumnlist.Append(item.Field.ColumnDbName);
                    break;
            }
            // Appends "new=expr," and then removes the trailing comma. With one assignment this
            // leaves, for example, "price_temp=price".
            sqlbuilderForUpdate.AppendFormat("{0}={1},", newcolumnname, updatecolumnlist);
            sqlbuilderForUpdate.Remove(sqlbuilderForUpdate.Length - 1, 1);
            if (string.IsNullOrEmpty(error))
            {
                _dao.ForDdlOps().DoAlter(sqlbuilderForUpdate.ToString());
            }

            // The drop and rename run only when no error was reported and the original column still
            // exists, so a repeated call after a finished swap does not touch the table.
            if (string.IsNullOrEmpty(error) && DboManager.FieldExists(item.Field) == true)
            {
                // Drop and UnusedDrop both remove the original column here, since UnusedColumn
                // calls DropColumn. Any other rule value skips the drop but still attempts the
                // rename.
                switch (deleteFieldRule)
                {
                    case DeleteFieldRule.Drop:
                        this.DropColumn(item.Field);
                        break;
                    case DeleteFieldRule.UnusedDrop:
                        UnusedColumn(item.Field);
                        break;
                }
                // Renames the scratch column back to the original name, passing item.Field as the
                // field for the rename builder. When called from AlterTableField, item.Field
                // carries the new definition.
                string prName = item.Field.ColumnDbName + TempFieldSuffix;
                this.RenameColumn(prName, item.Field.ColumnDbName, item.Field);
            }
        }


        #endregion

        #region Add


        /// <summary>
        /// ModifyColumn uses this for primary key columns, while new non-key columns go through
        /// AddColumnIsNull. The two differ only in which MysqlAlterTableSql builder makes the
        /// clause.
        /// </summary>
        public void AddColumn(ReconstructFieldItem fieldItem)
        {
            StringBuilder sqlbuilder = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sqlbuilder.Append(MysqlAlterTableSql.AddColumnSqlBuilder(fieldItem));
            _dao.ForDdlOps().DoAlter(sqlbuilder.ToString());
        }

        public void AddColumnIsNull(ReconstructFieldItem fieldItem)
        {
            StringBuilder sqlbuilder = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sqlbuilder.Append(MysqlAlterTableSql.AddColumnSqlBuilderIsNull(fieldItem));
            _dao.ForDdlOps().DoAlter(sqlbuilder.ToString());
        }

        /// <summary>
        /// The comment clause goes in an ALTER statement like every other change here. The builder
        /// gets CurrentContext.Dao rather than the stored _dao.
        /// </summary>
        public void AddComment(ReconstructFieldItem fieldItem)
        {
            StringBuilder sqlbuilder = new StringBuilder(OracleAlterTableSql.AlterTableSqlPrefix(_dao, Owner, TableName));
            sqlbuilder.Append(MysqlAlterTableSql.AddCommentSqlBuilder(CurrentContext.Dao,fieldItem));
            _dao.ForDdlOps().DoAlter(sqlbuilder.ToString());
        }
        #endregion

        #region 数据迁移
        /// <summary>
        /// 从一个表创建新的表
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="newTable"></param>
        /// <param name="oldTable"></param>
        public void CreateNewTableFromOldTable(IDao dao, TableDescribe newTable, TableDescribe oldTable)
        {
            // Creating a table from another one is not available for MySQL here. Every call
            // throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 迁移旧表数据.
        /// #注#
        /// 1.新表必须包含所有要操作的列。
        /// #注#
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="newTable"></param>
        /// <param name="oldTable"></param>
        public void ReconstructTable(IDao dao, TableDescribe newTable, TableDescribe oldTable)
        {
            // Migrates the stored table, described by oldTable, toward newTable. Missing field
            // lists are loaded, the steps produced by AnalyzeField are applied one by one, and
            // then the primary key is rebuilt if the key columns differ.
            string error = null;
            // Both descriptions must be MysqlTableDescribe. Otherwise InitTableDescribe returns
            // null and the method returns without touching the database.
            MysqlTableDescribe newtableDesc = this.InitTableDescribe(dao, newTable);
            MysqlTableDescribe oldtableDesc = this.InitTableDescribe(dao, oldTable);
            if (newtableDesc == null || oldtableDesc == null)
            {
                return;
            }
            // A new description without fields takes the table's current fields from the database.
            // Dictionary.Add throws if GetTableFields returns the same key twice.
            if (newtableDesc.FielItemList == null || newtableDesc.FielItemList.Count() < 1)
            {
                Dictionary<string, FieldItem> x = new Dictionary<string, FieldItem>();
                foreach (var item in DboManager.GetTableFields(newtableDesc))
                {
                    x.Add(item.Key, item.Value);
                }
                newtableDesc.FielItemList = x;
            }
            // Each new field is bound to the new description's owner and table, so later
            // FieldExists checks look at that table.
            foreach (FieldItem item in newtableDesc.FielItemList.Values)
            {
                item.Owner = newtableDesc.Owner;
                item.TableName = newtableDesc.Name;
            }
            // Still empty after loading means neither the description nor the database defines any
            // field. The table name goes into the message.
            if (newtableDesc.FielItemList == null || newtableDesc.FielItemList.Count() < 1)
            {
                throw new DatabaseException(string.Format(ExceptionDescribe.TableDescNoDefine, newtableDesc.Name));
            }
            // oldtableDesc is the same object as oldTable after the cast, so this checks the old
            // table's name.
            if (string.IsNullOrEmpty(newtableDesc.Name) || string.IsNullOrEmpty(oldTable.Name))
            {
                return;
            }
            // If the old table does not exist, it is created with the new field list and the
            // method returns. No field analysis or key step runs in that case.
            if (DboManager.TableExsist(oldtableDesc.Name, oldtableDesc.Owner) == false)
            {
                oldtableDesc.FielItemList = newtableDesc.FielItemList;
                DboManager.CreateTable(oldtableDesc);
                return;
            }
            // The old table's fields are loaded from the database the same way when the
            // description carries none.
            if (oldtableDesc.FielItemList == null || oldtableDesc.FielItemList.Count() < 1)
            {
                Dictionary<string, FieldItem> x = new Dictionary<string, FieldItem>();
                foreach (var item in DboManager.GetTableFields(oldtableDesc))
                {
                    x.Add(item.Key, item.Value);
                }
                oldtableDesc.FielItemList = x;
            }
            // These are lazy projections. AnalyzeField enumerates them again for every field it
            // compares, so they always reflect the current dictionaries.
            IEnumerable<FieldItem> newFields = newtableDesc.FielItemList.Select((item) => { return item.Value; });
            IEnumerable<FieldItem> oldFields = oldtableDesc.FielItemList.Select((item) => { return item.Value; });

            #region 排出非正常的修改
            // AnalyzeField is an iterator, so each change is applied before the next one is worked
            // out. An error from any step stops the migration with an exception.
            foreach (var item in AnalyzeField(newFields, oldFields))
            {
                this.AlterTableField(item, null, out error);
                if (!string.IsNullOrEmpty(error))
                {
                    throw new DatabaseException(error);
                }
            }
            #endregion

            #region 主键的操作
            // Only the names of the key columns are compared, not their definitions.
            IEnumerable<FieldItem> newPrimaryKey = newtableDesc.FielItemList.Where((item) => { return item.Value.IsKey; }).Select((item) => { return item.Value; });
            IEnumerable<FieldItem> oldPrimaryKey = oldtableDesc.FielItemList.Where((item) => { return item.Value.IsKey; }).Select((item) => { return item.Value; });
            // When the key column sets differ, the existing constraint name is looked up. If none
            // is found, a name is made from the table, e.g. table "orders" gives "PK_orders".
            if (AnalyzePrimaryKey(newPrimaryKey, oldPrimaryKey) == true)
            {
                OracleConstraints primaryCon = new OracleConstraints();
                string primaryName = primaryCon.GetPrimaryKeyName(oldTable.Name, oldTable.Owner);
                if (String.IsNullOrEmpty(primaryName))
                {
                    primaryName = "PK_" + oldTable.Name;
                }
                // The key columns come from the new description. The constraint is added only when
                // at least one key column exists.
                Dictionary<string, FieldItem> keyHT = this.GetPirmaryKey(newtableDesc);
                if (keyHT != null && keyHT.Count > 0)
                {
                    primaryCon.AddConstraint(primaryName, oldTable, keyHT);
                }
            }
            #endregion
        }

        /// <summary>
        /// Shortcut used by ReconstructTable, with rule InTableClearData and delete rule
        /// UnusedDrop. Since UnusedColumn drops at once, deletions are immediate.
        /// </summary>
        public void AlterTableField(ReconstructFieldItem fiedItem, FieldItem renamefieldItem, out string error)
        {
            AlterTableField(fiedItem, renamefieldItem, ReconstructRule.InTableClearData, DeleteFieldRule.UnusedDrop, out error);
        }

        /// <summary>
        /// Applies one change. newreconfield pairs the change's mode with NewField, so SQL is built
        /// from the target definition, while existence checks use fieldItem.Field. Every listed
        /// mode returns from the switch; only unlisted values such as the -1 from DataTypeChange
        /// reach the final block.
        /// </summary>
        public void AlterTableField(ReconstructFieldItem fieldItem, FieldItem renamefieldItem, ReconstructRule reconstructRule, DeleteFieldRule deleteFieldRule, out string error)
        {
            ReconstructFieldItem newreconfield = new ReconstructFieldItem();
            newreconfield.ReconstructMode = fieldItem.ReconstructMode;
            newreconfield.Field = fieldItem.NewField;
            error = null;

            switch (fieldItem.ReconstructMode)
            {
                // Deletes the column only if it still exists, so running the same change twice is
                // harmless. UnusedDrop and the default branch both drop immediately.
                case ReconstructMode.DeleteField:
                    if (DboManager.FieldExists(fieldItem.Field))
                    {
                        switch (deleteFieldRule)
                        {
                            case DeleteFieldRule.UnusedDrop:
                                UnusedColumn(fieldItem.Field);
                                break;
                            default:
                                DropColumn(fieldItem.Field);
                                break;
                        }
                    }
                    return;
                // Runs only when a source field is given, the source exists and the target name
                // does not. ReconstructTable passes null here, so there this case changes nothing.
                case ReconstructMode.RenameField:
                    if (renamefieldItem != null)
                    {
                        if (DboManager.FieldExists(renamefieldItem) == true && DboManager.FieldExists(fieldItem.Field) == false)
                        {
                            RenameColumn(renamefieldItem.ColumnDbName, fieldItem.Field.ColumnDbName, renamefieldItem);
                        }
                    }
                    return;
                // Adds the column through AddColumnIsNull when missing. A missing NewField is
                // reported back through error instead of throwing.
                case ReconstructMode.NewField:
                    if (DboManager.FieldExists(fieldItem.Field) == false)
                    {
                        if (newreconfield.Field != null)
                        {
                            AddColumnIsNull(newreconfield);
                        }
                        else
                        {
                            error = ExceptionDescribe.DatabaseObjectIsNull;
                        }
                    }
                    return;
                // Acts only when the database currently reports the column as nullable. This case
                // passes fieldItem itself, not newreconfield, to SetNullable.
                case ReconstructMode.NullToNot:
                    if (DboManager.FieldExists(fieldItem.Field) == true)
                    {
                        if (DboManager.IsNullable(fieldItem.Field) == Nullable.Null)
                        {
                            this.SetNullable(fieldItem);
                        }
                    }
                    return;
                // From here through FloatToNumric, each type change uses the scratch column route.
                // Any refusal message from ModifyColumn is passed back to the caller through
                // error.
                case ReconstructMode.ShortenVarchar:
                    if (DboManager.FieldExists(fieldItem.Field) == true)
                    {
                        this.ModifyColumn(newreconfield, deleteFieldRule,out error);
                    }
                    return;
                case ReconstructMode.NumricChangeNotLengthen:
                    if (DboManager.FieldExists(fieldItem.Field) == true)
                    {
                        this.ModifyColumn(newreconfield, deleteFieldRule,out error);
                    }
                    return;
                case ReconstructMode.NumricToVarchar:
                    if (DboManager.FieldExists(fieldItem.Field) == true)
                    {
                        this.ModifyColumn(newreconfield, deleteFieldRule,out error);
                    }
                    return;
                case ReconstructMode.DateToVarchar:
                    if (DboManager.FieldExists(fieldItem.Field) == true)
                    {
                        this.ModifyColumn(newreconfield, deleteFieldRule,out error);
                    }
                    return;
                case ReconstructMode.FloatToVarchar:
                    if (DboManager.FieldExists(fieldItem.Field) == true)
                    {
                        this.ModifyColumn(newreconfield, deleteFieldRule,out error);
                    }
                    return;
                case ReconstructMode.GuidToVarchar:
                    if (DboManager.FieldExists(fieldItem.Field) == true)
                    {
                        this.ModifyColumn(newreconfield, deleteFieldRule,out error);
                    }
                    return;
                case ReconstructMode.VarcharToGuid:
                    if (DboManager.FieldExists(fieldItem.Field) == true)
                    {
                        this.ModifyColumn(newreconfield, deleteFieldRule,out error);
                    }
                    return;
                case ReconstructMode.NumricToFloat:
                    if (DboManager.FieldExists(fieldItem.Field) == true)
                    {
                        this.ModifyColumn(newreconfield, deleteFieldRule,out error);
                    }
                    return;
                case ReconstructMode.FloatToNumric:
                    if (DboManager.FieldExists(fieldItem.Field) == true)
                    {
                        this.ModifyColumn(newreconfield, deleteFieldRule,out error);
                    }
                    return;
                // The two lengthening modes use the in-place ModifyColumn, since the wider column
                // holds every existing value.
                case ReconstructMode.LengthenNumric:
                    if (DboManager.FieldExists(fieldItem.Field) == true)
                    {
                        this.ModifyColumn(newreconfield);
                    }
                    return;
                case ReconstructMode.LengthenVarchar:
                    if (DboManager.FieldExists(fieldItem.Field) == true)
                    {
                        this.ModifyColumn(newreconfield);
                    }
                    return;

                // Replaces the default using the new definition's Defaultvalue. A null value
                // leaves the column without a default.
                case ReconstructMode.DefaultValueChanged:
                    if (DboManager.FieldExists(fieldItem.Field) == true)
                    {
                        this.SetDefaultValue(newreconfield);
                    }
                    return;
                // Acts only when the database currently reports the column as NOT NULL.
                case ReconstructMode.NotNullToYes:
                    if (DboManager.FieldExists(fieldItem.Field) == true)
                    {
                        fieldItem.ReconstructMode = ReconstructMode.NotNullToYes;
                        if (DboManager.IsNullable(fieldItem.Field) == Nullable.NotNull)
                        {
                            this.SetNullable(newreconfield);
                        }
                    }
                    return;
                // The comment text comes from the new definition.
                case ReconstructMode.CommentChange:
                    if (DboManager.FieldExists(fieldItem.Field) == true)
                    {
                        this.AddComment(newreconfield);
                    }
                    return;
                case ReconstructMode.NoChange:
                    return;
                default:
                    break;
            }
            #region 执行修改类型
            // Reached for mode -1, a difference that no case above handles. The original column is
            // dropped if it exists, and then the new definition is added as a fresh column. Its
            // values are not copied over.
            if (fieldItem.Field != null && newreconfield.Field != null && (Convert.ToInt32(newreconfield.ReconstructMode)) == -1 && DboManager.FieldExists(fieldItem.Field) == true)
            {
                switch(deleteFieldRule)
                {
                    case DeleteFieldRule.UnusedDrop:
                        UnusedColumn(fieldItem.Field);
                        break;
                    default :
                        DropColumn(fieldItem.Field);
                        break;
                }
            }
            AddColumnIsNull(newreconfield);
            #endregion
        }
        #endregion

        #region private function 获取主键
        /// <summary>
        /// Collects clones of the key fields, keyed by table name plus column name, e.g. "orders"
        /// and "id" give "ordersid". Returns null for a description that is not a
        /// MysqlTableDescribe.
        /// </summary>
        private Dictionary<string, FieldItem> GetPirmaryKey(TableDescribe tableDesc)
        {
            MysqlTableDescribe tab = tableDesc as MysqlTableDescribe;
            if (tab == null)
            {
                return null;
            }
            Dictionary<string, FieldItem> primaryKeyFieldHT = new Dictionary<string, FieldItem>();
            IEnumerable<FieldItem> primaryKey = tab.FielItemList.Where((item) => { return item.Value.IsKey; }).Select((item) => { return item.Value; });
            if (primaryKey.Count() > 0)
            {
                FieldItem keyitem;
                foreach (FieldItem item in primaryKey)
                {
                    keyitem = (FieldItem)item.Clone();
                    primaryKeyFieldHT.Add(keyitem.TableName + keyitem.ColumnDbName, keyitem);
                }
            }
            return primaryKeyFieldHT;
        }
        #endregion

        #region 分析字段差异
        /// <summary>
        /// Lazily yields the changes between two field lists. Names are compared case-insensitively
        /// via ToUpper. New fields are processed first: unchanged, changed or added. A second pass
        /// then yields deletions for old fields missing from the new list, so additions and
        /// modifications come before drops. Nothing is yielded if either list is null.
        /// </summary>
        private IEnumerable<ReconstructFieldItem> AnalyzeField(IEnumerable<FieldItem> newFields,IEnumerable<FieldItem> oldFields)
        {
            if (oldFields != null && newFields != null)
            {
                foreach (FieldItem newItem in newFields)
                {
                    bool mathcFieldName = false;
                    string owner = null;
                    string tableName = null;
                    int setOWT = 0;
                    foreach (FieldItem oldItem in oldFields)
                    {
                        // The first old field supplies the owner and table name given to brand-new
                        // columns below. If oldFields is empty, both stay null.
                        if (setOWT < 1)
                        {
                            owner = oldItem.Owner;
                            tableName = oldItem.TableName;
                            setOWT += 1;
                        }
                        if (oldItem.ColumnDbName.ToUpper().Equals(newItem.ColumnDbName.ToUpper()))
                        {
                            mathcFieldName = true;
                            if (oldItem.EqualsFeild(newItem))
                            {
                                break;
                            }
                            else
                            {
                                bool haveMath = false;
                                // A -1 item, meaning an unhandled difference, is passed on only
                                // when nothing has been yielded yet for this column. This keeps a
                                // drop-and-add from following specific changes already applied.
                                foreach (ReconstructFieldItem reItem in GetReconstructItem(newItem, oldItem))
                                {
                                    if (reItem.ReconstructMode == (ReconstructMode)(-1))
                                    {
                                        if (haveMath)
                                        {
                                            continue;
                                        }
                                    }
                                    haveMath = true;
                                    yield return reItem;
                                }
                            }
                            break;
                        }
                    }
                    if (!mathcFieldName)
                    {
                        ReconstructFieldItem reFieldItem = new ReconstructFieldItem();
                        reFieldItem.Field = newItem;
                        // Field and NewField are the same newItem object. Setting owner and table
                        // here therefore binds the new column to the old table, where
                        // AlterTableField checks it and adds it.
                        reFieldItem.Field.Owner = owner;
                        reFieldItem.Field.TableName = tableName;
                        reFieldItem.NewField = newItem;
                        reFieldItem.NewField.Owner = owner;
                        reFieldItem.NewField.TableName = tableName;
                        reFieldItem.ReconstructMode = ReconstructMode.NewField;
                        yield return reFieldItem;
                    }

                }
                // Only the name is tested here. A field present in both lists never produces a
                // DeleteField item.
                foreach (FieldItem oldItem in oldFields)
                {
                    bool mathcFieldName = false;
                    foreach (FieldItem newItem in newFields)
                    {
                        if (oldItem.ColumnDbName.ToUpper().Equals(newItem.ColumnDbName.ToUpper()))
                        {
                            mathcFieldName = true;
                            break;
                        }
                    }
                    if (!mathcFieldName)
                    {
                        ReconstructFieldItem reFieldItem = new ReconstructFieldItem();
                        reFieldItem.Field = oldItem;
                        reFieldItem.ReconstructMode = ReconstructMode.DeleteField;
                        yield return reFieldItem;
                    }
                }
            }
        }
        #endregion

        #region 分析主键修改
        /// <summary>
        /// Returns true when the key column sets differ: a different count, or a name on either
        /// side with no case-insensitive match on the other. For example, old {ID} and new {id,
        /// code} differ in count, so the result is true. A null on either side gives false.
        /// </summary>
        private bool AnalyzePrimaryKey(IEnumerable<FieldItem> newFields, IEnumerable<FieldItem> oldFields)
        {
            if (newFields == null)
            {
                return false;
            }
            bool mathcFieldName = false;
            if (oldFields != null && newFields != null)
            {
                if (oldFields.Count() != newFields.Count())
                {
                    return true;
                }
                foreach (FieldItem newItem in newFields)
                {
                    mathcFieldName = false;
                    foreach (FieldItem oldItem in oldFields)
                    {
                        if (newItem.ColumnDbName.ToUpper() == oldItem.ColumnDbName.ToUpper())
                        {
                            mathcFieldName = true;
                        }
                    }
                    if (!mathcFieldName)
                    {
                        return true;
                    }
                }
                foreach (FieldItem oldItem in oldFields)
                {
                    mathcFieldName = false;
                    foreach (FieldItem newItem in newFields)
                    {
                        if (oldItem.ColumnDbName.ToUpper() == newItem.ColumnDbName.ToUpper())
                        {
                            mathcFieldName = true;
                        }
                    }
                    if (!mathcFieldName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region 获取已经存在的字段的修改列表
        /// <summary>
        /// Works out the modes for one column present in both lists. A type change yields a single
        /// item from DataTypeChange with Field set to the new definition.
        /// </summary>
        private IEnumerable<ReconstructFieldItem> GetReconstructItem(FieldItem newItem, FieldItem oldItem)
        {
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
                // For an unchanged type, one reFieldItem object is yielded again and again with
                // its mode overwritten. This works only because each consumer acts on a yield
                // before asking for the next one.
                ReconstructFieldItem reFieldItem = new ReconstructFieldItem();
                reFieldItem.Field = oldItem;
                reFieldItem.NewField = newItem;
                reFieldItem.ReconstructMode = ReconstructMode.NoChange;
                // For strings, size decides the mode: for example 50 to 100 gives LengthenVarchar,
                // and 100 to 50 gives ShortenVarchar.
                if (newItem.DbDataType == DataType.String)
                {
                    if (newItem.ColumnSize > oldItem.ColumnSize)
                    {
                        reFieldItem.ReconstructMode = ReconstructMode.LengthenVarchar;
                        yield return reFieldItem; // 变长
                    }
                    else if (newItem.ColumnSize < oldItem.ColumnSize)
                    {
                        reFieldItem.ReconstructMode = ReconstructMode.ShortenVarchar;
                        yield return reFieldItem;
                    }
                }
                // A different ColumnName is applied as a comment change through AddComment.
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

                if (newItem.DbDataType == DataType.Double || newItem.DbDataType == DataType.Int || newItem.DbDataType == DataType.Bool)
                {
                    if (!newItem.NumericPrecision.Equals(oldItem.NumericPrecision))
                    {
                        // Lengthening means the precision grows and the scale grows by no more
                        // than the precision. Examples: (10,2) to (12,2) is lengthening; (10,2) to
                        // (12,3) is too, since 2 ≥ 1; (10,2) to (11,4) is not, since 1 < 2. A
                        // lower precision is never lengthening, and a change of scale alone with
                        // the same precision yields nothing here.
                        if ((newItem.NumericPrecision > oldItem.NumericPrecision && newItem.NumericScale == oldItem.NumericScale) || (newItem.NumericPrecision > oldItem.NumericPrecision && newItem.NumericScale > oldItem.NumericScale && (newItem.NumericPrecision - oldItem.NumericPrecision >= newItem.NumericScale - oldItem.NumericScale)))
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
                // Any difference still left, as judged by EqualsFeild, is marked -1.
                // AlterTableField then drops and re-adds the column.
                if (!newItem.EqualsFeild(oldItem))
                {
                    if (!string.IsNullOrEmpty(reFieldItem.Field.ColumnDbName))
                    {
                        reFieldItem.ReconstructMode = (ReconstructMode)(-1);
                        yield return reFieldItem;
                    }
                }
                // Yields the same object once more with its latest mode. AnalyzeField skips it
                // when that mode is -1, since an item has already been yielded for the column.
                yield return reFieldItem;
            }
        }
        #endregion

        #region 字段类型强制修改的修改方式
        /// <summary>
        /// 字段类型强制修改的修改方式
        /// </summary>
        /// <param name="oldType">旧类型</param>
        /// <param name="newType">新类型</param>
        /// <returns>修改规则</returns>
        private ReconstructMode DataTypeChange(DataType oldType, DataType newType)
        {
            if (oldType == DataType.Bool && newType == DataType.String)
            {
                return ReconstructMode.NumricToVarchar;
            }
            if (oldType == DataType.Int && newType == DataType.String)
            {
                return ReconstructMode.NumricToVarchar;
            }
            if (oldType == DataType.Double && newType == DataType.String)
            {
                return ReconstructMode.NumricToVarchar;
            }
            if (oldType == DataType.Date && newType == DataType.String)
            {
                return ReconstructMode.DateToVarchar;
            }
            if (oldType == DataType.Float && newType == DataType.String)
            {
                return ReconstructMode.FloatToVarchar;
            }
            if (oldType == DataType.Guid && newType == DataType.String)
            {
                return ReconstructMode.GuidToVarchar;
            }
            if (oldType == DataType.String && newType == DataType.Guid)
            {
                return ReconstructMode.VarcharToGuid;
            }
            if (oldType == DataType.Double && newType == DataType.Float)
            {
                return ReconstructMode.NumricToFloat;
            }
            if (oldType == DataType.Int && newType == DataType.Float)
            {
                return ReconstructMode.NumricToFloat;
            }
            if (oldType == DataType.Bool && newType == DataType.Float)
            {
                return ReconstructMode.NumricToFloat;
            }
            if (oldType == DataType.Float && newType == DataType.Double)
            {
                return ReconstructMode.FloatToNumric;
            }
            if (oldType == DataType.Float && newType == DataType.Int)
            {
                return ReconstructMode.FloatToNumric;
            }
            if (oldType == DataType.Float && newType == DataType.Bool)
            {
                return ReconstructMode.FloatToNumric;
            }
            return (ReconstructMode)(-1);
        }
        #endregion

        #region 新旧表转为本类型表
        /// <summary>
        /// Casts the description and, if it has no owner, fills in the current database owner from
        /// the dao. The passed object is changed in place and returned.
        /// </summary>
        private MysqlTableDescribe InitTableDescribe(IDao dao, TableDescribe tableDesc)
        {
            if (dao == null || tableDesc == null)
            {
                return null;
            }

            MysqlTableDescribe tab = tableDesc as MysqlTableDescribe;
            if (tab == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(tab.Owner))
            {
                tab.Owner = Commonage.GetCurrentDbOwner(dao);
            }
            return tab;
        }
        #endregion
    }
}
