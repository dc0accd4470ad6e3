using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using com.miletra.expression.common;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.DataAccess
{
    /// <summary>How the rows of an entity view are loaded.</summary>
    public enum EntityLoadMode
    {
        Normal = 0,
        /// <summary>every row, flat</summary>
        Tiled = 1,
        /// <summary>every row, with its children, without the parents of the first level</summary>
        FullChildWithNoParent = 2,
        OnlyItem = 3,
        SALL = 4,
        /// <summary>every row at once, for a pick list</summary>
        Quick = 5,
        /// <summary>every row of the view's own table</summary>
        OneTable = 6
    }

    /// <summary>One entity (a row of an entity view's table).</summary>
    public interface IDataRow
    {
        /// <summary>the value of the table's first business key</summary>
        string EntityKeyData { get; }
        /// <summary>the row's key: an entity's key value, a data row's keys by dimension</summary>
        string RowKeyData { get; }
        /// <summary>the caption fields of the view, joined by a space</summary>
        string RowCaption { get; }
        /// <summary>the row's caption, as RowCaption</summary>
        string Title { get; }
        /// <summary>what an entity picker selects the row by: its key values, as RowKeyData</summary>
        string EntitySelectInfo { get; }
        /// <summary>the row's entity key, as EntityKeyData</summary>
        object EntityKey { get; }
        /// <summary>the entity key of the row's parent; null for a root</summary>
        object ParentEntityKey { get; }
        /// <summary>the keys of the row's ancestors, from the root down to its parent</summary>
        string[] ParentsEntityKeyDataPath { get; }
        /// <summary>the columns the query added, in order</summary>
        FieldsInfo FieldsInfo { get; }
        /// <summary>the dimensions of the row's business keys</summary>
        DimensionSet RowDimensions { get; }
        /// <summary>the row's business keys by dimension</summary>
        DimValueSet RowKeys { get; }
        string GetAsString(int columnIndex);
        DataValue GetValue(int columnIndex);
        /// <summary>Sets a value of a row of a data table (IDataTable).</summary>
        void SetAsString(FieldDefine field, string value);
    }

    /// <summary>The rows of an entity view, as a tree when the view has a parent pointer.</summary>
    public interface IEntityTable : IDisposable
    {
        IList<IDataRow> GetAllRows();
        IList<IDataRow> GetRootRows();
        IList<IDataRow> GetChildRows(string entityKeyData);
        /// <summary>The rows under an entity, at any depth.</summary>
        IList<IDataRow> GetAllChildRows(string entityKeyData);
        IDataRow FindByEntityKey(string entityKeyData);
    }

    /// <summary>A query of the entities of a view.</summary>
    public interface IEntityQuery
    {
        EntityViewDefine EntityView { get; set; }
        EntityLoadMode LoadMode { get; set; }
        bool FilterRowByAuthority { get; set; }
        NameValueSet MasterKeys { get; set; }
        DateTime QueryVersionDate { get; set; }
        bool LoadEntityCss { get; set; }
        /// <summary>an expression the rows must meet, beside the view's own row filter</summary>
        string RowFilter { get; set; }
        /// <summary>the data area the entities are read in</summary>
        string DataAreaCode { get; set; }
        /// <summary>the task the query is made for</summary>
        int DefaultTaskId { get; set; }
        int AddColumn(FieldDefine field);
        /// <summary>Adds a column given as [FIELD] or TABLE[FIELD]; gives its index.</summary>
        int AddExpressionColumn(string expression);
        IEntityTable ExecuteQuery(IContext context);
        IEntityTable ExecuteReader(IContext context);
    }

    internal class EntityQuery : IEntityQuery
    {
        private readonly List<string> _expressions = new List<string>();
        private readonly List<FieldDefine> _fields = new List<FieldDefine>();

        public EntityQuery()
        {
            QueryVersionDate = TableDefine.DateVersionForAll;
        }

        public EntityViewDefine EntityView { get; set; }
        public EntityLoadMode LoadMode { get; set; }
        public bool FilterRowByAuthority { get; set; }
        public NameValueSet MasterKeys { get; set; }
        public DateTime QueryVersionDate { get; set; }
        public bool LoadEntityCss { get; set; }
        public string RowFilter { get; set; }
        public string DataAreaCode { get; set; }
        public int DefaultTaskId { get; set; }

        public int AddColumn(FieldDefine field)
        {
            _fields.Add(field);
            _expressions.Add(null);
            return _fields.Count - 1;
        }

        public int AddExpressionColumn(string expression)
        {
            _fields.Add(null);
            _expressions.Add(expression);
            return _fields.Count - 1;
        }

        public IEntityTable ExecuteReader(IContext context)
        {
            return ExecuteQuery(context);
        }

        /// <summary>
        /// Reads the view's table: its first business key is the entity key, the view's caption
        /// fields the caption, and its parent pointer field the tree. With FilterRowByAuthority,
        /// the rows are those the user may read in the authority category named after the table
        /// code, when one is registered. Every load mode reads the whole view, ordered by key; the
        /// view's row filter and sort fields, RowFilter, and dated versions, are not applied, and
        /// the entities are the same in every data area and task.
        /// </summary>
        public IEntityTable ExecuteQuery(IContext context)
        {
            if (EntityView == null)
                throw new InvalidOperationException("IEntityQuery.EntityView is not set");
            IDataDefinitionsRuntimeController dc = DataDefinitionsManagerFactory.NewInstance().GetRuntimeController();
            TableDefine table = dc.QueryTableDefine(EntityView.TableID);
            IList<FieldDefine> tableFields = dc.GetAllFieldsInTable(table.ID);
            FieldDefine keyField = dc.QueryFieldDefine(table.BizKeyFieldsID[0]);
            FieldDefine parentField = EntityView.ParentPointerFieldID > 0 ? dc.QueryFieldDefine(EntityView.ParentPointerFieldID) : null;
            List<FieldDefine> captionFields = EntityView.CaptionFieldsID.Select(dc.QueryFieldDefine).Where(f => f != null).ToList();

            FieldsInfo columns = new FieldsInfo();
            for (int i = 0; i < _fields.Count; i++)
            {
                FieldDefine field = _fields[i] ?? SqlNames.ResolveField(_expressions[i], table, tableFields);
                columns.AddColumn(field, field == null ? FieldType.ft_String : field.Type, false, false);
            }
            NameSet keyName = new NameSet();
            keyName.Add(keyField.Code);
            DimensionSet keyDimension = DimensionSet.ValueOf(keyName);

            List<string> select = new List<string> { SqlNames.Quote(keyField.FieldName) };
            select.Add(parentField != null ? SqlNames.Quote(parentField.FieldName) : "NULL");
            select.AddRange(captionFields.Select(f => SqlNames.Quote(f.FieldName)));
            select.AddRange(columns.Select(f => f == null ? "NULL" : SqlNames.Quote(f.FieldName)));
            string sql = "SELECT " + string.Join(", ", select) + " FROM " + SqlNames.Quote(SqlNames.TableName(table))
                + " ORDER BY " + SqlNames.Quote(keyField.FieldName);

            List<EntityRow> rows = new List<EntityRow>();
            using (IDaReader reader = context.Dao.ExecuteReader(sql))
            {
                while (reader.Read())
                {
                    EntityRow row = new EntityRow();
                    row.EntityKeyData = Convert.ToString(reader.GetValue(0));
                    row.ParentKey = reader.IsDBNull(1) ? null : Convert.ToString(reader.GetValue(1));
                    List<string> captions = new List<string>();
                    for (int i = 0; i < captionFields.Count; i++)
                        captions.Add(reader.IsDBNull(2 + i) ? "" : Convert.ToString(reader.GetValue(2 + i)));
                    row.RowCaption = captions.Count > 0 ? string.Join(" ", captions) : row.EntityKeyData;
                    row.Values = new string[columns.Count];
                    for (int i = 0; i < columns.Count; i++)
                    {
                        int ordinal = 2 + captionFields.Count + i;
                        row.Values[i] = reader.IsDBNull(ordinal) ? null : Convert.ToString(reader.GetValue(ordinal));
                    }
                    row.FieldsInfo = columns;
                    row.RowKeys = new DimValueSet(keyDimension);
                    row.RowKeys[keyField.Code] = row.EntityKeyData;
                    rows.Add(row);
                }
            }
            if (FilterRowByAuthority)
                rows = DataAuthority.FilterEntities(context, table.Code, rows);
            return new EntityTable(rows);
        }
    }

    internal class EntityRow : IDataRow
    {
        public string EntityKeyData { get; set; }
        public DimValueSet RowKeys { get; set; }

        public DimensionSet RowDimensions
        {
            get { return RowKeys == null ? null : RowKeys.Dimensions; }
        }
        public string ParentKey { get; set; }
        public string RowCaption { get; set; }
        public string[] Values { get; set; }

        public string Title
        {
            get { return RowCaption; }
        }

        public object EntityKey
        {
            get { return EntityKeyData; }
        }

        public object ParentEntityKey
        {
            get { return ParentKey; }
        }
        public string[] ParentsEntityKeyDataPath { get; set; }
        public FieldsInfo FieldsInfo { get; set; }

        public string RowKeyData
        {
            get { return EntityKeyData; }
        }

        public string EntitySelectInfo
        {
            get { return RowKeyData; }
        }

        public string GetAsString(int columnIndex)
        {
            return Values[columnIndex];
        }

        public DataValue GetValue(int columnIndex)
        {
            return new DataValue(Values[columnIndex]);
        }

        /// <summary>Entities are read only here.</summary>
        public void SetAsString(FieldDefine field, string value)
        {
            throw new NotSupportedException("实体查询的结果不能写入");
        }
    }

    internal class EntityTable : IEntityTable
    {
        private readonly List<EntityRow> _rows;
        private readonly Dictionary<string, EntityRow> _byKey = new Dictionary<string, EntityRow>();

        public EntityTable(List<EntityRow> rows)
        {
            _rows = rows;
            foreach (EntityRow row in rows)
                _byKey[row.EntityKeyData] = row;
            // A row whose parent is not among the rows is a root.
            foreach (EntityRow row in rows)
            {
                if (!string.IsNullOrEmpty(row.ParentKey) && !_byKey.ContainsKey(row.ParentKey))
                    row.ParentKey = null;
            }
            foreach (EntityRow row in rows)
            {
                List<string> path = new List<string>();
                HashSet<string> seen = new HashSet<string> { row.EntityKeyData };
                for (string parent = row.ParentKey; !string.IsNullOrEmpty(parent) && seen.Add(parent); parent = _byKey[parent].ParentKey)
                    path.Insert(0, parent);
                row.ParentsEntityKeyDataPath = path.ToArray();
            }
        }

        public IList<IDataRow> GetAllRows()
        {
            return _rows.Cast<IDataRow>().ToList();
        }

        public IList<IDataRow> GetRootRows()
        {
            return _rows.Where(r => string.IsNullOrEmpty(r.ParentKey)).Cast<IDataRow>().ToList();
        }

        public IList<IDataRow> GetChildRows(string entityKeyData)
        {
            return _rows.Where(r => r.ParentKey == entityKeyData).Cast<IDataRow>().ToList();
        }

        public IList<IDataRow> GetAllChildRows(string entityKeyData)
        {
            return _rows.Where(r => r.ParentsEntityKeyDataPath.Contains(entityKeyData)).Cast<IDataRow>().ToList();
        }

        public IDataRow FindByEntityKey(string entityKeyData)
        {
            EntityRow row;
            return entityKeyData != null && _byKey.TryGetValue(entityKeyData, out row) ? row : null;
        }

        /// <summary>The rows are read in full when the query runs, so nothing is held open.</summary>
        public void Dispose()
        {
        }
    }

    /// <summary>Names of tables and fields in SQL.</summary>
    internal static class SqlNames
    {
        public static string Quote(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        public static string TableName(TableDefine table)
        {
            return string.IsNullOrEmpty(table.TableName) ? table.Code : table.TableName;
        }

        /// <summary>The field an expression [FIELD] or TABLE[FIELD] names, or null.</summary>
        public static FieldDefine ResolveField(string expression, TableDefine table, IList<FieldDefine> tableFields)
        {
            string text = expression.Trim();
            int open = text.IndexOf('[');
            if (open < 0 || !text.EndsWith("]"))
                return null;
            string tableCode = text.Substring(0, open).Trim();
            string fieldCode = text.Substring(open + 1, text.Length - open - 2).Trim();
            if (tableCode.Length > 0 && !string.Equals(tableCode, table.Code, StringComparison.OrdinalIgnoreCase))
                return null;
            return tableFields.FirstOrDefault(f => string.Equals(f.Code, fieldCode, StringComparison.OrdinalIgnoreCase)
                || string.Equals(f.FieldName, fieldCode, StringComparison.OrdinalIgnoreCase));
        }
    }
}
