/*
 * Sends database-object work (existence checks, sequences, tablespaces, users, tables, constraints
 * and fields) to a MySQL or Oracle implementation, chosen by the configured database type. The
 * type is read into a static field when the class is first used, and the user helper is built
 * right after it. Every other helper is built by a private property on first use and then cached
 * in a static field for the rest of the process. Nearly all public members are one-line forwards
 * to those cached helpers, so callers need no setup call or call order; ALTER TABLE helpers are
 * the exception and are new per call. GetConstraintName is the one instance member, so it needs a
 * DboManager object.
 */
using System;
using System.Collections.Generic;

using CaltaFen.Library.DAO.DataBase;
using CaltaFen.Library.DAO.Field;
using CaltaFen.Library.DAO.Table;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 数据库对象管理类
    /// </summary>
    public class DboManager
    {
        /// <summary>
        /// Static field initializers run in textual order, so this value is set before UserInstance
        /// below reads it. If the context chain throws while DboManager is first touched, the type
        /// initializer fails, and every later use of the class throws TypeInitializationException.
        /// All the lazy properties and GetAlterTableInstance compare against this field each time
        /// they build a helper.
        /// </summary>
        private static DatabaseType DataBaseType = AppUtils.CurrentContext.Dao.DatabaseType;
        /// <summary>
        /// This instance is created when the class is initialised, chosen from the database type
        /// like the others.
        /// </summary>
        private static readonly IUser UserInstance = DataBaseType == DatabaseType.MySQL ? (IUser)new MysqlUser() : new OracleUser();
        /// <summary>
        /// These backing fields stay null until their matching private property is first read.
        /// After that, the same object serves every later call, so any state a helper keeps is
        /// shared by all callers.
        /// </summary>
        private static IDataBaseObjectExist<DataBaseObjectType> _dboExistInstance;
        private static ISequence _sequenceInstance;
        private static ITableSpace _tableSpaceInstance;
        private static ITableBase<FieldItem> _tableBaseInstance;
        private static IConstraints _constraintsInstance;
        private static IFieldBase _fieldInstance;

        /// <summary>
        /// Builds the helper on first read and returns the cached one afterwards. For example, with
        /// the type set to ORACLE, the first TableExsist call creates OracleDataBaseObjectExist,
        /// and later calls skip the switch because the field is no longer null.
        /// </summary>
        private static IDataBaseObjectExist<DataBaseObjectType> DboExistInstance
        {
            get
            {
                if ( _dboExistInstance is null )
                {
                    switch ( DataBaseType )
                    {
                        case DatabaseType.MySQL:
                            _dboExistInstance = new MysqlDataBaseObjectExist();
                            break;
                        case DatabaseType.ORACLE:
                            _dboExistInstance = new OracleDataBaseObjectExist();
                            break;
                        default:
                            // The field is not assigned before this throw, so it stays null. Every
                            // later existence check runs the switch again and throws again,
                            // instead of failing once and caching anything.
                            throw new NotImplementedException( "其他数据库尚未实现" );
                    }
                }
                return _dboExistInstance;
            }
        }

        #region 对象存在判断

        /// <summary>
        /// 表是否存在
        /// </summary>
        /// <param name="tableName"></param>
        public static bool TableExsist ( string tableName ) => DboExistInstance.TableExsist( tableName );

        /// <summary>
        /// This overload passes the owner through explicitly. The single-argument form above leaves
        /// the choice of owner to the selected helper.
        /// </summary>
        public static bool TableExsist ( string tableName, string owner ) => DboExistInstance.TableExsist( tableName, owner );

        /// <summary>
        /// 索引是否存在
        /// </summary>
        /// <param name="indexName"></param>
        public static bool IndexExsist ( string indexName ) => DboExistInstance.IndexExsist( indexName );

        /// <summary>
        /// Takes the same owner-qualified route as TableExsist. The lookup rules for an index name
        /// belong to the per-database helper.
        /// </summary>
        public static bool IndexExsist ( string indexName, string owner ) => DboExistInstance.IndexExsist( indexName, owner );

        /// <summary>
        /// 主键是否存在
        /// </summary>
        /// <param name="pkName"></param>
        public static bool PrimaryKeyExsist ( string pkName ) => DboExistInstance.PrimaryKeyExsist( pkName );

        /// <summary>
        /// Forwards with an explicit owner. The one-argument overload lets the helper pick the
        /// owner scope.
        /// </summary>
        public static bool PrimaryKeyExsist ( string pkName, string owner ) => DboExistInstance.PrimaryKeyExsist( pkName, owner );

        /// <summary>
        /// 指定类型的数据库对象是否存在
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="objecType"></param>
        public static bool ObjectExsist ( string objectName, DataBaseObjectType objecType ) => DboExistInstance.ObjectExsist( objectName, objecType );

        /// <summary>
        /// This is the general form of the named checks above: the caller supplies the object kind
        /// as a DataBaseObjectType value, and the helper decides how to look it up.
        /// </summary>
        public static bool ObjectExsist ( string objectName, string owner, DataBaseObjectType objecType ) => DboExistInstance.ObjectExsist( objectName, owner, objecType );

        /// <summary>
        /// Goes further than ObjectExsist by also asking the helper whether the object is valid.
        /// What counts as valid is decided entirely by the per-database implementation.
        /// </summary>
        public static bool ObjectExsistAndValid ( string objectName, string owner, DataBaseObjectType objecType ) => DboExistInstance.ObjectExsistAndValid( objectName, owner, objecType );

        /// <summary>
        /// 获取原始约束名称（MySql的特殊情形）
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="owner"></param>
        /// <param name="constraintType"></param>
        public string GetConstraintName ( string tableName, string owner, ConstraintType constraintType ) => DboExistInstance.GetConstraintName( tableName, owner, constraintType );

        #endregion

        #region 序列操作

        /// <summary>
        /// Lazily creates and caches the sequence helper, in the same way as DboExistInstance.
        /// Under ORACLE the concrete class is the unprefixed Sequence, and under MySQL it is
        /// MysqlSequence.
        /// </summary>
        private static ISequence SequenceInstance
        {
            get
            {
                if ( _sequenceInstance is null )
                {
                    switch ( DataBaseType )
                    {
                        case DatabaseType.MySQL:
                            _sequenceInstance = new MysqlSequence();
                            break;
                        case DatabaseType.ORACLE:
                            _sequenceInstance = new Sequence();
                            break;
                        default:
                            // No field is assigned before this throw, so every sequence call on an
                            // unsupported type throws again.
                            throw new NotImplementedException( "其他数据库尚未实现" );
                    }
                }
                return _sequenceInstance;
            }
        }

        /// <summary>
        /// 创建一个序列
        /// </summary>
        /// <param name="sequenceDescribe"></param>
        public static void CreateSequence ( SequenceDescribe sequenceDescribe ) => SequenceInstance.CreateSequence( sequenceDescribe );

        /// <summary>
        /// 删除序列
        /// </summary>
        /// <param name="sequenceDescribe"></param>
        public static void DropSequence ( SequenceDescribe sequenceDescribe ) => SequenceInstance.DropSequence( sequenceDescribe );

        /// <summary>
        /// 取得当前Sequence的值字符串
        /// </summary>
        /// <param name="sequenceDescribe"></param>
        public static string Currval ( SequenceDescribe sequenceDescribe ) => SequenceInstance.Currval( sequenceDescribe );

        /// <summary>
        /// 取得下一个Sequence的值字符串
        /// </summary>
        /// <param name="sequenceDescribe"></param>
        public static string Nextval ( SequenceDescribe sequenceDescribe ) => SequenceInstance.Nextval( sequenceDescribe );
        #endregion


        #region 表空间操作

        /// <summary>
        /// Lazily creates and caches the tablespace helper. Under ORACLE it is the unprefixed
        /// TableSpace class, under MySQL it is MysqlTableSpace, and any other type throws on every
        /// access.
        /// </summary>
        private static ITableSpace TableSpaceInstance
        {
            get
            {
                if ( _tableSpaceInstance is null )
                {
                    switch ( DataBaseType )
                    {
                        case DatabaseType.MySQL:
                            _tableSpaceInstance = new MysqlTableSpace();
                            break;
                        case DatabaseType.ORACLE:
                            _tableSpaceInstance = new TableSpace();
                            break;
                        default:
                            throw new NotImplementedException( "其他数据库尚未实现" );
                    }
                }
                return _tableSpaceInstance;
            }
        }

        /// <summary>
        /// Forwards to the cached tablespace helper. The first call may be the one that builds that
        /// helper, or the one that throws for an unsupported type.
        /// </summary>
        public static bool TableSpaceExsist ( string tableSpaceName ) => TableSpaceInstance.TableSpaceExsist( tableSpaceName );

        /// <summary>
        /// Returns whatever sequence the helper produces, unchanged. Whether it is evaluated lazily
        /// or already materialized depends on that helper.
        /// </summary>
        public static IEnumerable<string> GetAllTableSpaceName ( ) => TableSpaceInstance.GetAllTableSpaceName();
        #endregion

        #region 用户操作

        /// <summary>
        /// This checks through the user instance chosen from the configured database.
        /// </summary>
        public static bool UserExsist ( string userName ) => UserInstance.UserExsist( userName );

        /// <summary>
        /// Goes through UserInstance, which was built eagerly with a two-way choice. Any database
        /// type other than MySQL, including ones the other helpers reject, gets OracleUser, so the
        /// user methods do not throw NotImplementedException the way the rest of this class does.
        /// </summary>
        public static IEnumerable<string> GetAllUserName ( ) => UserInstance.GetAllUserName();
        #endregion

        #region 表操作

        /// <summary>
        /// Lazily creates and caches the table helper, typed over FieldItem. Every CreateTable,
        /// RenameTable, DropTable, GetTableFields and GetTable overload below shares this one
        /// object.
        /// </summary>
        private static ITableBase<FieldItem> TableBaseInstance
        {
            get
            {
                if ( _tableBaseInstance is null )
                {
                    switch ( DataBaseType )
                    {
                        case DatabaseType.MySQL:
                            _tableBaseInstance = new MysqlTableBase();
                            break;
                        case DatabaseType.ORACLE:
                            _tableBaseInstance = new OracleTableBase();
                            break;
                        default:
                            throw new NotImplementedException( "其他数据库尚未实现" );
                    }
                }
                return _tableBaseInstance;
            }
        }
        /// <summary>
        /// 创建表
        /// </summary>
        /// <param name="tableDescribe"></param>
        public static void CreateTable ( TableDescribe tableDescribe ) => TableBaseInstance.CreateTable( tableDescribe );

        /// <summary>
        /// 创建表
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fielItemList"></param>
        public static void CreateTable ( string tableName, Dictionary<string, FieldItem> fielItemList ) => TableBaseInstance.CreateTable( tableName, fielItemList );

        /// <summary>
        /// 创建表
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fielItemList"></param>
        /// <param name="owner">Table owner name</param>
        public static void CreateTable ( string tableName, string owner, Dictionary<string, FieldItem> fielItemList ) => TableBaseInstance.CreateTable( tableName, owner, fielItemList );

        /// <summary>
        /// 创建表
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fielItemList"></param>
        /// <param name="owner">Table owner name</param>
        /// <param name="tableSpace">Table Space name</param>
        public static void CreateTable ( string tableName, string owner, string tableSpace, Dictionary<string, FieldItem> fielItemList ) => TableBaseInstance.CreateTable( tableName, owner, tableSpace, fielItemList );

        /// <summary>
        /// The first descriptor names the existing table and the second names its new identity.
        /// Both are handed to the cached table helper unchanged.
        /// </summary>
        public static void RenameTable ( TableDescribe srcTableDescribe, TableDescribe tagTableDescribe ) => TableBaseInstance.RenameTable( srcTableDescribe, tagTableDescribe );

        /// <summary>
        /// Takes bare names instead of descriptors. The single owner applies to both the source and
        /// the target name.
        /// </summary>
        public static void RenameTable ( string srcTableName, string tagTableName, string owner ) => TableBaseInstance.RenameTable( srcTableName, tagTableName, owner );

        /// <summary>
        /// Three DropTable overloads follow: by descriptor, by name, and by name plus owner. Each
        /// forwards to the same cached helper.
        /// </summary>
        public static void DropTable ( TableDescribe tableDescribe ) => TableBaseInstance.DropTable( tableDescribe );

        public static void DropTable ( string tableName ) => TableBaseInstance.DropTable( tableName );

        public static void DropTable ( string tableName, string owner ) => TableBaseInstance.DropTable( tableName, owner );

        /// <summary>
        /// 获取数据表的所有字段
        /// </summary>
        /// <param name="tableDescribe">数据表描述</param>
        /// <returns>数据表的所有字段</returns>
        public static IEnumerable<KeyValuePair<string, FieldItem>> GetTableFields ( TableDescribe tableDescribe ) => TableBaseInstance.GetTableFields( tableDescribe );

        /// <summary>
        /// 获取数据表的所有字段
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <returns>数据表的所有字段</returns>
        public static IEnumerable<KeyValuePair<string, FieldItem>> GetTableFields ( string tableName ) => TableBaseInstance.GetTableFields( tableName );

        /// <summary>
        /// 获取数据表所有的字段
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="owner">数据表所有者</param>
        /// <returns></returns>
        public static IEnumerable<KeyValuePair<string, FieldItem>> GetTableFields ( string tableName, string owner ) => TableBaseInstance.GetTableFields( tableName, owner );

        /// <summary>
        /// Returns a TableDescribe built by the table helper. That descriptor can then be passed to
        /// the constraint and field methods further down.
        /// </summary>
        public static TableDescribe GetTable ( string tableName, string owner ) => TableBaseInstance.GetTable( tableName, owner );

        /// <summary>
        /// Leaves the choice of owner to the helper, unlike the two-argument GetTable above.
        /// </summary>
        public static TableDescribe GetTable ( string tableName ) => TableBaseInstance.GetTable( tableName );

        /// <summary>
        /// 获取ALTER TABLE操作相关的类对象
        /// </summary>
        /// <returns></returns>
        public static IAlterTable GetAlterTableInstance ( )
        {
            // Unlike the lazy properties, this builds a fresh helper on every call and never
            // stores it. Two callers never share an ALTER TABLE object, and the database type is
            // checked again each time.
            switch ( DataBaseType )
            {
                case DatabaseType.MySQL:
                    return new MysqlAlterTable();
                case DatabaseType.ORACLE:
                    return new OracleAlterTable();
                default:
                    // Throws on every call for an unsupported type, because there is no cache for
                    // a first attempt to leave behind.
                    throw new NotImplementedException( "其他数据库尚未实现" );
            }
        }
        /// <summary>
        /// 获取ALTER TABLE操作相关的类对象
        /// </summary>
        /// <returns></returns>
        public static IAlterTable GetAlterTableInstance ( string tableName, string owner )
        {
            // Binds tableName and owner into the new helper's constructor, so the returned object
            // already targets that table. The parameterless overload above leaves that unset at
            // construction.
            switch ( DataBaseType )
            {
                case DatabaseType.MySQL:
                    return new MysqlAlterTable( tableName, owner );
                case DatabaseType.ORACLE:
                    return new OracleAlterTable( tableName, owner );
                default:
                    throw new NotImplementedException( "其他数据库尚未实现" );
            }
        }
        #endregion

        #region 约束操作

        /// <summary>
        /// Lazily creates and caches the constraint helper. The public OracleConstraintsInstance
        /// property returns this same object, so under MySQL it hands back MysqlConstraints despite
        /// its name.
        /// </summary>
        private static IConstraints ConstraintsInstance
        {
            get
            {
                if ( _constraintsInstance is null )
                {
                    switch ( DataBaseType )
                    {
                        case DatabaseType.MySQL:
                            _constraintsInstance = new MysqlConstraints();
                            break;
                        case DatabaseType.ORACLE:
                            _constraintsInstance = new OracleConstraints();
                            break;
                        default:
                            throw new NotImplementedException( "其他数据库尚未实现" );
                    }
                }
                // All constraint operations below (adding, dropping, reading and primary-key
                // checks) go through this one cached object.
                return _constraintsInstance;
            }
        }

        /// <summary>
        /// 约束操作实例
        /// </summary>
        public static IConstraints OracleConstraintsInstance => ConstraintsInstance;

        /// <summary>
        /// 为tableDescribe代表的表增加一个约束
        /// </summary>
        /// <param name="constraintName">约束名称</param>
        /// <param name="tableDescribe">数据表描述</param>
        /// <param name="fieldItems">要作为约束的列</param>
        public static bool AddConstraint ( string constraintName, TableDescribe tableDescribe, Dictionary<string, FieldItem> fieldItems ) => ConstraintsInstance.AddConstraint( constraintName, tableDescribe, fieldItems );

        /// <summary>
        /// 为tableDescribe代表的表增加一个约束
        /// </summary>
        /// <param name="constraintName">约束名称</param>
        /// <param name="constraintType">约束类型</param>
        /// <param name="tableDescribe">数据表描述</param>
        /// <param name="fields">要作为约束的列</param>
        public static bool AddConstraint ( string constraintName, ConstraintType constraintType, TableDescribe tableDescribe, string fields ) => ConstraintsInstance.AddConstraint( constraintName, constraintType, tableDescribe, fields );

        /// <summary>
        /// 为tableDescribe代表的表增加一个约束
        /// </summary>
        /// <param name="tableDescribe">数据表描述</param>
        /// <param name="constrainItem">要作为约束的列名以及约束</param>
        public static bool AddConstraint ( TableDescribe tableDescribe, Dictionary<string, ConstraintItem> constrainItem ) => ConstraintsInstance.AddConstraint( tableDescribe, constrainItem );

        /// <summary>
        /// 为tableDescribe代表的表增加一个约束
        /// </summary>
        /// <param name="constraintName">约束名称</param>
        /// <param name="constraintType">约束类型</param>
        /// <param name="tableDescribe">数据表描述</param>
        /// <param name="desTableSpace">指定约束所属的表空间</param>
        /// <param name="fields">要作为约束的列</param>
        public static bool AddConstraint ( string constraintName, ConstraintType constraintType, TableDescribe tableDescribe, string desTableSpace, string fields ) => ConstraintsInstance.AddConstraint( constraintName, constraintType, tableDescribe, desTableSpace, fields );

        /// <summary>
        /// 为tableDescribe代表的表增加一个约束
        /// </summary>
        /// <param name="tableDescribe">数据表描述</param>
        /// <param name="desTableSpace">指定约束所属的表空间</param>
        /// <param name="constrainItem">要作为约束的列名以及约束</param>
        public static bool AddConstraint ( TableDescribe tableDescribe, string desTableSpace, Dictionary<string, ConstraintItem> constrainItem ) => ConstraintsInstance.AddConstraint( tableDescribe, desTableSpace, constrainItem );

        /// <summary>
        /// 删除索引约束
        /// </summary>
        /// <param name="constraintName">约束名称</param>
        /// <param name="owner">约束所属者</param>
        public static bool DropIndexConstraint ( string constraintName, string owner ) => ConstraintsInstance.DropIndexConstraint( constraintName, owner );

        /// <summary>
        /// 删除Key约束
        /// </summary>
        /// <param name="constraintName">约束名称</param>
        /// <param name="tableDescribe">数据表描述</param>
        public static bool DropKeyConstraint ( string constraintName, TableDescribe tableDescribe ) => ConstraintsInstance.DropKeyConstraint( constraintName, tableDescribe );

        /// <summary>
        /// 删除约束
        /// </summary>
        /// <param name="constraintName">约束名称</param>
        /// <param name="constraintType">约束类型</param>
        /// <param name="tableDescribe">约束所属表</param>
        public static bool DropConstraint ( string constraintName, ConstraintType constraintType, TableDescribe tableDescribe ) => ConstraintsInstance.DropConstraint( constraintName, constraintType, tableDescribe );

        /// <summary>
        /// 取得数据库对象的约束
        /// </summary>
        /// <param name="constraintName">约束名称</param>
        /// <param name="constraintType">约束类型</param>
        /// <param name="tableDescribe">约束所属表</param>
        public static IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraint ( string constraintName, ConstraintType constraintType, TableDescribe tableDescribe ) => ConstraintsInstance.GetConstraint( constraintName, constraintType, tableDescribe );

        /// <summary>
        /// 取得数据库对象的约束
        /// </summary>
        /// <param name="constraintName">约束名称</param>
        /// <param name="tableDescribe">约束所属表</param>
        public static IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraint ( string constraintName, TableDescribe tableDescribe ) => ConstraintsInstance.GetConstraint( constraintName, tableDescribe );

        /// <summary>
        /// 取得表上的所有约束
        /// </summary>
        /// <param name="tableDescribe">约束所属表</param>
        public static IEnumerable<KeyValuePair<string, ConstraintItem>> GetAllConstraints ( TableDescribe tableDescribe ) => ConstraintsInstance.GetAllConstraints( tableDescribe );

        /// <summary>
        /// 取得表上的主键约束
        /// </summary>
        /// <param name="tableDescribe">约束所属表</param>
        public static IEnumerable<KeyValuePair<string, ConstraintItem>> GetPrimaryKey ( TableDescribe tableDescribe ) => ConstraintsInstance.GetPrimaryKey( tableDescribe );

        /// <summary>
        /// 检查该字段是否是该表的主键
        /// </summary>
        /// <param name="fieldItem"><see cref="FieldItem"/></param>
        /// <returns>true:是该字段的主键；false:不是该字段的主键</returns>
        public static bool IsPrimaryKey ( FieldItem fieldItem ) => ConstraintsInstance.IsPrimaryKey( fieldItem );

        /// <summary>
        /// 检查fieldName字段是否是tableDescribe所描述的表的主键
        /// </summary>
        /// <param name="tableDescribe"><see cref="TableDescribe"/></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static bool IsPrimaryKey ( TableDescribe tableDescribe, string fieldName ) => ConstraintsInstance.IsPrimaryKey( tableDescribe, fieldName );

        /// <summary>
        /// 取得数据库对象的主键名称，如果为空字符串，说明没有主键约束
        /// </summary>
        public static string GetPrimaryKeyName ( string tableName, string owner ) => ConstraintsInstance.GetPrimaryKeyName( tableName, owner );
        #endregion

        #region 字段操作

        /// <summary>
        /// Lazily creates and caches the field helper. It follows the same pattern as the other
        /// properties: built once, reused by every later FieldExists or IsNullable call, and
        /// throwing on every access for unsupported types.
        /// </summary>
        private static IFieldBase FieldInstance
        {
            get
            {
                if ( _fieldInstance is null )
                {
                    switch ( DataBaseType )
                    {
                        case DatabaseType.MySQL:
                            _fieldInstance = new MysqlFieldBase();
                            break;
                        case DatabaseType.ORACLE:
                            _fieldInstance = new OracleFieldBase();
                            break;
                        default:
                            // With no assignment before this throw, the field stays null, and each
                            // field call on an unsupported type reaches this line again.
                            throw new NotImplementedException( "其他数据库尚未实现" );
                    }
                }
                // From here on, both FieldExists and IsNullable forward their FieldItem straight
                // to this instance.
                return _fieldInstance;
            }
        }

        /// <summary>
        /// 检查指定字段是否存在
        /// </summary>
        /// <param name="fieldItem"></param>
        public static bool FieldExists ( FieldItem fieldItem ) => FieldInstance.FieldExists( fieldItem );

        /// <summary>
        /// 检查指定字段是否可以置空
        /// </summary>
        /// <param name="fieldItem"></param>
        public static Nullable IsNullable ( FieldItem fieldItem ) => FieldInstance.IsNullable( fieldItem );
        #endregion
    }
}
