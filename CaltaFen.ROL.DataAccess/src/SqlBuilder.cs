/*
 * Builds one SELECT statement and its parameter values from a CommonQuery. The constructor
 * registers tables in first-use order and gives each an alias t0, t1, and so on, with t0 as the
 * main table. Build translates each column and adds filters, grouping, key columns and sort
 * columns. It then left-joins each further table to t0 on fields whose codes match the main
 * table's business keys. Literal values never enter the SQL text: Parameter collects them, and
 * Parameters turns them into named parameters, so Parameters belongs after Build. A name or
 * character the builder cannot place raises NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using com.miletra.expression.common;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.DataAccess
{
    /// <summary>
    /// Turns a CommonQuery into one SELECT over the data tables: the columns as c0..cn, then the
    /// main table's business keys as k0..km, then the sort expressions as o0..; values go in as
    /// parameters.
    /// </summary>
    internal class SqlBuilder
    {
        /// <summary>
        /// Translate keeps these names as SQL functions only when an opening parenthesis follows.
        /// Any other name is taken as a dimension and must resolve to a field.
        /// </summary>
        private static readonly HashSet<string> Functions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "LEFT", "RIGHT", "SUBSTRING", "UPPER", "LOWER", "ABS", "ROUND", "COALESCE", "LENGTH", "CONCAT"
        };

        /// <summary>
        /// Translate writes these words in upper case with a space on each side, so they never run
        /// into neighbouring tokens.
        /// </summary>
        private static readonly HashSet<string> Words = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "AND", "OR", "NOT", "LIKE", "IN", "IS", "NULL", "BETWEEN"
        };

        private readonly CommonQuery _query;
        private readonly IDataDefinitionsRuntimeController _dc;
        /// <summary>
        /// Tables in first-use order. A table's index here is the number in its alias.
        /// </summary>
        private readonly List<TableDefine> _tables = new List<TableDefine>();
        /// <summary>
        /// The field definitions of each table in _tables, loaded once by Use and searched by
        /// Resolve and by the join step in Build.
        /// </summary>
        private readonly Dictionary<int, IList<FieldDefine>> _fields = new Dictionary<int, IList<FieldDefine>>();
        private readonly List<object> _values = new List<object>();

        public SqlBuilder(CommonQuery query, IDataDefinitionsRuntimeController dc)
        {
            _query = query;
            _dc = dc;
            // This loop decides the main table: the table of the first column with a field or sort
            // field becomes t0.
            foreach (QueryColumn column in query.Columns)
            {
                if (column.Field != null)
                    Use(column.Field.OwnerTableID);
                if (column.SortField != null)
                    Use(column.SortField.OwnerTableID);
            }
            // after the fields, so that a dimension an expression names is looked for in their tables
            foreach (QueryColumn column in query.Columns)
            {
                if (column.Expression != null)
                    Translate(column.Expression);
            }
        }

        public TableDefine MainTable
        {
            get
            {
                // A query whose columns name no field and no table leaves the list empty, and
                // every member that needs the main table fails here.
                if (_tables.Count == 0)
                    throw new InvalidOperationException("查询没有列");
                return _tables[0];
            }
        }

        /// <summary>The business key fields of the main table; in a grouping query, those grouped by.</summary>
        public List<FieldDefine> KeyFields
        {
            get
            {
                // Key ids with no field definition are dropped. For example, a table keyed by
                // entity and period, grouped only on its entity column, keeps just the entity key.
                List<FieldDefine> keys = MainTable.BizKeyFieldsID.Select(_dc.QueryFieldDefine).Where(f => f != null).ToList();
                if (_query.Grouping)
                {
                    // Only grouping columns that carry a plain Field count. A grouping column
                    // given as an expression or as Sql adds no key.
                    HashSet<int> grouped = new HashSet<int>(_query.GroupingColumns.Select(i => _query.Columns[i].Field).Where(f => f != null).Select(f => f.ID));
                    keys = keys.Where(k => grouped.Contains(k.ID)).ToList();
                }
                return keys;
            }
        }

        public DimensionSet RowDimensions
        {
            get
            {
                NameSet names = new NameSet();
                foreach (FieldDefine key in KeyFields)
                    names.Add(key.Code);
                return DimensionSet.ValueOf(names);
            }
        }

        public bool IsKey(FieldDefine field)
        {
            // A field of another table that shares a key's code is not a key here.
            return field.OwnerTableID == MainTable.ID && MainTable.BizKeyFieldsID.Contains(field.ID);
        }

        public IDaParameter[] Parameters(IDao dao)
        {
            // Parameter names carry no "@", while the SQL uses "@p0". A null value goes in as
            // DBNull.Value with DbType.Object.
            return _values.Select((v, i) => dao.CreateParameter("p" + i, v is string ? DbType.String : DbType.Object, v ?? DBNull.Value)).ToArray();
        }

        private string Parameter(object value)
        {
            _values.Add(value);
            // The index of the value just added, so the third value gives "@p2".
            return "@p" + (_values.Count - 1);
        }

        /// <summary>
        /// Returns the table's alias number and registers the table on first use. Later calls with
        /// the same id return the same index, and an unknown id raises InvalidOperationException.
        /// </summary>
        private int Use(int tableId)
        {
            for (int i = 0; i < _tables.Count; i++)
            {
                if (_tables[i].ID == tableId)
                    return i;
            }
            TableDefine table = _dc.QueryTableDefine(tableId);
            if (table == null)
                throw new InvalidOperationException("找不到表定义 " + tableId);
            _tables.Add(table);
            _fields[table.ID] = _dc.GetAllFieldsInTable(table.ID);
            return _tables.Count - 1;
        }

        private string Column(FieldDefine field)
        {
            // Naming a field of a table not yet used adds that table to the joins as a side
            // effect.
            return "t" + Use(field.OwnerTableID) + "." + SqlNames.Quote(field.FieldName);
        }

        public string AliasOf(QueryColumn column)
        {
            FieldDefine field = column.Field ?? column.SortField;
            // A column with neither a field nor a sort field, such as a pure expression, is
            // reported under the main table's alias.
            return field == null ? "t0" : "t" + Use(field.OwnerTableID);
        }

        /// <summary>The field TABLE[FIELD] or [FIELD] names; [FIELD] is looked for in the tables already used.</summary>
        private FieldDefine Resolve(string tableCode, string fieldCode)
        {
            // With no table code the search covers every table used so far, in alias order. A code
            // found in several tables therefore resolves to the earliest one.
            IEnumerable<TableDefine> tables = _tables;
            if (!string.IsNullOrEmpty(tableCode))
            {
                TableDefine table = _dc.QueryTableDefineByCode(tableCode);
                if (table == null)
                    throw new NotSupportedException("找不到表 " + tableCode);
                // A table named explicitly is registered before its field is looked for, so it
                // joins the query.
                Use(table.ID);
                tables = new[] { table };
            }
            foreach (TableDefine table in tables.ToList())
            {
                FieldDefine field = _fields[table.ID].FirstOrDefault(f => string.Equals(f.Code, fieldCode, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(f.FieldName, fieldCode, StringComparison.OrdinalIgnoreCase));
                if (field != null)
                    return field;
            }
            throw new NotSupportedException("找不到字段 " + tableCode + "[" + fieldCode + "]");
        }

        /// <summary>Translates an expression of the query language into SQL.</summary>
        public string Translate(string expression)
        {
            // Reads the expression one token at a time. Texts become parameters, numbers are
            // written again, and names become columns, words or functions. The listed operator
            // characters pass through.
            StringBuilder sql = new StringBuilder();
            string text = expression ?? string.Empty;
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c))
                {
                    // Each whitespace character becomes exactly one space.
                    sql.Append(' ');
                    i++;
                }
                else if (c == '"' || c == '\'')
                {
                    // Either kind of quote starts a text, and only the same kind closes it.
                    int end = text.IndexOf(c, i + 1);
                    // a quote written twice stands for one quote inside the text
                    while (end >= 0 && end + 1 < text.Length && text[end + 1] == c)
                        end = text.IndexOf(c, end + 2);
                    if (end < 0)
                        throw new NotSupportedException("字符串没有结束：" + expression);
                    // For example, 'it''s' passes over the doubled quote, ends at the last quote
                    // and sends the parameter it's.
                    sql.Append(Parameter(text.Substring(i + 1, end - i - 1).Replace(new string(c, 2), c.ToString())));
                    i = end + 1;
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < text.Length && char.IsDigit(text[i + 1])))
                {
                    int start = i;
                    while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.'))
                        i++;
                    // The token is rewritten through decimal, so "007.50" becomes "7.50". A run
                    // such as "1.2.3" makes decimal.Parse throw FormatException.
                    sql.Append(decimal.Parse(text.Substring(start, i - start), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
                }
                else if (c == '[' || char.IsLetter(c) || c == '_')
                {
                    // A token that starts with "[" reads no name here. The empty name then takes
                    // the bracket branch, so [FIELD] is looked for among the tables already used.
                    int start = i;
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_'))
                        i++;
                    string name = text.Substring(start, i - start);
                    if (i < text.Length && text[i] == '[')
                    {
                        int end = text.IndexOf(']', i);
                        if (end < 0)
                            throw new NotSupportedException("字段没有结束：" + expression);
                        sql.Append(Column(Resolve(name, text.Substring(i + 1, end - i - 1).Trim())));
                        i = end + 1;
                    }
                    else if (Words.Contains(name))
                    {
                        sql.Append(' ').Append(name.ToUpperInvariant()).Append(' ');
                    }
                    else if (i < text.Length && text.Substring(i).TrimStart().StartsWith("(") && Functions.Contains(name))
                    {
                        // Only the name is written here. The parenthesis and the arguments that
                        // follow are translated as ordinary tokens.
                        sql.Append(name.ToUpperInvariant());
                    }
                    else
                    {
                        // a dimension: the key of the tables used that fills it, which bears its code
                        sql.Append(Column(Resolve(null, name)));
                    }
                }
                else if ("=<>!+-*/(),".IndexOf(c) >= 0)
                {
                    if (c == '!' && i + 1 < text.Length && text[i + 1] == '=')
                    {
                        // "!=" becomes "<>". "<>", "<=" and ">=" pass through as two single
                        // characters, and a lone "!" is written as it is.
                        sql.Append("<>");
                        i += 2;
                    }
                    else
                    {
                        sql.Append(c);
                        i++;
                    }
                }
                else
                {
                    // Any character outside the cases above, for example ";" or "%", ends the
                    // translation.
                    throw new NotSupportedException("不支持的字符 " + c + "：" + expression);
                }
            }
            return sql.ToString();
        }

        private string Expression(QueryColumn column)
        {
            // The first of Sql, Expression, SortField and LookupView that is set decides the
            // column, and Field is the fallback. Sql is used as written, and Build neither groups
            // nor aggregates it.
            if (column.Sql != null)
                return column.Sql;
            if (column.Expression != null)
                return Translate(column.Expression);
            if (column.SortField != null)
            {
                string value = Column(column.SortField);
                if (_query.Grouping)
                    value = "SUM(" + value + ")";
                // A sort column yields each row's rank by its field, starting at 1. In a grouping
                // query the rank follows the group's sum.
                return "ROW_NUMBER() OVER (ORDER BY " + value + (column.SortDesc ? " DESC" : "") + ")";
            }
            if (column.LookupView > 0)
            {
                // A lookup column shows the caption of the entity whose first business key equals
                // this column's field. With no caption fields the key itself is shown, and LIMIT 1
                // keeps the subquery to one value.
                EntityViewDefine view = DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController().QueryEntityView(column.LookupView);
                TableDefine entity = _dc.QueryTableDefine(view.TableID);
                FieldDefine key = _dc.QueryFieldDefine(entity.BizKeyFieldsID[0]);
                int[] captions = view.CaptionFieldsID;
                FieldDefine caption = captions.Length > 0 ? _dc.QueryFieldDefine(captions[0]) : key;
                return "(SELECT e." + SqlNames.Quote(caption.FieldName) + " FROM " + SqlNames.Quote(SqlNames.TableName(entity))
                    + " e WHERE e." + SqlNames.Quote(key.FieldName) + " = " + Column(column.Field) + " LIMIT 1)";
            }
            return Column(column.Field);
        }

        private static string Aggregate(string value, FieldGatherType gather)
        {
            switch (gather)
            {
                case FieldGatherType.fg_Sum: return "SUM(" + value + ")";
                case FieldGatherType.fg_Count: return "COUNT(" + value + ")";
                case FieldGatherType.fg_Avg: return "AVG(" + value + ")";
                case FieldGatherType.fg_Min: return "MIN(" + value + ")";
                // fg_None and any unlisted gather type fall through to MAX, so a column without a
                // gather type still yields one value per group.
                default: return "MAX(" + value + ")";
            }
        }

        public string Build()
        {
            List<string> select = new List<string>();
            List<string> where = new List<string>();
            List<string> groupBy = new List<string>();
            List<QueryColumn> columns = _query.Columns;
            for (int i = 0; i < columns.Count; i++)
            {
                QueryColumn column = columns[i];
                string value = Expression(column);
                // Filters test the value before aggregation, in WHERE, and a sort column's filter
                // is ignored. An empty filter list adds "1 = 0", so the query returns no rows
                // instead of building an empty IN list.
                if (column.Filter != null && column.SortField == null)
                {
                    if (column.Filter.Count == 0)
                        where.Add("1 = 0");
                    else
                        where.Add(value + " IN (" + string.Join(", ", column.Filter.Select(v => Parameter(v))) + ")");
                }
                // In a grouping query, every column except sort columns and raw Sql is either
                // grouped by or aggregated.
                if (_query.Grouping && column.SortField == null && column.Sql == null)
                {
                    if (_query.GroupingColumns.Contains(i))
                    {
                        groupBy.Add(value);
                    }
                    else
                    {
                        // A Gather set on the column overrides its field's own gather type. An
                        // expression column with neither gets MAX.
                        FieldGatherType gather = column.Gather ?? (column.Field != null ? column.Field.GatherType : FieldGatherType.fg_None);
                        value = Aggregate(value, gather);
                    }
                }
                select.Add(value + " AS c" + i);
            }
            List<FieldDefine> keys = KeyFields;
            for (int k = 0; k < keys.Count; k++)
            {
                string value = Column(keys[k]);
                // Key columns follow the value columns. In a grouping query only grouped keys are
                // listed, so MAX returns each group's single key value.
                select.Add((_query.Grouping ? "MAX(" + value + ")" : value) + " AS k" + k);
            }
            if (_query.MasterKeys != null)
            {
                for (int m = 0; m < _query.MasterKeys.Count; m++)
                {
                    object value = _query.MasterKeys[m];
                    // A master key with a null value adds no condition. The others resolve by
                    // dimension name among the tables used and compare as text.
                    if (value == null)
                        continue;
                    where.Add(Column(Resolve(null, _query.MasterKeys.GetName(m))) + " = " + Parameter(Convert.ToString(value)));
                }
            }
            // The parentheses keep an OR inside the row filter from binding with the other
            // AND-joined conditions.
            if (!string.IsNullOrEmpty(_query.RowFilter))
                where.Add("(" + Translate(_query.RowFilter) + ")");
            List<string> order = new List<string>();
            foreach (Tuple<object, bool> item in _query.OrderBy)
            {
                FieldDefine field = item.Item1 as FieldDefine;
                // An order item is either a FieldDefine or an expression text. The cast throws for
                // anything else.
                string value = field != null ? Column(field) : Translate((string)item.Item1);
                if (_query.Grouping)
                    value = "MAX(" + value + ")";
                // Sort values are selected as o0, o1 and so on, so the outer query can order by
                // alias.
                select.Add(value + " AS o" + order.Count);
                order.Add("o" + order.Count + (item.Item2 ? " DESC" : ""));
            }

            StringBuilder sql = new StringBuilder("SELECT " + string.Join(", ", select) + " FROM ");
            sql.Append(SqlNames.Quote(SqlNames.TableName(MainTable)) + " t0");
            // Joins use the main table's full key list, even when grouping narrows KeyFields.
            List<FieldDefine> mainKeys = MainTable.BizKeyFieldsID.Select(_dc.QueryFieldDefine).Where(f => f != null).ToList();
            for (int t = 1; t < _tables.Count; t++)
            {
                List<string> on = new List<string>();
                foreach (FieldDefine key in mainKeys)
                {
                    // Fields are paired by code, not by physical name. Each key code the other
                    // table shares adds one equality, and a table sharing none is joined with "1 =
                    // 1".
                    FieldDefine other = _fields[_tables[t].ID].FirstOrDefault(f => string.Equals(f.Code, key.Code, StringComparison.OrdinalIgnoreCase));
                    if (other != null)
                        on.Add("t" + t + "." + SqlNames.Quote(other.FieldName) + " = t0." + SqlNames.Quote(key.FieldName));
                }
                // LEFT JOIN keeps every main-table row. A joined table's columns are null where it
                // has no matching row.
                sql.Append(" LEFT JOIN " + SqlNames.Quote(SqlNames.TableName(_tables[t])) + " t" + t + " ON " + (on.Count > 0 ? string.Join(" AND ", on) : "1 = 1"));
            }
            if (where.Count > 0)
                sql.Append(" WHERE " + string.Join(" AND ", where));
            // Without GROUP BY, an aggregate query returns one row even over no data. The HAVING
            // clause in the else branch drops that row when nothing matched.
            if (groupBy.Count > 0)
                sql.Append(" GROUP BY " + string.Join(", ", groupBy) + (_query.RollUp ? " WITH ROLLUP" : ""));
            else if (_query.Grouping)
                sql.Append(" HAVING COUNT(*) > 0");
            string result = sql.ToString();
            // Pages need a stable order: without one given, a data query is ordered by its keys.
            if (order.Count == 0 && !_query.Grouping)
                order.AddRange(keys.Select((k, n) => "k" + n));
            // The outer query can order by the c, k and o aliases. A grouping query without sort
            // items stays unordered.
            if (order.Count > 0)
                result = "SELECT * FROM (" + result + ") r ORDER BY " + string.Join(", ", order);
            return result;
        }
    }
}
