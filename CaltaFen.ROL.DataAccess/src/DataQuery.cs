/*
 * Builds and runs SQL queries over the data tables, and writes edited rows back. Callers add
 * columns, filters, order and paging to a CommonQuery, which only records them in a QueryColumn
 * list and an order-by list. At run time a SqlBuilder turns that state into SQL, parameters and
 * key fields. Execute counts the rows, reads one page into a DataTable, and attaches a Commit
 * callback only for the writable flat query. Commit writes each row's own-table fields back, by
 * insert or by key update. Column indexes returned when columns are added are the positions used
 * by filtering, gathering, aliasing and the result row values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using com.miletra.expression.common;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.DataAccess
{
    /// <summary>How a grouping query sums its rows.</summary>
    public enum SummarizingMethod
    {
        OriginalValue = 0,
        ByTable = 1
    }

    /// <summary>
    /// Raised just before the query's SQL is built, so a handler can still change the columns,
    /// filters or paging that the run will use.
    /// </summary>
    public delegate bool BeforeExcuteHandler(ICommonQuery query);

    public delegate bool BeforeGroupExcuteHandler(ICommonQuery query);

    /// <summary>
    /// A query of the data tables. Its columns are fields, expressions (TABLE[FIELD] or [FIELD],
    /// or a "text" constant), captions looked up in an entity view, or plain SQL; its rows are
    /// filtered by RowFilter (the same expressions, with = &lt;&gt; &gt; &gt;= &lt; &lt;=, and, or,
    /// not, like and brackets), by value lists per column and by MasterKeys (business key =
    /// value). The tables of the columns are joined on the business keys they share. DataAreaCode
    /// and DefaultTaskId are kept for the caller; they do not filter the rows.
    /// </summary>
    public interface ICommonQuery
    {
        string RowFilter { get; set; }
        NameValueSet MasterKeys { get; set; }
        string DataAreaCode { get; set; }
        int DefaultTaskId { get; set; }

        int AddColumn(FieldDefine field);
        /// <summary>Adds the column of what a form cell links to: its field (an id) or its expression.</summary>
        int AddColumn(DataLinkDefine link);
        int AddExpressionColumn(string expression);
        int AddCaptionLookupColumn(FieldDefine field, int entityViewId);
        int AddCustomSqlColumn(string sql, FieldType dataType, int size);
        /// <summary>Adds a column with the rank of each row by field (1 for the first).</summary>
        int AddSortNoItem(FieldDefine field, bool desc, int series);
        void AddOrderByItem(FieldDefine field, bool desc);
        void AddOrderByItem(string expression, bool desc);
        /// <summary>
        /// Keeps only the rows whose value in that column is one of the given values.
        /// </summary>
        void SetColumnFilterValueList(int columnIndex, IList<string> values);
        /// <summary>The alias under which the table of a column stands in the SQL.</summary>
        string QueryTableAlias(IContext context, int columnIndex);
    }

    public interface IDataQuery : ICommonQuery
    {
        event BeforeExcuteHandler BeforeExcuteEvent;
        /// <summary>Gives only page pageIndex (from 0) of pageSize rows; 0 rows means all.</summary>
        void SetPagingInfo(int pageSize, int pageIndex);
        IDataTable ExecuteQuery(IContext context);
        IReadonlyTable ExecuteReader(IContext context);
        /// <summary>The ids of the task's check formulas (not calculation ones) that name a field of the query's columns.</summary>
        List<int> GetRelatedCheckFormulaIds(IContext context, int taskId);
    }

    /// <summary>A query whose rows are grouped by GroupingColumns; the other columns are summed by their gather type.</summary>
    public interface IGroupingQuery : ICommonQuery
    {
        event BeforeGroupExcuteHandler BeforeExcuteEvent;
        List<int> GroupingColumns { get; }
        SummarizingMethod SummarizingMethod { get; set; }
        /// <summary>Adds the subtotal rows of each grouping level and the grand total.</summary>
        bool RollUp { get; set; }
        void SetGatherType(int columnIndex, FieldGatherType gatherType);
        void SetPagingInfo(int pageSize, int pageIndex);
        IReadonlyTable ExecuteQuery(IContext context);
        IReadonlyTable ExecuteReader(IContext context);
    }

    /// <summary>
    /// One query column. Which of Field, Expression, Sql or SortField is set tells its kind; a
    /// Field with a non-zero LookupView is a caption lookup. A null Gather means no gather type was
    /// set.
    /// </summary>
    internal class QueryColumn
    {
        public FieldDefine Field;
        public string Expression;
        public string Sql;
        public FieldType Type;
        public int LookupView;
        public FieldDefine SortField;
        public bool SortDesc;
        public FieldGatherType? Gather;
        public IList<string> Filter;
    }

    /// <summary>
    /// Serves both the flat and the grouping interface. The constructor's flag decides which
    /// before-run event fires and whether any column can be written.
    /// </summary>
    internal class CommonQuery : IDataQuery, IGroupingQuery
    {
        private readonly bool _grouping;
        private readonly List<QueryColumn> _columns = new List<QueryColumn>();
        /// <summary>
        /// Each entry is either a FieldDefine or an expression string, paired with its descending
        /// flag.
        /// </summary>
        private readonly List<Tuple<object, bool>> _orderBy = new List<Tuple<object, bool>>();
        /// <summary>
        /// Resolves field ids from link expressions and is handed to every SqlBuilder this query
        /// creates.
        /// </summary>
        private readonly IDataDefinitionsRuntimeController _dc = DataDefinitionsManagerFactory.NewInstance().GetRuntimeController();
        /// <summary>
        /// Zero, the default, means no paging: every row is read.
        /// </summary>
        private int _pageSize;
        private int _pageIndex;
        private BeforeExcuteHandler _beforeData;
        private BeforeGroupExcuteHandler _beforeGroup;

        public CommonQuery(bool grouping)
        {
            _grouping = grouping;
            GroupingColumns = new List<int>();
        }

        public string RowFilter { get; set; }
        public NameValueSet MasterKeys { get; set; }
        public string DataAreaCode { get; set; }
        public int DefaultTaskId { get; set; }
        public List<int> GroupingColumns { get; private set; }
        public SummarizingMethod SummarizingMethod { get; set; }
        public bool RollUp { get; set; }

        event BeforeExcuteHandler IDataQuery.BeforeExcuteEvent
        {
            add { _beforeData += value; }
            remove { _beforeData -= value; }
        }

        event BeforeGroupExcuteHandler IGroupingQuery.BeforeExcuteEvent
        {
            add { _beforeGroup += value; }
            remove { _beforeGroup -= value; }
        }

        /// <summary>
        /// The returned index is the column's position in _columns. Later calls take it, and it is
        /// also the column's position in each result row's values. An index that was never returned
        /// makes those calls throw ArgumentOutOfRangeException.
        /// </summary>
        private int Add(QueryColumn column)
        {
            _columns.Add(column);
            return _columns.Count - 1;
        }

        public int AddColumn(FieldDefine field)
        {
            return Add(new QueryColumn { Field = field, Type = field.Type });
        }

        /// <summary>
        /// A link whose expression parses as an integer naming an existing field becomes a field
        /// column. Anything else, including a number with no such field, is kept as an expression
        /// column typed as string.
        /// </summary>
        public int AddColumn(DataLinkDefine link)
        {
            int fieldId;
            FieldDefine field = int.TryParse(link.LinkExpression, out fieldId) ? _dc.QueryFieldDefine(fieldId) : null;
            return field != null ? AddColumn(field) : AddExpressionColumn(link.LinkExpression);
        }

        public int AddExpressionColumn(string expression)
        {
            return Add(new QueryColumn { Expression = expression, Type = FieldType.ft_String });
        }

        public int AddCaptionLookupColumn(FieldDefine field, int entityViewId)
        {
            return Add(new QueryColumn { Field = field, LookupView = entityViewId, Type = FieldType.ft_String });
        }

        public int AddCustomSqlColumn(string sql, FieldType dataType, int size)
        {
            return Add(new QueryColumn { Sql = sql, Type = dataType });
        }

        public int AddSortNoItem(FieldDefine field, bool desc, int series)
        {
            return Add(new QueryColumn { SortField = field, SortDesc = desc, Type = FieldType.ft_Integer });
        }

        public void AddOrderByItem(FieldDefine field, bool desc)
        {
            _orderBy.Add(Tuple.Create((object)field, desc));
        }

        public void AddOrderByItem(string expression, bool desc)
        {
            _orderBy.Add(Tuple.Create((object)expression, desc));
        }

        public void SetColumnFilterValueList(int columnIndex, IList<string> values)
        {
            _columns[columnIndex].Filter = values;
        }

        public void SetGatherType(int columnIndex, FieldGatherType gatherType)
        {
            _columns[columnIndex].Gather = gatherType;
        }

        public void SetPagingInfo(int pageSize, int pageIndex)
        {
            _pageSize = pageSize;
            _pageIndex = pageIndex;
        }

        /// <summary>
        /// Builds a fresh SqlBuilder on each call, so the alias reflects the columns as they stand
        /// now.
        /// </summary>
        public string QueryTableAlias(IContext context, int columnIndex)
        {
            return new SqlBuilder(this, _dc).AliasOf(_columns[columnIndex]);
        }

        /// <summary>
        /// Only this entry point builds a writable table with a commit callback; the other three
        /// read only.
        /// </summary>
        IDataTable IDataQuery.ExecuteQuery(IContext context)
        {
            return Execute(context, true);
        }

        IReadonlyTable IDataQuery.ExecuteReader(IContext context)
        {
            return Execute(context, false);
        }

        IReadonlyTable IGroupingQuery.ExecuteQuery(IContext context)
        {
            return Execute(context, false);
        }

        IReadonlyTable IGroupingQuery.ExecuteReader(IContext context)
        {
            return Execute(context, false);
        }

        /// <summary>
        /// Gathers the field ids of the field columns, plus those named in expression columns. It
        /// then walks the task's formula schemes as RunTimeViewCtlWithAuthority gives them, and
        /// keeps each non-calculation formula whose expression names one of those fields.
        /// </summary>
        public List<int> GetRelatedCheckFormulaIds(IContext context, int taskId)
        {
            Impl.DataAssistImpl assist = new Impl.DataAssistImpl(context);
            HashSet<int> fields = new HashSet<int>(_columns.Where(c => c.Field != null).Select(c => c.Field.ID));
            foreach (QueryColumn column in _columns.Where(c => c.Expression != null))
                fields.UnionWith(assist.FieldsOf(column.Expression).Select(f => f.ID));
            IFormulaDefinitionsController controller = FormulaDefinitionsManagerFactory.NewInstance().getRuntimeController();
            List<int> ids = new List<int>();
            foreach (FormulaSchemeDefine scheme in new RunTimeViewCtlWithAuthority(context).GetAllFormulaSchemeDefines(taskId))
            {
                foreach (FormulaDefine formula in controller.QuerySchemeFormulas(scheme.ID).Where(f => !f.UseCalculate))
                {
                    if (assist.FieldsOf(formula.Expression).Any(f => fields.Contains(f.ID)))
                        ids.Add(formula.ID);
                }
            }
            return ids;
        }

        internal List<QueryColumn> Columns
        {
            get { return _columns; }
        }

        internal List<Tuple<object, bool>> OrderBy
        {
            get { return _orderBy; }
        }

        internal bool Grouping
        {
            get { return _grouping; }
        }

        /// <summary>
        /// Fires the before-run handlers first, so their changes reach the builder. The total is
        /// counted on the unpaged SQL, so it covers every matching row rather than one page.
        /// </summary>
        private DataTable Execute(IContext context, bool writable)
        {
            if (_grouping && _beforeGroup != null)
                _beforeGroup(this);
            if (!_grouping && _beforeData != null)
                _beforeData(this);

            SqlBuilder builder = new SqlBuilder(this, _dc);
            string sql = builder.Build();
            IDao dao = context.Dao;
            int total;
            using (IDaReader reader = dao.ExecuteReader("SELECT COUNT(*) FROM (" + sql + ") q", builder.Parameters(dao)))
            {
                reader.Read();
                total = Convert.ToInt32(reader.GetValue(0));
            }
            // Example: a page size of 20 and page index 2 give LIMIT 20 OFFSET 40, which returns
            // rows 41 to 60.
            if (_pageSize > 0)
                sql += " LIMIT " + _pageSize + " OFFSET " + (_pageSize * _pageIndex);

            FieldsInfo fields = new FieldsInfo();
            foreach (QueryColumn column in _columns)
            {
                // Only a plain field column of a flat query can be written. It is marked as a key
                // column when the builder counts its field as a key.
                bool plain = column.Field != null && column.LookupView == 0 && !_grouping;
                fields.AddColumn(column.Field, column.Type, writable && plain, plain && builder.IsKey(column.Field));
            }
            DataTable table = new DataTable(fields, builder.RowDimensions, writable ? (Action<DataTable, bool>)((t, onlyChanged) => Commit(context, builder, t, onlyChanged)) : null);
            List<FieldDefine> keyFields = builder.KeyFields;
            // Each result row holds the query's columns first, in _columns order. The builder's
            // key fields follow in KeyFields order, which is why key values are read at ordinal
            // values.Length + i.
            using (IDaReader reader = dao.ExecuteReader(sql, builder.Parameters(dao)))
            {
                while (reader.Read())
                {
                    object[] values = new object[_columns.Count];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    DimValueSet keys = new DimValueSet(table.RowDimensions);
                    for (int i = 0; i < keyFields.Count; i++)
                    {
                        int ordinal = values.Length + i;
                        // Key values are stored as strings in the row's key set, keyed by field
                        // code. A database null stays null.
                        keys[keyFields[i].Code] = reader.IsDBNull(ordinal) ? null : Convert.ToString(reader.GetValue(ordinal));
                    }
                    table.Rows.Add(new DataRow(table, values, keys));
                }
            }
            table.TotalCount = total;
            // Ceiling division: 45 rows at 20 per page give (45 + 19) / 20 = 3 pages. Without
            // paging there is one page when any row exists, else none.
            table.PageCount = _pageSize > 0 ? (total + _pageSize - 1) / _pageSize : (total > 0 ? 1 : 0);
            return table;
        }

        /// <summary>Writes the rows back to the main table: new rows are inserted, the others updated by their keys.</summary>
        private void Commit(IContext context, SqlBuilder builder, DataTable table, bool onlyChanged)
        {
            TableDefine main = builder.MainTable;
            IDao dao = context.Dao;
            List<FieldDefine> keyFields = builder.KeyFields;
            foreach (DataRow row in table.Rows)
            {
                List<string> columns = new List<string>();
                List<IDaParameter> parameters = new List<IDaParameter>();
                for (int i = 0; i < _columns.Count; i++)
                {
                    FieldDefine field = _columns[i].Field;
                    // Skips columns that are not fields of the main table, that the field info
                    // forbids writing for this row's state, or, when only changes are wanted, that
                    // were not changed.
                    if (field == null || field.OwnerTableID != main.ID || !table.FieldsInfo.GetCanWrite(i, row.IsNew) || (onlyChanged && !row.Changed[i]))
                        continue;
                    columns.Add(SqlNames.Quote(field.FieldName));
                    // Value parameters are named v plus the column index, so writing columns 0 and
                    // 2 gives @v0 and @v2. They all come before the key parameters in the list.
                    parameters.Add(dao.CreateParameter("v" + i, DbType.String, row.Values[i] ?? DBNull.Value));
                }
                List<string> keyColumns = new List<string>();
                for (int k = 0; k < keyFields.Count; k++)
                {
                    keyColumns.Add(SqlNames.Quote(keyFields[k].FieldName));
                    // Key parameters k0, k1 and so on follow the value parameters in the same
                    // list, and are bound from the row's keys by field code.
                    parameters.Add(dao.CreateParameter("k" + k, DbType.String, row.RowKeys[keyFields[k].Code] ?? DBNull.Value));
                }
                string tableName = SqlNames.Quote(SqlNames.TableName(main));
                if (row.IsNew)
                {
                    // The insert lists the value columns and then the key columns, matching the
                    // parameter order. Example: written columns 0 and 2 with one key insert (A, C,
                    // K) with (@v0, @v2, @k0).
                    IEnumerable<string> names = columns.Concat(keyColumns);
                    IEnumerable<string> values = parameters.Select(p => "@" + p.ParameterName);
                    dao.ExecuteNonQuery("INSERT INTO " + tableName + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", values) + ")", parameters.ToArray());
                    // Marked as existing, so a later commit updates this row by its keys instead
                    // of inserting it again.
                    row.IsNew = false;
                }
                else if (columns.Count > 0)
                {
                    // The first columns.Count parameters are the value parameters, so index i
                    // pairs each column with its own value, as in A = @v0, C = @v2.
                    string set = string.Join(", ", columns.Select((c, i) => c + " = @" + parameters[i].ParameterName));
                    string where = string.Join(" AND ", keyColumns.Select((c, k) => c + " = @k" + k));
                    dao.ExecuteNonQuery("UPDATE " + tableName + " SET " + set + " WHERE " + where, parameters.ToArray());
                }
                // Cleared for new and existing rows alike, so a later commit with onlyChanged set
                // writes only newer edits.
                for (int i = 0; i < row.Changed.Length; i++)
                    row.Changed[i] = false;
            }
        }
    }
}
