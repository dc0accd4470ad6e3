/*
 * Resolves tables, fields and data links through the runtime definition controllers and keeps each
 * result in lock-guarded dictionaries, so repeated lookups skip the controllers. DefinitionsCache
 * pairs a DataDefinitionsCache with a ViewDefinitionsCache and turns a text into a field by trying
 * several spellings in a fixed order. Tables and per-table field lists load on first use. Any
 * lookup by code or name first loads every table id from SYS_TABLE_DEFINE once. Each instance
 * keeps its own dictionaries, so cached entries are shared only by callers of the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.miletra.expression.common;
using CaltaFen.Nep;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.DataAccess.Impl.Definitions
{
    /// <summary>
    /// The compiled definitions the host keeps on ROLInstance.CompiledCache: tables, fields and
    /// data links read once from the definition tables, and what they tell of dimensions. A
    /// table's dimensions are the codes of its business key fields; an entity table stands for the
    /// dimension DimensionName names, else for its first key's code.
    /// </summary>
    public class DefinitionsCache
    {
        public DefinitionsCache()
        {
            DataDefinitions = new DataDefinitionsCache();
            ViewDefinitions = new ViewDefinitionsCache();
        }

        public DataDefinitionsCache DataDefinitions { get; private set; }
        public ViewDefinitionsCache ViewDefinitions { get; private set; }

        /// <summary>
        /// The field a text names: a field id, TABLE[FIELD], TABLE_FIELD or a field code; null
        /// when it names none.
        /// </summary>
        public FieldDefine ExtractFieldDefine(string text, int taskId, string defaultTable)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            int id;
            // An all-digit text is taken only as a field id: "105" returns FindField(105), or
            // null, and never reaches the code search below.
            if (int.TryParse(text, out id))
                return DataDefinitions.FindField(id);
            int open = text.IndexOf('[');
            // The table part needs at least one character before '[' and ']' must be last; for
            // "ORDERS[AMT]" open is 6, so the table is "ORDERS" and the field is Substring(7, 11 -
            // 6 - 2) = "AMT". Spaces inside the brackets are kept.
            if (open > 0 && text.EndsWith("]"))
                return DataDefinitions.FindField(text.Substring(0, open), text.Substring(open + 1, text.Length - open - 2));
            // The default table is tried before the search over every table, so a bare code
            // resolves inside that table first.
            if (!string.IsNullOrEmpty(defaultTable))
            {
                FieldDefine field = DataDefinitions.FindField(defaultTable, text);
                if (field != null)
                    return field;
            }
            FieldDefine byCode = DataDefinitions.FindFieldByCode(text);
            if (byCode != null)
                return byCode;
            // Splits at the first underscore, so "A_B_C" looks for field "B_C" in table "A".
            int split = text.IndexOf('_');
            return split > 0 ? DataDefinitions.FindField(text.Substring(0, split), text.Substring(split + 1)) : null;
        }

        /// <summary>The id that stands for a field in the compiled formulas.</summary>
        public int GetFieldUID(FieldDefine field)
        {
            return field.ID;
        }
    }

    /// <summary>The tables and fields, by id, code and name.</summary>
    public class DataDefinitionsCache
    {
        private readonly IDataDefinitionsRuntimeController _dc = DataDefinitionsManagerFactory.NewInstance().GetRuntimeController();
        /// <summary>
        /// The lock on _tables guards this dictionary and _allTables. The lock on _fields guards
        /// both field dictionaries.
        /// </summary>
        private readonly Dictionary<int, TableDefine> _tables = new Dictionary<int, TableDefine>();
        private readonly Dictionary<int, IList<FieldDefine>> _fields = new Dictionary<int, IList<FieldDefine>>();
        private readonly Dictionary<int, FieldDefine> _fieldsById = new Dictionary<int, FieldDefine>();
        private bool _allTables;

        public TableDefine FindTable(int tableId)
        {
            TableDefine table;
            // The controller query runs inside the lock. A null result is not stored, so an
            // unknown id is queried again on every call.
            lock (_tables)
            {
                if (!_tables.TryGetValue(tableId, out table))
                {
                    table = _dc.QueryTableDefine(tableId);
                    if (table != null)
                        _tables[tableId] = table;
                }
            }
            return table;
        }

        private IEnumerable<TableDefine> AllTables()
        {
            // On the first call, every id is read from SYS_TABLE_DEFINE through the current
            // context's Dao, and only ids not already cached are queried. Returning a copied list
            // lets callers enumerate it while other threads add tables.
            lock (_tables)
            {
                if (!_allTables)
                {
                    List<int> ids = new List<int>();
                    using (Nep.DA.IDaReader reader = AppUtils.CurrentContext.Dao.ExecuteReader("select ID from SYS_TABLE_DEFINE"))
                    {
                        while (reader.Read())
                            ids.Add(Convert.ToInt32(reader.GetValue(0)));
                    }
                    foreach (int id in ids.Where(i => !_tables.ContainsKey(i)))
                    {
                        TableDefine table = _dc.QueryTableDefine(id);
                        if (table != null)
                            _tables[id] = table;
                    }
                    // After this flag is set, tables added to SYS_TABLE_DEFINE are not reread.
                    // Only FindTable by id still picks them up.
                    _allTables = true;
                }
                return _tables.Values.ToList();
            }
        }

        public TableDefine FindTableByCode(string code)
        {
            // Both matches ignore case and scan every table in dictionary order. A code match wins
            // over a table-name match.
            return AllTables().FirstOrDefault(t => string.Equals(t.Code, code, StringComparison.OrdinalIgnoreCase))
                ?? FindTableByTableName(code);
        }

        public TableDefine FindTableByTableName(string tableName)
        {
            return AllTables().FirstOrDefault(t => string.Equals(t.TableName, tableName, StringComparison.OrdinalIgnoreCase));
        }

        public TableDefine GetTableByTableName(string tableName)
        {
            return FindTableByTableName(tableName);
        }

        public IList<FieldDefine> GetFields(int tableId)
        {
            IList<FieldDefine> fields;
            lock (_fields)
            {
                if (!_fields.TryGetValue(tableId, out fields))
                {
                    // Each field of the list is also indexed by id, so a later FindField(int) on
                    // it needs no query.
                    fields = _dc.GetAllFieldsInTable(tableId);
                    _fields[tableId] = fields;
                    foreach (FieldDefine field in fields)
                        _fieldsById[field.ID] = field;
                }
            }
            return fields;
        }

        public FieldDefine FindField(int fieldId)
        {
            FieldDefine field;
            lock (_fields)
            {
                if (_fieldsById.TryGetValue(fieldId, out field))
                    return field;
            }
            // The query runs outside the lock, so two threads may both query the same id; the
            // later write simply replaces the equal entry. A null result is not cached.
            field = _dc.QueryFieldDefine(fieldId);
            if (field != null)
            {
                lock (_fields)
                    _fieldsById[fieldId] = field;
            }
            return field;
        }

        public FieldDefine GetField(int fieldId)
        {
            return FindField(fieldId);
        }

        /// <summary>The field of a table (by code or table name) with that code or field name.</summary>
        public FieldDefine FindField(string table, string field)
        {
            TableDefine tableDefine = FindTableByCode(table);
            if (tableDefine == null)
                return null;
            return GetFields(tableDefine.ID).FirstOrDefault(f => string.Equals(f.Code, field, StringComparison.OrdinalIgnoreCase)
                || string.Equals(f.FieldName, field, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The field of that code in any table; a number is taken as a field id.</summary>
        public FieldDefine FindFieldByCode(string code)
        {
            // Tables are scanned in the order AllTables returns them, so when two tables share a
            // field code, the first one found wins. The text is tried as a field id only after no
            // code matches.
            foreach (TableDefine table in AllTables())
            {
                FieldDefine field = GetFields(table.ID).FirstOrDefault(f => string.Equals(f.Code, code, StringComparison.OrdinalIgnoreCase));
                if (field != null)
                    return field;
            }
            int id;
            return int.TryParse(code, out id) ? FindField(id) : null;
        }

        public bool IsKeyField(FieldDefine field)
        {
            TableDefine table = field == null ? null : FindTable(field.OwnerTableID);
            return table != null && table.BizKeyFieldsID.Contains(field.ID);
        }

        /// <summary>True for a table of periods: its first business key holds periods.</summary>
        public bool IsPeriodEntity(int tableId)
        {
            TableDefine table = FindTable(tableId);
            // A table with no business key is never a period table. Otherwise its first key
            // decides, either by being the period field or by holding TimeQuantum values.
            if (table == null || table.BizKeyFieldCount == 0)
                return false;
            if (table.PeriodFieldID > 0 && table.BizKeyFieldsID[0] == table.PeriodFieldID)
                return true;
            FieldDefine key = FindField(table.BizKeyFieldsID[0]);
            return key != null && key.ValueType == FieldValueType.TimeQuantum;
        }

        /// <summary>The dimensions of the table a field stands in.</summary>
        public DimensionSet GetFieldDimensions(FieldDefine field)
        {
            // A null field or an unknown table gives an empty set. Key ids that resolve to no
            // field are skipped.
            NameSet names = new NameSet();
            TableDefine table = field == null ? null : FindTable(field.OwnerTableID);
            if (table != null)
            {
                foreach (int id in table.BizKeyFieldsID)
                {
                    FieldDefine key = FindField(id);
                    if (key != null)
                        names.Add(key.Code);
                }
            }
            return DimensionSet.ValueOf(names);
        }

        public DimensionSet GetFieldDimensions(int fieldId)
        {
            return GetFieldDimensions(FindField(fieldId));
        }

        /// <summary>The dimension an entity table stands for.</summary>
        public string GetTableDimension(int tableId)
        {
            TableDefine table = FindTable(tableId);
            if (table == null)
                return null;
            // A set DimensionName overrides the key. Without one, the first business key's code is
            // used, and null is returned when there is no table or no key.
            if (!string.IsNullOrEmpty(table.DimensionName))
                return table.DimensionName;
            FieldDefine key = table.BizKeyFieldCount > 0 ? FindField(table.BizKeyFieldsID[0]) : null;
            return key == null ? null : key.Code;
        }

        /// <summary>The dimension a key field fills: its own code.</summary>
        public string GetDimensionName(FieldDefine field)
        {
            // Returns the code of any field given, key or not.
            return field == null ? null : field.Code;
        }

        /// <summary>The key field of a table that fills a dimension.</summary>
        public FieldDefine GetDimensionField(string tableName, string dimension)
        {
            TableDefine table = FindTableByCode(tableName);
            if (table == null)
                throw new ArgumentException("找不到表 " + tableName);
            // Only business key fields are searched. An unknown table or a missing dimension
            // throws ArgumentException instead of returning null.
            FieldDefine field = table.BizKeyFieldsID.Select(FindField)
                .FirstOrDefault(f => f != null && string.Equals(f.Code, dimension, StringComparison.OrdinalIgnoreCase));
            if (field == null)
                throw new ArgumentException("表 " + tableName + " 没有维度 " + dimension);
            return field;
        }
    }

    /// <summary>The data links of the forms, by id.</summary>
    public class ViewDefinitionsCache
    {
        private readonly IRunTimeViewController _views = ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController();
        private readonly Dictionary<int, DataLinkDefine> _links = new Dictionary<int, DataLinkDefine>();

        public DataLinkDefine FindDataLink(int linkId)
        {
            DataLinkDefine link;
            lock (_links)
            {
                if (!_links.TryGetValue(linkId, out link))
                {
                    // Unlike tables and fields, a null link is stored too, so an unknown link id
                    // is queried only once per instance.
                    link = _views.QueryDataLinkDefine(linkId);
                    _links[linkId] = link;
                }
            }
            return link;
        }
    }
}
