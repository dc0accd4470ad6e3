/*
 * Reads and writes system options in the SYS_OPTION table, and per-task overrides of those options
 * in SYS_OPTION_BY_TASK, through an IDao with named parameters whose prefix comes from
 * Helper.ParameterToken. The read methods first check that their table exists and return null when
 * it does not. The write methods build a MySQL statement or, for other databases, a DECLARE/BEGIN
 * block that updates a matching row or inserts a new one. After a write runs, they pass the same
 * values to SystemOptionManager. Write failures are caught and handed to context.MarkException
 * rather than thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using CaltaFen.Nep.DA;
using CaltaFen.Library.DAO;
using CaltaFen.Nep;

namespace CaltaFen.ROL.SystemOption
{
    public class SystemOptionDao : ISystemOptionDao
    {
        protected const string OptionTableName = "SYS_OPTION";
        protected const string OPTION_ID = "S_ID";
        protected const string OPTION_GROUP = "S_GROUP";
        protected const string OPTION_CODE = "S_CODE";
        protected const string OPTION_TITLE = "S_TITLE";
        protected const string OPTION_VALUE = "S_VALUE";
        protected const string OPTION_MAXVALUE = "S_MAX";
        protected const string OPTION_MINVALUE = "S_MIN";
        protected const string OPTION_ORDER = "S_ORDER";
        protected const string OPTION_USER_CONTROLLABLE = "S_CONTROLLABLE";
        protected const string OptionRelatedTaskTableName = "SYS_OPTION_BY_TASK";
        protected const string OptionRelatedTask_CODE = "S_CODE";
        protected const string OptionRelatedTask_GROUP = "S_GROUP";
        protected const string OptionRelatedTask_TASK = "S_TASKID";
        protected const string OptionRelatedTask_VALUE = "S_VALUE";
        static bool _tableExist = false;
        static bool _relatedTaskTableExist = false;
        public static bool OptionTableExist
        {
            get
            {
                // Only a true result is kept. While the table is missing, each access asks the
                // database again, so a table created later is picked up.
                if (_tableExist == false)
                {
                    _tableExist = AppUtils.CurrentContext.Dao.ExistsTable(OptionTableName);
                }
                return _tableExist;
            }
        }

        /// <summary>
        /// A new DatabaseHelper is built on each access; this class uses it only for
        /// ParameterToken.
        /// </summary>
        private DatabaseHelper Helper
        {
            get
            {
                return new DatabaseHelper(AppUtils.CurrentContext);
            }
        }
        public static bool OptionRelatedTaskTableExist
        {
            get
            {
                if (_relatedTaskTableExist == false)
                {
                    _relatedTaskTableExist = AppUtils.CurrentContext.Dao.ExistsTable(OptionRelatedTaskTableName);
                }
                return _relatedTaskTableExist;
            }
        }

        /// <summary>
        /// Returns the first row that matches both code and group. It returns null when the table
        /// is missing or no row matches.
        /// </summary>
        public SystemOptionAttribute GetSystemOptionValue(string code, string group, IDao dao)
        {
            if (!OptionTableExist)
            {
                return null;
            }
            StringBuilder sql = new StringBuilder();
            sql.Append("select * ");
            sql.Append(" from  ");
            sql.Append(OptionTableName);
            sql.Append(" WHERE ");
            // If the token were ':', this would append " S_CODE = :SCODE AND S_GROUP = :SGROUP".
            sql.AppendFormat(" S_CODE = {0}SCODE AND S_GROUP = {0}SGROUP", Helper.ParameterToken);

            IDaParameter paramCode = dao.CreateParameter("SCODE", DbType.String, code);
            IDaParameter paramGroup = dao.CreateParameter("SGROUP", DbType.String, group);
            SystemOptionAttribute attribute = null;


            using (var reader = dao.ExecuteReader(sql.ToString(), paramCode, paramGroup))
            {
                while (reader.Read())
                {
                    attribute = new SystemOptionAttribute();

                    attribute.Code = reader["S_CODE"].ToString();
                    attribute.Title = reader[OPTION_TITLE].ToString();
                    // int.Parse throws if S_ORDER is NULL or not numeric. The using block still
                    // disposes the reader.
                    attribute.Order = int.Parse(reader[OPTION_ORDER].ToString());
                    attribute.Group = reader["S_GROUP"].ToString();
                    int tmpControllable;
                    // Only a stored value of exactly 1 counts as controllable. For example, "1"
                    // gives true, while "2", "" or NULL give false.
                    attribute.UserControllable = (int.TryParse(reader[OPTION_USER_CONTROLLABLE].ToString(), out tmpControllable)
                        ? (tmpControllable == 1 ? 1 : 0) : 0) != 0;

                    // DBNull is turned into null so callers can test the value with a plain null
                    // check.
                    attribute.Value = reader["S_VALUE"];
                    if (attribute.Value is DBNull)
                    {
                        attribute.Value = null;
                    }
                    // Stops after the first row, so any further rows with the same code and group
                    // are ignored.
                    break;
                }
            }
            return attribute;
        }

        /// <summary>
        /// Filters on code only. If several groups use the same code, the row returned is whichever
        /// the database yields first.
        /// </summary>
        public SystemOptionAttribute GetSystemOptionValue(string code, IDao dao)
        {
            if (!OptionTableExist)
            {
                return null;
            }
            StringBuilder sql = new StringBuilder();
            sql.Append("select * ");
            sql.Append(" from  ");
            sql.Append(OptionTableName);
            sql.Append(" WHERE ");
            sql.AppendFormat(" S_CODE ={0}SCODE", Helper.ParameterToken);

            IDaParameter paramCode = dao.CreateParameter("SCODE", DbType.String, code);

            SystemOptionAttribute attribute = null;


            using (var reader = dao.ExecuteReader(sql.ToString(), paramCode))
            {
                while (reader.Read())
                {
                    attribute = new SystemOptionAttribute();

                    attribute.Code = reader["S_CODE"].ToString();
                    attribute.Title = reader[OPTION_TITLE].ToString();
                    attribute.Order = int.Parse(reader[OPTION_ORDER].ToString());
                    attribute.Group = reader["S_GROUP"].ToString();
                    int tmpControllable;
                    attribute.UserControllable = (int.TryParse(reader[OPTION_USER_CONTROLLABLE].ToString(), out tmpControllable)
                        ? (tmpControllable == 1 ? 1 : 0) : 0) != 0;

                    attribute.Value = reader["S_VALUE"];
                    if (attribute.Value is DBNull)
                    {
                        attribute.Value = null;
                    }
                    break;
                }
            }
            return attribute;
        }

        /// <summary>
        /// Builds "UPDATE table SET col=token+P0,col=token+P1,... WHERE condition" with one string
        /// parameter per dictionary entry. For example, {S_VALUE: 5, S_ORDER: 2} gives
        /// "S_VALUE=&lt;token&gt;P0,S_ORDER=&lt;token&gt;P1" with the values "5" and "2". The
        /// condition is appended as raw SQL text.
        /// </summary>
        public void UpdateFieldValue(string tableName, Dictionary<string, object> update, string condition, IDao dao)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE ");
            sql.Append(tableName);
            sql.Append(" SET ");
            List<IDaParameter> parameters = new List<IDaParameter>();
            foreach (KeyValuePair<string, object> kp in update)
            {
                // The name comes from the current parameter count, so the names run P0, P1, ... in
                // dictionary order and never repeat.
                string paramName = "P" + parameters.Count;
                sql.Append(kp.Key + "=" + Helper.ParameterToken + paramName);
                sql.Append(",");
                parameters.Add(dao.CreateParameter(paramName, DbType.String, Convert.ToString(kp.Value)));
            }

            // Strips the comma after the last assignment.
            sql.Remove(sql.Length - 1, 1);
            sql.Append(" WHERE ");
            sql.Append(condition);
            dao.ExecuteNonQuery(sql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// Returns the stored S_ID for this code and group if a row exists, otherwise a new Guid
        /// string. Update uses this so that writing an existing option keeps its id.
        /// </summary>
        private string GetID(string code, string group, IContext context)
        {
            IDao dao = context.Dao;
            // Runs as a separate query on context.Dao before Update's write statement is executed.
            string sql = string.Format("SELECT " + OPTION_ID + " FROM SYS_OPTION WHERE S_CODE={0}SCODE AND " + OPTION_GROUP + "={0}SGROUP", Helper.ParameterToken);

            IDaParameter pcode = dao.CreateParameter("SCODE", DbType.String, code);
            IDaParameter pGroup = dao.CreateParameter("SGROUP", DbType.String, group);

            using (var reader = dao.ExecuteReader(sql, pcode, pGroup))
            {
                while (reader.Read())
                {
                    return reader[OPTION_ID].ToString();
                }
            }
            return Guid.NewGuid().ToString();
        }

        #region ISystemOptionDao 成员

        public void Update(string code, string title, string group, object value, int order, IContext context)
        {
            IDao dao = context.Dao;
            try
            {
                StringBuilder sql = new StringBuilder();
                // On MySQL an existing row is updated in place, so S_CONTROLLABLE, which is not in
                // the column list, keeps its value as in the other branch's UPDATE; that UPDATE also
                // leaves S_TITLE unchanged.
                if (dao.DatabaseType == DatabaseType.MySql)
                {
                    sql.AppendFormat(" INSERT INTO  SYS_OPTION (S_ID,S_GROUP,S_CODE,S_TITLE,S_VALUE,S_ORDER) VALUES({0}SID,{0}SGROUP,{0}SCODE,{0}STITLE,{0}SVALUE,{0}SORDER) ON DUPLICATE KEY UPDATE S_TITLE={0}STITLE,S_VALUE={0}SVALUE,S_ORDER={0}SORDER;", Helper.ParameterToken);
                }
                else
                {
                    // For databases other than MySQL, an anonymous block counts the matching rows
                    // into I, then either updates S_VALUE and S_ORDER or inserts a full row.
                    sql.Append("DECLARE I INT; ");
                    sql.Append(" BEGIN ");
                    sql.AppendFormat(" SELECT COUNT(*) INTO I FROM SYS_OPTION WHERE S_CODE={0}SCODE AND " + OPTION_GROUP + "={0}SGROUP; ", Helper.ParameterToken);
                    sql.Append(" IF I>0 THEN ");
                    sql.AppendFormat(" UPDATE SYS_OPTION SET S_VALUE ={0}SVALUE,S_ORDER ={0}SORDER WHERE S_CODE={0}SCODE AND " + OPTION_GROUP + "={0}SGROUP;", Helper.ParameterToken);
                    sql.Append(" ELSE   ");
                    sql.AppendFormat(" INSERT INTO SYS_OPTION (S_ID,S_GROUP,S_CODE,S_TITLE,S_VALUE,S_ORDER) VALUES({0}SID,{0}SGROUP,{0}SCODE,{0}STITLE,{0}SVALUE,{0}SORDER);", Helper.ParameterToken);
                    sql.Append(" END IF; ");
                    sql.Append(" END;");
                }


                // The same six parameters are bound in both branches. SID only takes effect when a
                // row is inserted.
                IDaParameter pid = dao.CreateParameter("SID", DbType.String, GetID(code, group, context));
                IDaParameter pcode = dao.CreateParameter("SCODE", DbType.String, code);
                IDaParameter ptitle = dao.CreateParameter("STITLE", DbType.String, title);
                IDaParameter pgroup = dao.CreateParameter("SGROUP", DbType.String, group);
                IDaParameter pvalue = dao.CreateParameter("SVALUE", DbType.String, value);
                // The int order is bound with DbType.String, so the database receives it as text.
                IDaParameter porder = dao.CreateParameter("SORDER", DbType.String, order);

                dao.ExecuteNonQuery(sql.ToString(), pid, pcode, ptitle, pgroup, pvalue, porder);

                // Only reached once ExecuteNonQuery returns without throwing. If the SQL fails,
                // SystemOptionManager is not told of the new value.
                SystemOptionManager.UpdateSystemOption(code, group, value);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown and this method returns void, so callers learn of
                // a failure only through the context.
                context.MarkException(ex);
            }
        }

        #endregion

        #region ISystemOptionDao 成员

        public DataTable GetOptionValues(IDao dao)
        {
            // Reads every row, without the table-existence check the read methods use. Tables[0]
            // is the first result set.
            return dao.ExecuteDataSet("SELECT " + OPTION_CODE + "," + OPTION_GROUP + "," + OPTION_VALUE + "," + OPTION_USER_CONTROLLABLE + " FROM " + OptionTableName).Tables[0];
        }

        #endregion

        #region ISystemOptionDao 成员


        /// <summary>
        /// Makes sure the option has a SYS_OPTION row, then deletes the listed task overrides, then
        /// writes the given ones. List entries are strings of the form "taskId|value". Returns true
        /// only when the SYS_OPTION row had to be inserted; it returns false when only task rows
        /// changed or when an exception occurred.
        /// </summary>
        public bool Update(ArrayList taskIdList, ArrayList deleteTaskIdList, string relatedTaskOptionCode, string relatedTaskOptionGroup, string relatedTaskOptionTitle, object relatedTaskOptionValue, string relatedTaskOptionOrder, IContext context)
        {
            bool result = false;
            IDao dao = context.Dao;
            try
            {

                StringBuilder sql = new StringBuilder();
                /* 在SYS_OPTION里如果没有此选项，就插入一条service的。*/
                sql.AppendFormat("SELECT COUNT(*) AS COUNT FROM SYS_OPTION WHERE S_CODE={0}SCODE AND " + OPTION_GROUP + "={0}SGROUP", Helper.ParameterToken);
                IDaParameter p1 = dao.CreateParameter("SCODE", DbType.String, relatedTaskOptionCode);
                IDaParameter p2 = dao.CreateParameter("SGROUP", DbType.String, relatedTaskOptionGroup);
                DataSet ds = dao.ExecuteDataSet(sql.ToString(), p1, p2);
                // COUNT is read back as text and parsed. A result of "0" means the option row is
                // missing and gets inserted with a new Guid id.
                if (int.Parse(ds.Tables[0].Rows[0]["COUNT"].ToString()) == 0)
                {
                    // Empties the builder so the next statement can reuse it.
                    sql.Remove(0, sql.ToString().Length);
                    sql.AppendFormat("INSERT INTO SYS_OPTION (S_ID,S_GROUP,S_CODE,S_TITLE,S_VALUE,S_ORDER) VALUES({0}SID,{0}SGROUP,{0}SCODE,{0}STITLE,{0}SVALUE,{0}SORDER)", Helper.ParameterToken);
                    IDaParameter pid = dao.CreateParameter("SID", DbType.String, Guid.NewGuid().ToString());
                    IDaParameter pcode = dao.CreateParameter("SCODE", DbType.String, relatedTaskOptionCode);
                    IDaParameter ptitle = dao.CreateParameter("STITLE", DbType.String, relatedTaskOptionTitle);
                    IDaParameter pgroup = dao.CreateParameter("SGROUP", DbType.String, relatedTaskOptionGroup);
                    IDaParameter pvalue = dao.CreateParameter("SVALUE", DbType.String, relatedTaskOptionValue);
                    IDaParameter porder = dao.CreateParameter("SORDER", DbType.String, relatedTaskOptionOrder);

                    dao.ExecuteNonQuery(sql.ToString() , pid, pcode, ptitle, pgroup, pvalue, porder);
                    result = true;
                }

                /*删除关联任务*/
                foreach (object obj in deleteTaskIdList)
                {
                    // For example, "12|true" splits into "12" and "true". Only id[0] is used here,
                    // so "12" alone also works. A non-numeric id makes int.Parse throw, and
                    // statements already run are not rolled back by this method.
                    string[] id = obj.ToString().Split('|');
                    sql.Remove(0, sql.ToString().Length);
                    sql.Append("DELETE FROM ");
                    sql.Append(OptionRelatedTaskTableName);
                    sql.Append(" WHERE ");
                    sql.AppendFormat(" S_CODE ={0}SCODE AND " + OPTION_GROUP + " ={0}SGROUP AND S_TASKID ={0}STASKID", Helper.ParameterToken);
                    IDaParameter p3 = dao.CreateParameter("SCODE", DbType.String, relatedTaskOptionCode);
                    IDaParameter p4 = dao.CreateParameter("SGROUP", DbType.String, relatedTaskOptionGroup);
                    // The task id is parsed to int but bound as DbType.String, whereas the insert
                    // below binds it as DbType.Int32.
                    IDaParameter p5 = dao.CreateParameter("STASKID", DbType.String, int.Parse(id[0]));
                    dao.ExecuteNonQuery(sql.ToString(), p3, p4, p5);

                    // Runs once per deleted task, right after that task's row has been deleted.
                    SystemOptionManager.DeleteSystemOptionRelatedTask(relatedTaskOptionCode, relatedTaskOptionGroup, id[0]);
                }

                /*修改或添加选项关联的任务，用于根据每个任务来自定义配置选项*/
                foreach (object obj in taskIdList)
                {
                    // Each entry needs both parts. An entry like "12" with no '|' makes id[1]
                    // throw IndexOutOfRangeException, which the catch below handles.
                    string[] id = obj.ToString().Split('|');

                    sql.Remove(0, sql.ToString().Length);
                    if (dao.DatabaseType == DatabaseType.MySql)
                    {
                        // REPLACE INTO makes MySQL delete any existing row that conflicts on a
                        // unique key and insert the new row.
                        sql.AppendFormat(" REPLACE INTO  SYS_OPTION_BY_TASK (S_GROUP,S_CODE,S_TASKID,S_VALUE) VALUES({0}SGROUP,{0}SCODE,{0}STASKID,{0}SVALUE);", Helper.ParameterToken);
                    }
                    else
                    {
                        sql.Append("DECLARE I INT; ");
                        sql.Append(" BEGIN ");
                        sql.AppendFormat(" SELECT COUNT(*) INTO I FROM SYS_OPTION_BY_TASK WHERE S_CODE={0}SCODE AND " + OPTION_GROUP + " = {0}SGROUP AND S_TASKID={0}STASKID; ", Helper.ParameterToken);
                        sql.Append(" IF I>0 THEN ");
                        sql.AppendFormat(" UPDATE SYS_OPTION_BY_TASK SET S_VALUE ={0}SVALUE WHERE S_CODE={0}SCODE AND " + OPTION_GROUP + " ={0}SGROUP AND S_TASKID={0}STASKID;", Helper.ParameterToken);
                        sql.Append(" ELSE   ");
                        sql.AppendFormat(" INSERT INTO SYS_OPTION_BY_TASK (S_GROUP,S_CODE,S_TASKID,S_VALUE) VALUES({0}SGROUP,{0}SCODE,{0}STASKID,{0}SVALUE);", Helper.ParameterToken);
                        sql.Append(" END IF; ");
                        sql.Append(" END;");
                    }
                    IDaParameter p6 = dao.CreateParameter("SGROUP", DbType.String, relatedTaskOptionGroup);
                    IDaParameter p7 = dao.CreateParameter("SCODE", DbType.String, relatedTaskOptionCode);
                    IDaParameter p8 = dao.CreateParameter("STASKID", DbType.Int32, int.Parse(id[0]));
                    // The text after '|' is stored as the override value exactly as given.
                    IDaParameter p9 = dao.CreateParameter("SVALUE", DbType.String, id[1]);
                    dao.ExecuteNonQuery(sql.ToString(), p6, p7, p8, p9);

                    // Runs once per written task with the same id and value that were just stored.
                    SystemOptionManager.UpdateSystemOptionRelatedTask(relatedTaskOptionCode, relatedTaskOptionGroup, id[0], id[1]);
                }

            }
            catch (Exception ex)
            {
                context.MarkException(ex);
            }
            return result;
        }

        #endregion

        #region ISystemOptionDao 成员

        /// <summary>
        /// Returns null when SYS_OPTION_BY_TASK is missing, and an empty ArrayList when no task
        /// overrides this option. Each element is a SystemOptionRelatedTask.
        /// </summary>
        public ArrayList GetSystemOptionRelatedTaskValue(string code, string group, IDao dao)
        {
            if (!OptionRelatedTaskTableExist)
            {
                return null;
            }
            StringBuilder sql = new StringBuilder();
            sql.Append("select * ");
            sql.Append(" from  ");
            sql.Append(OptionRelatedTaskTableName);
            sql.Append(" WHERE ");
            sql.AppendFormat(" S_CODE ={0}SCODE AND " + OPTION_GROUP + " ={0}SGROUP", Helper.ParameterToken);

            IDaParameter paramCode = dao.CreateParameter("SCODE", DbType.String, code);
            IDaParameter paramGroup = dao.CreateParameter("SGROUP", DbType.String, group);
            ArrayList result = new ArrayList();

            using (var reader = dao.ExecuteReader(sql.ToString(), paramCode, paramGroup))
            {
                while (reader.Read())
                {
                    SystemOptionRelatedTask optionRelatedTask = new SystemOptionRelatedTask();

                    optionRelatedTask.Code = reader["S_CODE"].ToString();
                    optionRelatedTask.Group = reader["S_GROUP"].ToString();
                    // Int32.Parse throws if a stored task id is NULL or not numeric.
                    optionRelatedTask.TaskId = Int32.Parse(reader[OptionRelatedTask_TASK].ToString());
                    // DBNull is turned into null below, matching how GetSystemOptionValue treats
                    // option values.
                    optionRelatedTask.UseValue = reader["S_VALUE"];
                    if (optionRelatedTask.UseValue is DBNull)
                    {
                        optionRelatedTask.UseValue = null;
                    }
                    result.Add(optionRelatedTask);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true once the DELETE and the SystemOptionManager call both finish, even if no
        /// row matched. It returns false if either throws.
        /// </summary>
        public bool DeleteSystemOptionRelatedTask(string code, string group, string taskid, IContext context)
        {
            bool result = false;
            IDao dao = context.Dao;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("DELETE FROM ");
                sql.Append(OptionRelatedTaskTableName);
                sql.Append(" WHERE ");
                sql.AppendFormat(" S_CODE ={0}SCODE AND " + OPTION_GROUP + " ={0}SGROUP AND S_TASKID ={0}STASKID", Helper.ParameterToken);

                IDaParameter pcode = dao.CreateParameter("SCODE", DbType.String, code);
                IDaParameter pGroup = dao.CreateParameter("SGROUP", DbType.String, group);
                IDaParameter ptaskid = dao.CreateParameter("STASKID", DbType.String, taskid);
                dao.ExecuteNonQuery(sql.ToString(), pcode, pGroup, ptaskid);

                SystemOptionManager.DeleteSystemOptionRelatedTask(code, group, taskid);
                result = true;
            }
            catch (Exception ex)
            {
                context.MarkException(ex);
            }
            return result;
        }

        /// <summary>
        /// Only updates an existing override and never inserts one. If no row matches, nothing is
        /// stored, yet SystemOptionManager is still updated and true is returned.
        /// </summary>
        public bool UpdateSystemOptionRelatedTask(string code, string group, string taskid, string uservalue, IContext context)
        {
            bool result = false;
            IDao dao = context.Dao;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE ");
                sql.Append(OptionRelatedTaskTableName);
                sql.AppendFormat(" SET S_VALUE ={0}SVALUE", Helper.ParameterToken);
                sql.AppendFormat(" WHERE S_CODE ={0}SCODE AND " + OPTION_GROUP + " ={0}SGROUP AND S_TASKID ={0}STASKID", Helper.ParameterToken);

                IDaParameter pcode = dao.CreateParameter("SCODE", DbType.String, code);
                IDaParameter pGroup = dao.CreateParameter("SGROUP", DbType.String, group);
                IDaParameter ptaskid = dao.CreateParameter("STASKID", DbType.String, taskid);
                IDaParameter pvalue = dao.CreateParameter("SVALUE", DbType.String, uservalue);

                dao.ExecuteNonQuery(sql.ToString(), pcode, pGroup, ptaskid, pvalue);

                SystemOptionManager.UpdateSystemOptionRelatedTask(code, group, taskid, uservalue);
                result = true;
            }
            catch (Exception ex)
            {
                context.MarkException(ex);
            }
            return result;
        }

        #endregion
    }
}
