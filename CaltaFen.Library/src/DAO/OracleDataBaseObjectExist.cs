/*
 * Answers existence questions about Oracle schema objects by querying the data dictionary through
 * the current context's IDao. Each public method forwards to a private helper, except the table
 * checks, which hand off to the Dao's own ExistsTable. The helpers share one pattern: reject an
 * empty name, map the enum to a dictionary object_type string with GetObjectName, bind trimmed
 * upper-case values as colon-prefixed parameters, run a scalar query and read the result. When no
 * owner is given, the owner filter falls back to the schema that Commonage.GetCurrentDbOwner
 * reports for that same Dao.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using CaltaFen.Nep.DA;
using CaltaFen.Nep;

namespace CaltaFen.Library.DAO
{
    internal class OracleDataBaseObjectExist : IDataBaseObjectExist<DataBaseObjectType>
    {
        #region sql语句

        /// <summary>
        /// 对象(表，视图，索引，存储过程等)存在语句
        /// object_name 为对象名或表名称
        /// owner为表拥用的schema（数据拥有者）
        /// object_type 为对象类型
        /// </summary>
        private const string ObjectExistSql = @"select count(*) from all_objects
                                                where object_name = :object_name and owner = :owner  and  object_type = :object_type";

        /// <summary>
        /// 对象(表，视图，索引，存储过程等)存在语句
        /// object_name 为对象名或表名称
        /// object_type 为对象类型
        /// </summary>
        private const string UserObjectExistSql = @"select count(*) from user_objects
                                                where object_name = :object_name and  object_type = :object_type";

        /// <summary>
        /// 对象(表，视图，索引，存储过程等)存在并有效语句
        /// object_name 为对象名或表名称
        /// object_type 为对象类型
        /// </summary>
        private const string UserObjectExistAndValidSql = @"select count(*) from all_objects
                                                where object_name = :object_name and owner = :owner  and  object_type = :object_type and status=:status";

        /// <summary>
        /// 主键存在
        /// </summary>
        private const string PkExistSql = @"select count(*)  from all_cons_columns";
        /// <summary>
        /// 获取约束名sql
        /// </summary>
        private const string GetConstraintSql = @"select constraint_name  from all_constraints";
        #endregion
        ///<summary>
        /// 表存在
        ///</summary>
        ///<param name="tableName">表名称</param>
        ///<returns>true 存在 false 不存在</returns>
        public bool TableExsist(string tableName)
        {
            // Table checks skip the dictionary queries in this class; the answer comes wholly from
            // the Dao's ExistsTable.
            return AppUtils.CurrentContext.Dao.ExistsTable(tableName);
        }

        ///<summary>
        /// 表存在
        ///</summary>
        ///<param name="tableName">表名称</param>
        ///<param name="owner">拥有者</param>
        ///<returns>true 存在 false 不存在</returns>
        public bool TableExsist(string tableName,string owner)
        {
            // Same delegation as the one-argument overload, with the owner passed through as
            // given, so any trimming or case folding is left to ExistsTable.
            return AppUtils.CurrentContext.Dao.ExistsTable(tableName,owner);
        }

        ///<summary>
        /// 索引存在
        ///</summary>
        ///<param name="indexName">索引名称</param>
        ///<returns>true 存在 false 不存在</returns>
        public bool IndexExsist(string indexName)
        {
            // Without an owner this goes to the user_objects query, so only indexes in the
            // connected schema count.
            return ObjectExsistCommon(indexName, DataBaseObjectType.Index);
        }

        ///<summary>
        /// 索引存在
        ///</summary>
        ///<param name="indexName">索引名称</param>
        ///<param name="owner">拥有者</param>
        ///<returns>true 存在 false 不存在</returns>
        public bool IndexExsist(string indexName, string owner)
        {
            // With an owner this queries all_objects; a null or empty owner falls back to the
            // connection's own schema rather than matching every schema.
            return ObjectExsistCommon(indexName, owner, DataBaseObjectType.Index);
        }

        ///<summary>
        /// 主键存在
        ///</summary>
        ///<param name="pkName">主键名称</param>
        ///<returns>true 存在 false 不存在</returns>
        public bool PrimaryKeyExsist(string pkName)
        {
            // Passing null makes PrimaryKeyExsistCommon use the current connection's owner.
            return PrimaryKeyExsistCommon(pkName,null);
        }

        ///<summary>
        /// 主键存在
        ///</summary>
        ///<param name="pkName">主键名称</param>
        ///<param name="owner">拥有者</param>
        ///<returns>true 存在 false 不存在</returns>
        public bool PrimaryKeyExsist(string pkName, string owner)
        {
            return PrimaryKeyExsistCommon(pkName, owner);
        }

        ///<summary>
        ///  存储过程,存在于当前数据库用户中的数据库对象存在
        ///</summary>
        ///<param name="objectName">数据库对象</param>
        ///<returns>true 存在 false 不存在</returns>
        public bool ObjectExsist(string objectName, DataBaseObjectType objecType)
        {
            // Any type that GetObjectName maps works here, not only procedures, and it is looked
            // up in user_objects, so only the connected schema is searched.
            return ObjectExsistCommon(objectName, objecType);
        }

        ///<summary>
        /// 对象存在
        ///</summary>
        ///<param name="objectName">对象名称</param>
        ///<returns>true 存在 false 不存在</returns>
        public bool ObjectExsist(string objectName, string owner, DataBaseObjectType objecType)
        {
            // The owner-qualified form, answered from all_objects with an owner filter.
            return ObjectExsistCommon(objectName, owner, objecType);
        }

        /// <summary>
        ///对象存在并有效
        /// </summary>
        /// <param name="objectName">对象名</param>
        /// <param name="owner">对象的拥有者</param>
        /// <param name="objecType">对象类型</param>
        /// <returns></returns>
        public bool ObjectExsistAndValid(string objectName, string owner, DataBaseObjectType objecType)
        {
            // Like the owner form of ObjectExsist, but an object only counts when its dictionary
            // status is VALID, so an existing object with any other status yields false.
            return ObjectExsistAndValidCommon(objectName, owner, objecType);
        }

        ///<summary>
        /// 获取约束名称
        ///</summary>
        ///<param name="tableName">表名称</param>
        ///<returns>约束名称</returns>
        public string GetConstraintName(string tableName,string owner, ConstraintType constraintType)
        {
            // Returns the first matching constraint name or null; a constraint type other than
            // PrimaryKey or Unique is looked up as a primary key.
            return GetConstraintNameCommon(tableName, owner, constraintType);
        }
        #region 基于存储过程，视图，函数，触发器等metalink数据字典查询 的存在

        /// <summary>
        /// 对象(表，视图，索引，存储过程等)存在方法
        /// </summary>
        /// <param name="objectName">对象名称或表名称</param>
        /// <param name="owner">拥有者</param>
        /// <param name="dboType">DataBaseObjectType 对象类型</param> 
        /// <returns>true 存在 false 不存在</returns>
        private bool ObjectExsistCommon(string objectName, string owner, DataBaseObjectType objecType)
        {
            // An empty name returns false before any Dao is fetched or any query is run.
            if (string.IsNullOrEmpty(objectName))
            {
                return false;
            }
            // Enum values with no case in GetObjectName give null here, which also short-circuits
            // to false instead of binding an empty object_type.
            string objectTypeName = GetObjectName(objecType);
            if (string.IsNullOrEmpty(objectTypeName))
            {
                return false;
            }
            IDao dao = AppUtils.CurrentContext.Dao;

            //参数
            //1.object_name
            IDaParameter parameterTableName = dao.CreateParameter();
            parameterTableName.DbType = DbType.String;
            parameterTableName.ParameterName = @"object_name";
            // Unquoted Oracle identifiers are stored in upper case in the dictionary, so a
            // caller's "emp_idx " must become "EMP_IDX" to match.
            parameterTableName.Value = objectName.Trim().ToUpper();

            //2.owner
            IDaParameter parameterOwner = dao.CreateParameter();
            parameterOwner.DbType = DbType.String;
            parameterOwner.ParameterName = @"owner";
            string ownerName = owner;
            if (string.IsNullOrEmpty(ownerName))//为空时赋值为当前连接的拥有者
            {
                // The default owner comes from the same Dao that runs the query, so it names the
                // schema of this connection.
                ownerName = Commonage.GetCurrentDbOwner(dao);
            }
            parameterOwner.Value = ownerName.Trim().ToUpper();

            //3.object_type
            IDaParameter parameterObjectType = dao.CreateParameter();
            parameterObjectType.DbType = DbType.String;
            parameterObjectType.ParameterName = @"object_type";
            // GetObjectName already returns upper-case text, so Trim and ToUpper leave it
            // unchanged.
            parameterObjectType.Value = objectTypeName.Trim().ToUpper();

            // Parameters are supplied in the order their placeholders appear in ObjectExistSql
            // (object_name, owner, object_type), which keeps them aligned whether the provider
            // binds by name or by position.
            var result = dao.ExecuteScalar(ObjectExistSql, new IDaParameter[] { parameterTableName, parameterOwner,parameterObjectType });

            // Null or DBNull means no usable count came back, and that is read as not existing.
            if (Equals(result, null) || Equals(result, DBNull.Value))
            {
                return false;
            }
            else
            {
                // The unboxing cast succeeds only if the provider returns count(*) as a boxed
                // decimal; any other numeric type would throw InvalidCastException here instead of
                // returning false.
                if ((decimal)result > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 对象(表，视图，索引，存储过程等)存在并有效方法
        /// </summary>
        /// <param name="objectName">对象名称或表名称</param>
        /// <param name="owner">拥有者</param>
        /// <param name="dboType">DataBaseObjectType 对象类型</param> 
        /// <returns>true 存在 false 不存在</returns>
        private bool ObjectExsistAndValidCommon(string objectName, string owner, DataBaseObjectType objecType)
        {
            // Same guards as ObjectExsistCommon: an empty name or an unmapped type returns false
            // without a query.
            if (string.IsNullOrEmpty(objectName))
            {
                return false;
            }
            string objectTypeName = GetObjectName(objecType);
            if (string.IsNullOrEmpty(objectTypeName))
            {
                return false;
            }
            IDao dao = AppUtils.CurrentContext.Dao;

            // The four slots are filled in placeholder order: object_name, owner, object_type,
            // status.
            IDaParameter[] parameters = new IDaParameter[4];
            //参数
            //1.object_name
            IDaParameter parameterTableName = dao.CreateParameter();
            parameterTableName.DbType = DbType.String;
            parameterTableName.ParameterName = @"object_name";
            parameterTableName.Value = objectName.Trim().ToUpper();
            parameters[0] = parameterTableName;

            //2.owner
            IDaParameter parameterOwner = dao.CreateParameter();
            parameterOwner.DbType = DbType.String;
            parameterOwner.ParameterName = @"owner";
            string ownerName = owner;
            if (string.IsNullOrEmpty(ownerName))//为空时赋值为当前连接的拥有者
            {
                ownerName = Commonage.GetCurrentDbOwner(dao);
            }
            parameterOwner.Value = ownerName.Trim().ToUpper();
            parameters[1] = parameterOwner;

            //3.object_type
            IDaParameter parameterObjectType = dao.CreateParameter();
            parameterObjectType.DbType = DbType.String;
            parameterObjectType.ParameterName = @"object_type";
            parameterObjectType.Value = objectTypeName.Trim().ToUpper();
            parameters[2] = parameterObjectType;

            //4.status
            IDaParameter parameterStatus = dao.CreateParameter();
            parameterStatus.DbType = DbType.String;
            parameterStatus.ParameterName = @"status";
            // Only rows whose status column equals VALID are counted; ToUpper does not change this
            // literal.
            parameterStatus.Value = "VALID".ToUpper();
            parameters[3] = parameterStatus;

            // Runs against all_objects with the owner filter, so objects in other schemas can be
            // checked, not just the connected one.
            var result = dao.ExecuteScalar(UserObjectExistAndValidSql, parameters);

            if (Equals(result, null) || Equals(result, DBNull.Value))
            {
                return false;
            }
            else
            {
                // A positive count means a valid object exists; the same decimal cast rule
                // applies.
                if ((decimal)result > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 对象(表，视图，索引，存储过程等)存在方法
        /// </summary>
        /// <param name="objectName">对象名称或表名称</param>
        /// <param name="dboType">DataBaseObjectType 对象类型</param> 
        /// <returns>true 存在 false 不存在</returns>
        private bool ObjectExsistCommon(string objectName, DataBaseObjectType objecType)
        {
            if (string.IsNullOrEmpty(objectName))
            {
                return false;
            }
            string objectTypeName = GetObjectName(objecType);
            if (string.IsNullOrEmpty(objectTypeName))
            {
                return false;
            }

            IDao dao = AppUtils.CurrentContext.Dao;

            // There is no owner parameter on this path: user_objects lists only the connected
            // schema's objects, so two parameters are enough.
            IDaParameter[] parameters = new IDaParameter[2];
            //参数
            IDaParameter parameterTableName = dao.CreateParameter();
            parameterTableName.DbType = DbType.String;
            parameterTableName.ParameterName = @"object_name";
            parameterTableName.Value = objectName.Trim().ToUpper();
            parameters[0] = parameterTableName;

            IDaParameter parameterObjectType = dao.CreateParameter();
            parameterObjectType.DbType = DbType.String;
            parameterObjectType.ParameterName = @"object_type";
            parameterObjectType.Value = objectTypeName.Trim().ToUpper();
            parameters[1] = parameterObjectType;

            // Answered from user_objects, so an owner cannot be named on this path.
            var result = dao.ExecuteScalar(UserObjectExistSql, parameters);

            if (Equals(result, null) || Equals(result, DBNull.Value))
            {
                return false;
            }
            else
            {
                if ((decimal)result > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 主键存在方法
        /// </summary>
        /// <param name="pkName">主键名称</param>
        /// <param name="owner">拥有者</param>
        /// <returns>true 存在 false 不存在</returns>
        private bool PrimaryKeyExsistCommon(string pkName, string owner)
        {
            // An empty constraint name returns false without touching the database.
            if (string.IsNullOrEmpty(pkName))
            {
                return false;
            }
            IDao dao = AppUtils.CurrentContext.Dao;

            StringBuilder sql = new StringBuilder(PkExistSql);
            sql.Append(@" WHERE ");
            // With ":" as {0} and the column name as {1}, this appends " constraint_name =
            // :constraint_name ", so the column and parameter names stay identical.
            sql.AppendFormat(@" {1} = {0}{1} ", ":", "constraint_name");

            //参数
            IDaParameter[] parameters = new IDaParameter[2];
            IDaParameter parameterTableName = dao.CreateParameter();
            parameterTableName.DbType = DbType.String;
            parameterTableName.ParameterName = @"constraint_name";
            parameterTableName.Value = pkName.Trim().ToUpper();
            parameters[0] = parameterTableName;
            sql.Append(@" AND ");
            // Yields " owner = :owner "; the full text becomes select count(*) from
            // all_cons_columns WHERE constraint_name = :constraint_name AND owner = :owner AND
            // rownum=1.
            sql.AppendFormat(@" {1} = {0}{1} ", ":", "owner");
            sql.Append(@" ");

            // rownum=1 stops at the first matching row, so the count is 0 or 1 even when the
            // constraint spans several columns and all_cons_columns holds one row per column.
            sql.Append(@" AND ").Append(@" rownum=1");
            IDaParameter parameterOwner = dao.CreateParameter();
            parameterOwner.DbType = DbType.String;
            parameterOwner.ParameterName = @"owner";
            string ownerName = owner;
            if (string.IsNullOrEmpty(ownerName))//为空时赋值为当前连接的拥有者
            {
                ownerName = Commonage.GetCurrentDbOwner(dao);
            }

            parameterOwner.Value = ownerName.Trim().ToUpper();
            parameters[1] = parameterOwner;

            // Parameters are in placeholder order, constraint_name then owner.
            object result = dao.ExecuteScalar(sql.ToString(), parameters);

            if (Equals(result, null) || Equals(result, DBNull.Value))
            {
                return false;
            }
            else
            {
                // Greater than zero means at least one row matched; the cast again requires a
                // boxed decimal.
                if ((decimal)result > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取约束名称方法
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="owner">拥有者</param>
        /// <returns>约束名称</returns>
        private string GetConstraintNameCommon(string tableName,string owner,ConstraintType constraintType)
        {
            // An empty table name returns null, the same value as a lookup that finds nothing.
            if (string.IsNullOrEmpty(tableName))
            {
                return null;
            }
            // Stays null for enum values other than PrimaryKey and Unique; the default is applied
            // later, after the SQL is built.
            string constraintTypeString = null;
            switch (constraintType)
            {
                case ConstraintType.PrimaryKey:
                    constraintTypeString = "P";
                    break;
                case ConstraintType.Unique:
                    constraintTypeString = "U";
                    break;
                default:
                    break;
            }
            IDao dao = AppUtils.CurrentContext.Dao;

            StringBuilder sql = new StringBuilder(GetConstraintSql);
            sql.Append(@" WHERE ");
            // Builds, one condition at a time, select constraint_name from all_constraints WHERE
            // table_name = :table_name AND owner = :owner AND constraint_type = :constraint_type
            // AND rownum=1.
            sql.AppendFormat(@" {1} = {0}{1} ", ":", "table_name");

            //参数
            IDaParameter[] parameters = new IDaParameter[3];
            IDaParameter parameterTableName = dao.CreateParameter();
            parameterTableName.DbType = DbType.String;
            parameterTableName.ParameterName = @"table_name";
            // Example: " emp " binds as "EMP".
            parameterTableName.Value = tableName.Trim().ToUpper();
            parameters[0] = parameterTableName;

            sql.Append(@" AND ");
            sql.AppendFormat(@" {1} = {0}{1} ", ":", "owner");
            sql.Append(@" ");
            IDaParameter parameterOwner = dao.CreateParameter();
            parameterOwner.DbType = DbType.String;
            parameterOwner.ParameterName = @"owner";
            string ownerName = owner;
            if (string.IsNullOrEmpty(ownerName))//为空时赋值为当前连接的拥有者
            {
                ownerName = Commonage.GetCurrentDbOwner(dao);
            }
            parameterOwner.Value = ownerName.Trim().ToUpper();
            parameters[1] = parameterOwner;

            sql.Append(@" ");
            sql.Append(@" AND ");
            sql.AppendFormat(@" {1} = {0}{1} ", ":", "constraint_type");
            sql.Append(@" ");
            sql.Append(@" ");

            // rownum=1 returns a single name even when a table has several unique constraints;
            // with no ORDER BY, which one comes back is not fixed.
            sql.Append(@" AND ").Append(@" rownum=1");
            // Any constraint type without a mapping is searched as a primary key ("P"), so
            // constraint_type is never bound as null.
            if (string.IsNullOrEmpty(constraintTypeString))
            {
                constraintTypeString = "P";
            }
            IDaParameter parameterObjectType = dao.CreateParameter();
            parameterObjectType.DbType = DbType.String;
            parameterObjectType.ParameterName = @"constraint_type";
            // The codes are already upper case, so unlike the name and owner they get no Trim or
            // ToUpper.
            parameterObjectType.Value = constraintTypeString;
            parameters[2] = parameterObjectType;

            object result = dao.ExecuteScalar(sql.ToString(), parameters);
            // When no constraint matches, ExecuteScalar returns no value, and null is returned.
            if (Equals(result, null) || Equals(result, DBNull.Value))
            {
                return null;
            }
            // The scalar is the constraint_name column of the first row, returned as text.
            return result.ToString();
        }
        /// <summary>
        /// 获取指定的数据库对象的描述
        /// </summary>
        /// <param name="dboType"></param>
        /// <returns></returns>
        private string GetObjectName(DataBaseObjectType dboType)
        {
            // Each string is the object_type text the dictionary views hold, including two-word
            // forms such as JAVA CLASS and PACKAGE BODY.
            switch (dboType)
            {
                case DataBaseObjectType.Table:
                    return "TABLE";
                case DataBaseObjectType.Index:
                    return "INDEX";
                case DataBaseObjectType.Procedure:
                    return "PROCEDURE";
                case DataBaseObjectType.Function:
                    return "FUNCTION";
                case DataBaseObjectType.Sequence:
                    return "SEQUENCE";
                case DataBaseObjectType.JavaClass:
                    return "JAVA CLASS";
                case DataBaseObjectType.JavaSource:
                    return "JAVA SOURCE";
                case DataBaseObjectType.Jobs:
                    return "JOB";
                case DataBaseObjectType.Packages:
                    return "PACKAGE";
                case DataBaseObjectType.PackagesBody:
                    return "PACKAGE BODY";
                case DataBaseObjectType.Synonyms:
                    return "SYNONYM";
                case DataBaseObjectType.Trigger:
                    return "TRIGGER";
                case DataBaseObjectType.Type:
                    return "TYPE";
                case DataBaseObjectType.TypeBody:
                    return "TYPE BODY";
                case DataBaseObjectType.View:
                    return "VIEW";
                case DataBaseObjectType.Cluster:
                    return "CLUSTER";
            }
            // Unmapped enum values give null, which every caller here treats as not existing.
            return null;
        }
        #endregion
    }
}
