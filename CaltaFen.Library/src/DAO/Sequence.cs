/*
 * Creates, drops and reads Oracle sequences by building SQL text from a SequenceDescribe and
 * running it through the current context's data access object. Each of the four operations first
 * rejects a null describe or an empty Name, then replaces an empty Owner with the schema of the
 * current connection before prefixing it to the name. Create and drop go through the DDL
 * operations, while currval and nextval are read as a scalar from dual. SequenceDescribe carries
 * the bounds as strings with defaults, so an instance with only Name set still yields a complete
 * CREATE statement.
 */
using System.Linq;
using System.Text;
using CaltaFen.Nep.DA;
using CaltaFen.Nep;
using CaltaFen.Library.DAO.DataBase;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// oracle数据库序列
    /// </summary>
    public class Sequence : ISequence
    {
        #region 接口

        /// <summary>
        /// 创建序列
        /// </summary>
        /// <param name="sequenceDescribe"></param>
        public void CreateSequence(SequenceDescribe sequenceDescribe)
        {
            // A null describe and a blank Name both raise the same DatabaseException carrying the
            // not-null parameter text.
            if (sequenceDescribe==null||string.IsNullOrEmpty(sequenceDescribe.Name))
            {
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }

            IDao dao = AppUtils.CurrentContext.Dao;
            StringBuilder sql = new StringBuilder();
            // Owner, Name and every option value are appended as text rather than bound, because
            // Oracle DDL statements do not take bind parameters.
            sql.Append("create").Append(" ");
            sql.Append("sequence").Append(" ");
            string owner = sequenceDescribe.Owner;
            if (string.IsNullOrEmpty(owner))
            {
                // With no owner given, the sequence is created in the schema of the current
                // connection.
                owner = Commonage.GetCurrentDbOwner(dao);
            }
            sql.Append(owner).Append(".");
            sql.Append(sequenceDescribe.Name).Append(" ");
            // With all defaults, owner APP and name S1, the text becomes "create sequence APP.S1
            // minvalue 1 maxvalue 9999999999999999999999999 start with 10000 increment by 1 cache
            // 20 ".
            sql.Append("minvalue").Append(" ").Append(sequenceDescribe.Minvalue).Append(" ");
            sql.Append("maxvalue").Append(" ").Append(sequenceDescribe.Maxvalue).Append(" ");
            sql.Append("start with").Append(" ").Append(sequenceDescribe.StartWith).Append(" ");
            sql.Append("increment by").Append(" ").Append(sequenceDescribe.IncrementBy).Append(" ");
            // Cache is written only when it is greater than 0. Otherwise Oracle applies its own
            // default.
            if (sequenceDescribe.Cache > 0)
            {
                sql.Append("cache").Append(" ").Append(sequenceDescribe.Cache.ToString()).Append(" ");
            }
            // When IsCycle or IsOrder is false nothing is written, which leaves Oracle's NOCYCLE
            // and NOORDER defaults in effect.
            if (sequenceDescribe.IsCycle)
            {
                sql.Append("cycle").Append(" ");
            }
            if (sequenceDescribe.IsOrder)
            {
                sql.Append("order").Append(" ");
            }
            dao.ForDdlOps().DoCreate(sql.ToString());
        }

        /// <summary>
        /// 删除序列
        /// </summary>
        /// <param name="sequenceDescribe">序列描述</param>
        public void DropSequence(SequenceDescribe sequenceDescribe)
        {
            if (sequenceDescribe == null || string.IsNullOrEmpty(sequenceDescribe.Name))
            {
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }
            StringBuilder sql = new StringBuilder();
            // Builds "DROP sequence OWNER.NAME "; only Owner and Name matter here, and the other
            // describe properties are ignored.
            sql.Append("DROP").Append(" ");
            sql.Append("sequence").Append(" ");
            IDao dao = AppUtils.CurrentContext.Dao;
            string owner = sequenceDescribe.Owner;
            if (string.IsNullOrEmpty(owner))
            {
                owner = Commonage.GetCurrentDbOwner(dao);
            }
            sql.Append(owner).Append(".");
            sql.Append(sequenceDescribe.Name).Append(" ");
            // The name is used as given, so the DROP succeeds only if it matches how the sequence
            // was created.
            dao.ForDdlOps().DoDrop(sql.ToString());
        }

        /// <summary>
        /// 获取当前序列值
        /// </summary>
        /// <param name="sequenceDescribe">序列描述</param>
        ///  <returns>序列</returns>
        public string Currval(SequenceDescribe sequenceDescribe)
        {
            if (sequenceDescribe == null || string.IsNullOrEmpty(sequenceDescribe.Name))
            {
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }
            StringBuilder sql = new StringBuilder();
            // The statement reads "select  OWNER.NAME.currval  from  dual"; the extra spaces are
            // harmless to Oracle.
            sql.Append("select ").Append(" ");
            IDao dao = AppUtils.CurrentContext.Dao;
            string owner = sequenceDescribe.Owner;
            if (string.IsNullOrEmpty(owner))
            {
                owner = Commonage.GetCurrentDbOwner(dao);
            }
            // Oracle allows currval only after nextval has been called for this sequence in the
            // same session, so a session that has not yet called nextval gets an error here
            // instead of a value.
            sql.Append(owner).Append(".").Append(sequenceDescribe.Name).Append(".").Append("currval").Append(" ");
            sql.Append(" from ").Append(" ");
            sql.Append("dual");
            // Returns the NUMBER value as text.
            object result = dao.ExecuteScalar(sql.ToString());
            return result.ToString();
        }

        /// <summary>
        /// 获取下一个序列值
        /// </summary>
        /// <param name="sequenceDescribe">序列描述</param>
        ///  <returns>序列</returns>
        public string Nextval(SequenceDescribe sequenceDescribe)
        {
            // Same validation and owner resolution as Currval; only the pseudo-column differs.
            if (sequenceDescribe == null || string.IsNullOrEmpty(sequenceDescribe.Name))
            {
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }
            StringBuilder sql = new StringBuilder();
            sql.Append("select ").Append(" ");
            IDao dao = AppUtils.CurrentContext.Dao;
            string owner = sequenceDescribe.Owner;
            if (string.IsNullOrEmpty(owner))
            {
                owner = Commonage.GetCurrentDbOwner(dao);
            }
            // Each call advances the sequence by IncrementBy, so with the defaults the first call
            // returns "10000" and the next "10001".
            sql.Append(owner).Append(".").Append(sequenceDescribe.Name).Append(".").Append("nextval").Append(" ");
            sql.Append(" from ").Append(" ");
            sql.Append("dual");
            object result = dao.ExecuteScalar(sql.ToString());
            return result.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 序列描述类
    /// </summary>
    public class SequenceDescribe
    {
        /// <summary>
        /// 序列名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 拥有者
        /// </summary>
        public string Owner { get; set; }

        /// <summary>
        /// 最小值
        /// </summary>
        public string Minvalue
        {
            get { return _minvalue; }
            set { _minvalue = value; }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        public string Maxvalue
        {
            get { return _maxvalue; }
            set { _maxvalue = value; }
        }

        /// <summary>
        /// 开始于
        /// </summary>
        public string StartWith
        {
            get { return _startWith; }
            set { _startWith = value; }
        }

        /// <summary>
        /// 每次自增
        /// </summary>
        public string IncrementBy
        {
            get { return _incrementBy; }
            set { _incrementBy = value; }
        }

        /// <summary>
        /// 缓存大小
        /// </summary>
        public int Cache
        {
            get { return _cache; }
            set { _cache = value; }
        }

        /// <summary>
        /// 是否循环
        /// </summary>
        public bool IsCycle { get; set; }

        /// <summary>
        /// 是否排序
        /// </summary>
        public bool IsOrder { get; set; }

        #region member

        /// <summary>
        /// These string defaults are appended verbatim by CreateSequence, so they must stay valid
        /// Oracle numeric literals.
        /// </summary>
        private string _minvalue = "1";
        private string _maxvalue = "9999999999999999999999999";
        private string _startWith = "10000";
        /// <summary>
        /// StartWith 10000 lies above Minvalue 1, as Oracle requires for an ascending sequence;
        /// changing one default without the other can make the CREATE fail.
        /// </summary>
        private string _incrementBy = "1";
        /// <summary>
        /// Defaults give: minvalue 1, start 10000, step 1, cache 20, no cycle, no order.
        /// </summary>
        private int _cache = 20;
        #endregion
    }
}
