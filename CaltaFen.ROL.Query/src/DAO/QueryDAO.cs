/*
 * Stores and reads query definitions, their groups, calibers, caliber groups and caliber items,
 * each kind in its own table. QueryDAOFactory returns a new DAO for each interface, and every DAO
 * forwards its calls to a DefineTable bound to one table name and to a getter and setter for the
 * row's ID. DefineTable builds the SQL, passes values as the named parameters @id, @a and @b, and
 * leaves the database work to QueryDb. Lookups by group or parent treat an ID of zero or less as
 * the root level and select the rows whose group or parent column is zero or less.
 */
using System;
using System.Collections.Generic;
using CaltaFen.ROL.Query.Caliber;

namespace CaltaFen.ROL.Query.DAO
{
    public interface IQueryModalDAO
    {
        int Insert(QueryModalDefine modal);
        void Update(QueryModalDefine modal);
        void Delete(int modalId);
        QueryModalDefine FindById(int modalId);
        /// <summary>
        /// Root query definitions are the rows of the given FunType whose GroupId is zero or less.
        /// </summary>
        List<QueryModalDefine> GetRootQueryModals(int funType);
        /// <summary>
        /// A groupId of zero or less gives the same rows as GetRootQueryModals.
        /// </summary>
        List<QueryModalDefine> GetQueryModalByGroupID(int groupId, int funType);
        List<QueryModalDefine> GetAllQueryModals(int funType);
        /// <summary>
        /// The value comes from QueryDb.NextId on the ID column of the definition table, the same
        /// one Insert uses for a row without an ID.
        /// </summary>
        int GetSeqForNext();
    }

    public interface IQueryModalGroupDAO
    {
        int Insert(QueryModalGroup group);
        void Update(QueryModalGroup group);
        void Delete(int groupId);
        QueryModalGroup FindById(int groupId);
        List<QueryModalGroup> GetRootQueryModalGroups(int funType);
        List<QueryModalGroup> GetChildQueryModalGroups(int groupId, int funType);
        int GetSeqForNext();
    }

    public interface ICaliberDAO
    {
        int Insert(CaliberDefine caliber);
        void Update(CaliberDefine caliber);
        void Delete(int caliberId);
        CaliberDefine QueryCaliberById(int caliberId);
        IList<CaliberDefine> QueryAllCalibers();
        IList<CaliberDefine> QueryCalibersByGroupId(int groupId);
    }

    public interface ICaliberGroupDAO
    {
        int Insert(CaliberGroup group);
        void Update(CaliberGroup group);
        void Delete(int groupId);
        CaliberGroup QueryCaliberGroupById(int groupId);
        IList<CaliberGroup> QueryAllCaliberGroups();
        IList<CaliberGroup> QueryCaliberGroupsByParentId(int parentId);
    }

    public interface ICaliberItemDAO
    {
        int Insert(CaliberItem item);
        void Update(CaliberItem item);
        void Delete(int itemId);
        CaliberItem QueryCaliberItemById(int itemId);
        IList<CaliberItem> QueryAllCaliberItemsByCaliberId(int caliberId);
    }

    /// <summary>The DAOs of the query definitions, over the tables of Sql/query.sql.</summary>
    public class QueryDAOFactory
    {
        /// <summary>
        /// Each call builds a new DAO; a DAO keeps nothing but its table binding, so instances can
        /// be swapped freely.
        /// </summary>
        public static IQueryModalDAO NewQueryModalDAOInstance()
        {
            return new QueryModalDAO();
        }

        public static IQueryModalGroupDAO NewQueryModalGroupDAOInstance()
        {
            return new QueryModalGroupDAO();
        }

        public static ICaliberDAO NewCaliberDAOInstance()
        {
            return new CaliberDAO();
        }

        public static ICaliberGroupDAO NewCaliberGroupDAOInstance()
        {
            return new CaliberGroupDAO();
        }

        public static ICaliberItemDAO NewCaliberItemDAOInstance()
        {
            return new CaliberItemDAO();
        }
    }

    /// <summary>The rows of one definition table, keyed by ID.</summary>
    internal class DefineTable<T> where T : class, new()
    {
        private readonly string _table;
        /// <summary>
        /// _getId and _setId let the generic table read and assign the ID without knowing the row
        /// type.
        /// </summary>
        private readonly Func<T, int> _getId;
        private readonly Action<T, int> _setId;

        public DefineTable(string table, Func<T, int> getId, Action<T, int> setId)
        {
            _table = table;
            _getId = getId;
            _setId = setId;
        }

        /// <summary>Inserts the item; one without an ID gets the next free one.</summary>
        public int Insert(T item)
        {
            // An ID of zero or less counts as unset. For example, a row with ID 0 takes NextId()
            // before the insert and that ID is returned, while a row with ID 7 is inserted and
            // returned as 7.
            if (_getId(item) <= 0)
                _setId(item, NextId());
            QueryDb.Insert(_table, item);
            // Read after the insert, so it returns the assigned ID when one was given.
            return _getId(item);
        }

        public void Update(T item)
        {
            // The row to change is matched on its ID column.
            QueryDb.Update(_table, "ID", item);
        }

        public void Delete(int id)
        {
            QueryDb.Delete(_table, "ID", id);
        }

        public T Find(int id)
        {
            // The id goes in as the @id parameter; only the table name, fixed at construction, is
            // placed in the SQL text.
            return QueryDb.One<T>("SELECT * FROM " + _table + " WHERE ID = @id", QueryDb.Int("id", id));
        }

        /// <summary>The rows meeting condition (with its parameters a and b), by OrderKey.</summary>
        public List<T> Where(string condition, int a = 0, int b = 0)
        {
            // Both @a and @b are bound on every call, even when the condition uses one or neither
            // of them; a null condition selects the whole table. Rows always come back in OrderKey
            // order.
            return QueryDb.List<T>("SELECT * FROM " + _table + (condition == null ? "" : " WHERE " + condition) + " ORDER BY OrderKey",
                QueryDb.Int("a", a), QueryDb.Int("b", b));
        }

        public int NextId()
        {
            return QueryDb.NextId(_table, "ID");
        }
    }

    internal class QueryModalDAO : IQueryModalDAO
    {
        /// <summary>
        /// The modal table's rows are keyed by QueryModalDefine.ID.
        /// </summary>
        private readonly DefineTable<QueryModalDefine> _rows = new DefineTable<QueryModalDefine>("SYS_QUERY_MODAL", m => m.ID, (m, id) => m.ID = id);

        public int Insert(QueryModalDefine modal) { return _rows.Insert(modal); }
        public void Update(QueryModalDefine modal) { _rows.Update(modal); }
        public void Delete(int modalId) { _rows.Delete(modalId); }
        public QueryModalDefine FindById(int modalId) { return _rows.Find(modalId); }
        public List<QueryModalDefine> GetRootQueryModals(int funType) { return _rows.Where("GroupId <= 0 AND FunType = @a", funType); }
        public List<QueryModalDefine> GetAllQueryModals(int funType) { return _rows.Where("FunType = @a", funType); }
        public int GetSeqForNext() { return _rows.NextId(); }

        public List<QueryModalDefine> GetQueryModalByGroupID(int groupId, int funType)
        {
            // With groupId 0 this returns the root rows; with groupId 5 and funType 2 the
            // condition reads GroupId = 5 AND FunType = 2, since a binds to groupId and b to
            // funType.
            return groupId <= 0 ? GetRootQueryModals(funType) : _rows.Where("GroupId = @a AND FunType = @b", groupId, funType);
        }
    }

    internal class QueryModalGroupDAO : IQueryModalGroupDAO
    {
        private readonly DefineTable<QueryModalGroup> _rows = new DefineTable<QueryModalGroup>("SYS_QUERY_MODAL_GROUP", g => g.ID, (g, id) => g.ID = id);

        public int Insert(QueryModalGroup group) { return _rows.Insert(group); }
        public void Update(QueryModalGroup group) { _rows.Update(group); }
        public void Delete(int groupId) { _rows.Delete(groupId); }
        public QueryModalGroup FindById(int groupId) { return _rows.Find(groupId); }
        /// <summary>
        /// Root groups are those whose ParentID is zero or less.
        /// </summary>
        public List<QueryModalGroup> GetRootQueryModalGroups(int funType) { return _rows.Where("ParentID <= 0 AND FunType = @a", funType); }
        public int GetSeqForNext() { return _rows.NextId(); }

        public List<QueryModalGroup> GetChildQueryModalGroups(int groupId, int funType)
        {
            // The same fallback as GetQueryModalByGroupID, but on ParentID: a groupId of zero or
            // less gives the root groups of that FunType.
            return groupId <= 0 ? GetRootQueryModalGroups(funType) : _rows.Where("ParentID = @a AND FunType = @b", groupId, funType);
        }
    }

    internal class CaliberDAO : ICaliberDAO
    {
        private readonly DefineTable<CaliberDefine> _rows = new DefineTable<CaliberDefine>("SYS_QUERY_CALIBER", c => c.ID, (c, id) => c.ID = id);

        public int Insert(CaliberDefine caliber) { return _rows.Insert(caliber); }
        public void Update(CaliberDefine caliber) { _rows.Update(caliber); }
        public void Delete(int caliberId) { _rows.Delete(caliberId); }
        public CaliberDefine QueryCaliberById(int caliberId) { return _rows.Find(caliberId); }
        /// <summary>
        /// With no condition, every caliber comes back, ordered by OrderKey.
        /// </summary>
        public IList<CaliberDefine> QueryAllCalibers() { return _rows.Where(null); }
        public IList<CaliberDefine> QueryCalibersByGroupId(int groupId) { return _rows.Where("GroupId = @a", groupId); }
    }

    internal class CaliberGroupDAO : ICaliberGroupDAO
    {
        private readonly DefineTable<CaliberGroup> _rows = new DefineTable<CaliberGroup>("SYS_QUERY_CALIBER_GROUP", g => g.ID, (g, id) => g.ID = id);

        public int Insert(CaliberGroup group) { return _rows.Insert(group); }
        public void Update(CaliberGroup group) { _rows.Update(group); }
        public void Delete(int groupId) { _rows.Delete(groupId); }
        public CaliberGroup QueryCaliberGroupById(int groupId) { return _rows.Find(groupId); }
        public IList<CaliberGroup> QueryAllCaliberGroups() { return _rows.Where(null); }
        /// <summary>
        /// Unlike the modal group lookups, a parentId of zero or less gets no root fallback here;
        /// it matches ParentID exactly.
        /// </summary>
        public IList<CaliberGroup> QueryCaliberGroupsByParentId(int parentId) { return _rows.Where("ParentID = @a", parentId); }
    }

    internal class CaliberItemDAO : ICaliberItemDAO
    {
        private readonly DefineTable<CaliberItem> _rows = new DefineTable<CaliberItem>("SYS_QUERY_CALIBER_ITEM", i => i.ID, (i, id) => i.ID = id);

        public int Insert(CaliberItem item) { return _rows.Insert(item); }
        public void Update(CaliberItem item) { _rows.Update(item); }
        public void Delete(int itemId) { _rows.Delete(itemId); }
        public CaliberItem QueryCaliberItemById(int itemId) { return _rows.Find(itemId); }
        /// <summary>
        /// The items of one caliber, by their CaliberId column, in OrderKey order.
        /// </summary>
        public IList<CaliberItem> QueryAllCaliberItemsByCaliberId(int caliberId) { return _rows.Where("CaliberId = @a", caliberId); }
    }
}
