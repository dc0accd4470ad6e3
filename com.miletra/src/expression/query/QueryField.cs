using com.miletra.expression.common;
using com.miletra.period;

namespace com.miletra.expression.query
{
    /// <summary>
    /// 查询字段：查询表中的一个字段（或SQL表达式），由 QueryAllocator 按表和字段名唯一分配.
    /// 表名、维度、时期属性和维度限定都取自所属查询表.
    /// </summary>
    public class QueryField : IQueryField
    {
        /// <summary>
        /// The allocator assigns this number. Fields with the same table and name share one
        /// instance.
        /// </summary>
        private readonly int _uid;
        private readonly string _fieldName;
        private readonly QueryTable _table;

        public QueryField(int uid, string fieldName, QueryTable table)
        {
            _uid = uid;
            _fieldName = fieldName;
            _table = table;
        }

        /// <summary>分配的唯一编号</summary>
        public int UID
        {
            get { return _uid; }
        }

        /// <summary>所属查询表</summary>
        public QueryTable Table
        {
            get { return _table; }
        }

        public string TableName
        {
            // Table-level values are read through _table on each call, so they follow the table
            // and need it to be non-null.
            get { return _table.TableName; }
        }

        public string FieldName
        {
            get { return _fieldName; }
        }

        /// <summary>数据类型，见 DataTypes</summary>
        public int DataType { get; set; }

        /// <summary>是否联表取值</summary>
        public bool IsLj { get; set; }

        public bool HasSumMerge()
        {
            return _table.HasSumMerge();
        }

        public DimensionSet TableDimensions
        {
            get { return _table.TableDimensions; }
        }

        public PeriodModifier PeriodModifier
        {
            get { return _table.PeriodModifier; }
        }

        public DimValueSet DimensionRestriction
        {
            get { return _table.DimensionRestriction; }
        }

        public override string ToString()
        {
            // Uses the table alias, not the table name. Alias "t1" and field "AMT" give "t1.AMT".
            return _table.Alias + "." + _fieldName;
        }
    }
}
