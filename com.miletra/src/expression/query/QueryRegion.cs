/*
 * Collects the database fields an expression reads, grouped by table, with the region's
 * dimensions, lookup items, SQL sub-expressions and the aliases of tables that may be written.
 * Fields arrive through AddQueryField, AddQueryFields or Combine. These keep FieldCount, the
 * cached alias set and SingleTableAlias in step as new tables appear. NeedDivide and
 * NeedDivideIfLoop report when several tables are involved. DivideSeperately then splits the
 * region into one region per table, routing lookups and SQL expressions to the region of their
 * table.
 */
namespace com.miletra.expression.query {

    using DimensionSet = com.miletra.expression.common.DimensionSet;
    using NameSet = com.miletra.expression.common.NameSet;
    using LookupItem = com.miletra.expression.nodes.LookupItem;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Enumerating yields each table with its fields in the order of the underlying Dictionary.
    /// </summary>
    public class QueryRegion : IEnumerable<KeyValuePair<QueryTable, QueryFields>> {

        public DimensionSet Dimensions { get; private set; }
        public int FieldCount { get; private set; }

        private readonly Dictionary<QueryTable, QueryFields> _tableFields;
        private readonly List<LookupItem> _lookupItems;
        private readonly HashSet<string> _mightWriteTables;  //可能被写入的表
        private readonly List<QuerySqlExpr> _querySqlExprs;

        public QueryRegion(DimensionSet dimensions) {
            this.Dimensions = dimensions;
            this._tableFields = new Dictionary<QueryTable, QueryFields>(3);
            this._lookupItems = new List<LookupItem>(0);
            this._mightWriteTables = new HashSet<string>();
            this._querySqlExprs = new List<QuerySqlExpr>(0);
        }

        private NameSet _tableAliases;

        /// <summary>
        /// Built on first request from the current tables; from then on AddQueryField adds each new
        /// table's alias to it, so it stays current.
        /// </summary>
        public NameSet GetTableAliases() {
            if (_tableAliases == null) {
                _tableAliases = new NameSet();
                foreach (QueryTable queryTable in _tableFields.Keys) {
                    _tableAliases.Add(queryTable.Alias);
                }
            }
            return _tableAliases;
        }

        /// <summary>
        /// Formats as table names in brackets, then the dimensions, then the aliases in
        /// parentheses; each list is written with commas and its last character is cut to drop the
        /// trailing comma.
        /// </summary>
        public override string ToString() {
            StringBuilder result = new StringBuilder();
            result.Append("QueryRegion[");
            foreach (QueryTable queryTable in _tableFields.Keys) {
                result.Append(queryTable.TableName);
                result.Append(',');
            }
            result.Length = result.Length - 1;
            result.Append(']');

            result.Append(Dimensions.ToString());

            result.Append('(');
            foreach (QueryTable queryTable in _tableFields.Keys) {
                result.Append(queryTable.Alias);
                result.Append(',');
            }
            result.Length = result.Length - 1;
            result.Append(')');
            return result.ToString();
        }

        /// <summary>
        /// Holds the alias while the region has one table; AddQueryField clears it when a second
        /// table arrives, and AddQueryFields may overwrite it.
        /// </summary>
        public string SingleTableAlias { get; internal set; }

        /// <summary>
        /// The first field of a table creates that table's field set and updates the alias cache
        /// and SingleTableAlias. FieldCount grows only when QueryFields.Add reports the field as
        /// added, so a field it refuses is not counted.
        /// </summary>
        public void AddQueryField(QueryField field) {
            QueryFields queryFields;
            if (!_tableFields.TryGetValue(field.Table, out queryFields)) {
                queryFields = new QueryFields();
                this._tableFields.Add(field.Table, queryFields);
                if (_tableAliases != null) {
                    _tableAliases.Add(field.Table.Alias);
                }
                if (_tableFields.Count == 1) {
                    this.SingleTableAlias = field.Table.Alias;
                } else {
                    this.SingleTableAlias = null;
                }
            }
            if (queryFields.Add(field)) {
                this.FieldCount++;
            }
        }

        public void AddQueryFields(QueryFields queryFields) {
            // Decided before any field is added: true when the region is empty or already has the
            // incoming set's single alias. In that case the incoming alias replaces whatever
            // AddQueryField left, e.g. an empty region receiving fields of alias "t" ends with
            // "t".
            bool isNewField = _tableFields.Count == 0 || this.SingleTableAlias == queryFields.SingleTableAlias;
            foreach (QueryField field in queryFields) {
                AddQueryField(field);
            }
            if (isNewField) {
                this.SingleTableAlias = queryFields.SingleTableAlias;
            }
        }

        /// <summary>
        /// Fields go through AddQueryField so counts and aliases stay in step. Lookup items and SQL
        /// expressions are appended as they are, without the UID check of AddQuerySqlExpr; writable
        /// aliases merge as a set.
        /// </summary>
        public void Combine(QueryRegion another) {
            foreach (KeyValuePair<QueryTable, QueryFields> tableField in another) {
                foreach (QueryField field in tableField.Value) {
                    AddQueryField(field);
                }
            }
            foreach (LookupItem item in another._lookupItems) {
                _lookupItems.Add(item);
            }
            foreach (string alias in another._mightWriteTables) {
                _mightWriteTables.Add(alias); //对于同一张表不能出现两次
            }
            _querySqlExprs.AddRange(another._querySqlExprs);
        }

        public bool IsEmpty() {
            return _tableFields.Count == 0;
        }

        public bool IsTableWritable(string tableAlias) {
            return _mightWriteTables.Contains(tableAlias);
        }

        public void SetTableWritable(string tableAlias) {
            _mightWriteTables.Add(tableAlias);
        }

        /// <summary>
        /// An expression whose UID is already present is ignored; the check is a linear scan.
        /// </summary>
        public void AddQuerySqlExpr(QuerySqlExpr querySqlExpr) {
            foreach (QuerySqlExpr exitExpr in _querySqlExprs) {
                if (querySqlExpr.UID == exitExpr.UID) {
                    return;
                }
            }
            _querySqlExprs.Add(querySqlExpr);
        }

        /// <summary>
        /// Returns null when the table has no fields in this region.
        /// </summary>
        public QueryFields GetTableFields(QueryTable queryTable) {
            QueryFields ret;
            if (!_tableFields.TryGetValue(queryTable, out ret)) {
                ret = null;
            }
            return ret;
        }

        public IEnumerator<KeyValuePair<QueryTable, QueryFields>> GetEnumerator() {
            return _tableFields.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        public List<LookupItem> LookupItems {
            get {
                return _lookupItems;
            }
        }

        public IEnumerable<QuerySqlExpr> QuerySqlExprs {
            get {
                return _querySqlExprs;
            }
        }

        /// <summary>
        /// Splitting is needed only when no single alias applies, there are no dimensions and more
        /// than one table is read.
        /// </summary>
        public bool NeedDivide {
            get {
                return this.SingleTableAlias == null && this.Dimensions.Count == 0 && _tableFields.Count > 1;
            }
        }

        /// <summary>
        /// Same test as NeedDivide, regardless of dimensions.
        /// </summary>
        public bool NeedDivideIfLoop {
            get {
                return this.SingleTableAlias == null && _tableFields.Count > 1;
            }
        }

        /// <summary>
        /// Builds one region per table, sharing the dimensions and that table's QueryFields object
        /// itself. Writable flags, lookup items and SQL expressions go to the region whose table is
        /// the same object as theirs, matched by reference; items whose table matches none are not
        /// carried over. Regions come back ordered by the SortedList key "name alias", and two
        /// tables with the same key make SortedList.Add throw.
        /// </summary>
        public List<QueryRegion> DivideSeperately() {
            int tableCount = _tableFields.Count;
            SortedList<string, QueryRegion> queryRegionList = new SortedList<string, QueryRegion>(tableCount);
            foreach (KeyValuePair<QueryTable, QueryFields> tableField in _tableFields) {
                QueryRegion queryRegion = new QueryRegion(this.Dimensions);
                QueryTable queryTable = tableField.Key;
                queryRegion._tableFields.Add(queryTable, tableField.Value);
                if (this._mightWriteTables.Contains(queryTable.Alias)) {
                    queryRegion._mightWriteTables.Add(queryTable.Alias);
                }
                // FieldCount is copied from the field set rather than counted through
                // AddQueryField.
                queryRegion.FieldCount = tableField.Value.Count;
                foreach (LookupItem lookupItem in this._lookupItems) {
                    if (object.ReferenceEquals(queryTable, lookupItem.KeyField.Table)) {
                        queryRegion.LookupItems.Add(lookupItem);
                    }
                }
                foreach (QuerySqlExpr querySqlExpr in this._querySqlExprs) {
                    if (object.ReferenceEquals(queryTable, querySqlExpr.Table)) {
                        queryRegion._querySqlExprs.Add(querySqlExpr);
                    }
                }
                queryRegion.SingleTableAlias = queryTable.Alias;
                queryRegionList.Add(queryTable.TableName + " " + queryTable.Alias, queryRegion);
            }
            {
                List<QueryRegion> regionList = new List<QueryRegion>(_tableFields.Count);
                for (int i = 0; i < tableCount; i++) {
                    regionList.Add(queryRegionList.Values[i]);
                }
                return regionList;
            }
        }
    }
}
