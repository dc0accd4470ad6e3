using System;
using System.Collections.Generic;
using System.Linq;
using com.miletra.expression.common;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.DataAccess
{
    /// <summary>
    /// The columns of a query's result: the field each shows (null for an expression or SQL
    /// column), its type, and whether it may be read and written.
    /// </summary>
    public class FieldsInfo : List<FieldDefine>
    {
        private readonly List<FieldType> _types = new List<FieldType>();
        private readonly List<bool> _writable = new List<bool>();
        private readonly List<bool> _keys = new List<bool>();

        internal void AddColumn(FieldDefine field, FieldType type, bool writable, bool isKey)
        {
            Add(field);
            _types.Add(type);
            _writable.Add(writable);
            _keys.Add(isKey);
        }

        /// <summary>The column of the field, found by its ID; -1 when none shows it.</summary>
        public new int IndexOf(FieldDefine field)
        {
            return field == null ? -1 : FindIndex(f => f != null && f.ID == field.ID);
        }

        public FieldType GetDataType(int index)
        {
            return _types[index];
        }

        public FieldDefine GetFieldDefine(int index)
        {
            return this[index];
        }

        public bool GetCanRead(int index)
        {
            return index >= 0 && index < Count;
        }

        /// <summary>A plain field column may be written; a key column only when the row is new.</summary>
        public bool GetCanWrite(int index, bool insertMode)
        {
            return index >= 0 && index < Count && _writable[index] && (insertMode || !_keys[index]);
        }
    }

    /// <summary>A value of a result row.</summary>
    public class DataValue
    {
        public DataValue(object value)
        {
            AsObject = value;
        }

        public object AsObject { get; private set; }

        public string AsString
        {
            get { return AsObject == null ? null : Convert.ToString(AsObject); }
        }
    }

    /// <summary>The rows of a data query.</summary>
    public interface IReadonlyTable : IDisposable
    {
        int Count { get; }
        IDataRow this[int index] { get; }
        FieldsInfo FieldsInfo { get; }
        /// <summary>the dimensions (business keys) that tell the rows apart</summary>
        DimensionSet RowDimensions { get; }
        /// <summary>the rows of every page</summary>
        int TotalCount { get; }
        int PageCount { get; }
    }

    /// <summary>Rows that can be changed and written back by their business keys.</summary>
    public interface IDataTable : IReadonlyTable
    {
        IDataRow AppendRow(DimValueSet rowKeys);
        /// <summary>Writes the changed and appended rows; with onlyChanged, untouched values are left.</summary>
        void CommitChanges(bool onlyChanged);
    }

    internal class DataRow : IDataRow
    {
        private readonly DataTable _table;
        internal readonly object[] Values;
        internal readonly bool[] Changed;

        internal DataRow(DataTable table, object[] values, DimValueSet dimensions)
        {
            _table = table;
            Values = values;
            Changed = new bool[values.Length];
            RowKeys = dimensions;
        }

        internal bool IsNew { get; set; }

        public DimValueSet RowKeys { get; private set; }

        public DimensionSet RowDimensions
        {
            get { return RowKeys.Dimensions; }
        }

        public FieldsInfo FieldsInfo
        {
            get { return _table.FieldsInfo; }
        }

        public string EntityKeyData
        {
            get { return RowKeyData; }
        }

        public string Title
        {
            get { return RowCaption; }
        }

        public string EntitySelectInfo
        {
            get { return RowKeyData; }
        }

        public object EntityKey
        {
            get { return EntityKeyData; }
        }

        /// <summary>Data rows stand in no tree.</summary>
        public object ParentEntityKey
        {
            get { return null; }
        }

        /// <summary>the row's keys by dimension, as DimValueSet writes them and its ParseString reads them</summary>
        public string RowKeyData
        {
            get { return RowKeys.ToString(); }
        }

        public string RowCaption
        {
            get { return RowKeyData; }
        }

        public string[] ParentsEntityKeyDataPath
        {
            get { return new string[0]; }
        }

        public DataValue GetValue(int columnIndex)
        {
            return new DataValue(Values[columnIndex]);
        }

        public string GetAsString(int columnIndex)
        {
            return Values[columnIndex] == null ? null : Convert.ToString(Values[columnIndex]);
        }

        public void SetAsString(FieldDefine field, string value)
        {
            int index = FieldsInfo.IndexOf(field);
            if (!FieldsInfo.GetCanWrite(index, IsNew))
                throw new InvalidOperationException("字段不能写入：" + (field == null ? "" : field.Title));
            Values[index] = value;
            Changed[index] = true;
        }
    }

    internal class DataTable : IDataTable
    {
        private readonly List<DataRow> _rows = new List<DataRow>();
        private readonly Action<DataTable, bool> _commit;

        internal DataTable(FieldsInfo fields, DimensionSet dimensions, Action<DataTable, bool> commit)
        {
            FieldsInfo = fields;
            RowDimensions = dimensions;
            _commit = commit;
        }

        internal List<DataRow> Rows
        {
            get { return _rows; }
        }

        public FieldsInfo FieldsInfo { get; private set; }
        public DimensionSet RowDimensions { get; private set; }
        public int TotalCount { get; internal set; }
        public int PageCount { get; internal set; }

        public int Count
        {
            get { return _rows.Count; }
        }

        public IDataRow this[int index]
        {
            get { return _rows[index]; }
        }

        public IDataRow AppendRow(DimValueSet rowKeys)
        {
            DataRow row = new DataRow(this, new object[FieldsInfo.Count], rowKeys) { IsNew = true };
            _rows.Add(row);
            return row;
        }

        public void CommitChanges(bool onlyChanged)
        {
            if (_commit == null)
                throw new NotSupportedException("这个查询的结果不能写回");
            _commit(this, onlyChanged);
        }

        public void Dispose()
        {
        }
    }
}
