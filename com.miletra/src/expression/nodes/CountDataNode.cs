/*
 * Supplies a record count for the table behind an owner field node. AllocQueryFields allocates a
 * count(*) SQL expression on that table, CollectQueryDetails adds it to the query region, and
 * GetResult reads the counted value back through the owner node. Allocation therefore has to
 * happen before the other two methods are used.
 */
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.query;

namespace com.miletra.expression.nodes {
    /// <summary>
    /// 聚合查询结点
    /// </summary>
    public class CountDataNode : DynamicDataNode
    {
        /// <summary>
        /// 计算记录数的表达式，注意这是SQL语句的片断。
        /// </summary>
        public const string CountExpr = "count(*)";

        private readonly FieldDataNode _ownerNode;

        internal QuerySqlExpr _countExpr;

        public CountDataNode(FieldDataNode ownerNode) {
            this._ownerNode = ownerNode;
        }

        /// <summary>
        /// Allocates only on the first call, so repeated allocation passes reuse the same
        /// expression.
        /// </summary>
        protected internal override void AllocQueryFields(QueryAllocator allocator) {
            if (_countExpr == null) {
                _countExpr = allocator.AllocSqlExpr(_ownerNode.QueryField.Table, CountExpr, DataTypes.DATA_TYPE_INT);
            }
        }

        public override void CollectQueryDetails(QueryAllocator allocator, QueryRegion queryRegion) {
            base.CollectQueryDetails(allocator, queryRegion);
            queryRegion.AddQuerySqlExpr(_countExpr);
        }

        public override int GetResultType() {
            return DataTypes.DATA_TYPE_INT;
        }

        public override AbstractData GetResult(ExprExecContext expExecContext) {
            // Wraps the allocated expression as a QueryField carrying its UID, SQL text and table,
            // so the owner node's ReadData can locate the counted value.
            QueryField qf = new QueryField(_countExpr.UID, _countExpr.SqlExpr, _countExpr.Table);
            qf.DataType = _countExpr.DataType;
            return _ownerNode.ReadData(expExecContext, qf);
        }

    }
}
