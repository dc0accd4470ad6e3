/*
 * Base class for nodes that stand for data items supplied at run time rather than literals. Every
 * member has a neutral default: no query field, type ANY, an error result, no related node, no
 * write access, and no JavaScript or generated Java code. Subclasses override only what they
 * support. CollectQueryDetails is the shared path into query planning: it marks the field's table
 * writable for nodes that may be assigned, and then forwards to any related node.
 */
using System.IO;
using com.miletra.expression.common;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.parsing;
using com.miletra.expression.query;
using com.miletra.expression.token;
using CaltaFen.JavaLib.Util;

namespace com.miletra.expression.nodes {
    /// <summary>
    /// 动态数据项结点
    /// </summary>
    public class DynamicDataNode : Node, Assignable
    {
        public DynamicDataNode() : base(null) {
        }

        /// <summary>
        /// 写入时区分属性
        /// </summary>
        public int WriteUID {
            // Returns 0 when the node has no query field; otherwise returns that field's UID.
            get {
                QueryField qf = QueryField;
                if (qf == null) {
                    return 0;
                }
                return qf.UID;
            }
        }

        /// <summary>
        /// 字段对象
        /// </summary>
        public virtual QueryField QueryField {
            get {
                return null;
            }
        }

		[JsConstruct(0, ParamType.Name, true)]
		public override string JsType
		{
			get
			{
				return "DynamicDataNode";
			}
		}

        /// <summary>
        /// 获取变量的类型，DataTypes.DATA_TYPE_STRING/DataTypes.DATA_TYPE_DATE等。
        /// </summary>
        /// <param name="dimensionName">维度名称或变量名称</param>
        /// <returns>变量的类型</returns>
        public virtual int getDimensionType(string dimensionName) {
            return DataTypes.DATA_TYPE_ANY;
        }

        /// <summary>
        /// 获取维度的优先解析器，废弃
        /// </summary>
        /// <returns>优先解析器</returns>
        public virtual LocalParser getPriorityParser() {
            return null;
        }

        /// <summary>
        /// 获取维度的替代解析器，废弃
        /// </summary>
        /// <returns>替代解析器</returns>
        public virtual LocalParser getSubstituteParser() {
            return null;
        }

        /// <summary>
        /// Any specification is rejected, and the first one's token locates the error.
        /// </summary>
        public virtual void applySpecification(NodeList specifications) {
            if (specifications.Count > 0) {
                throw new ExpressionException(specifications[0].Token, "不支持扩展属性设置");
            }
        }

        public virtual StatisticInfo StatisticInfo {
            get {
                return null;
            }
        }

        public virtual DynamicDataNode findRelated(string itemName) {
            return null;
        }

        public virtual DynamicDataNode RelatedNode {
            get {
                return null;
            }
            // In this base class, setting always throws.
            set {
                // 无相关值查找
                throw new ExpressionException("不支持相关值查找");
            }
        }

        protected internal virtual void AllocQueryFields(QueryAllocator allocator) {
        }

        protected internal virtual void ListDynamicFields(QueryFields fields) {
        }

        /// <summary>
        /// Only nodes that might be written and have a field mark their table alias writable. The
        /// related node, if any, then collects its own details into the same region.
        /// </summary>
        public override void CollectQueryDetails(QueryAllocator allocator, QueryRegion queryRegion) {
            base.CollectQueryDetails(allocator, queryRegion);
            if (MightBeWrite) {
				if (QueryField != null)
                	queryRegion.SetTableWritable(QueryField.Table.Alias);
            }
            if (RelatedNode != null) {
                RelatedNode.CollectQueryDetails(allocator, queryRegion);
            }
        }

        /// <summary>
        /// Always true for every data item node.
        /// </summary>
        public override bool ContainsDynamicData {
            get {
                return true;
            }
        }

        public override int GetResultType() {
            return DataTypes.DATA_TYPE_ANY;
        }

        /// <summary>
        /// Reads the current dimension value from the context. An AbstractData entry is returned as
        /// it is, any other non-null object is wrapped with AbstractData.valueOf, and a null entry
        /// yields ErrorData.ERROR instead of null.
        /// </summary>
        public virtual AbstractData getDimensionValue(ExprExecContext context, string dimensionName) {
            object value = context.CurrentDimValues[dimensionName];
            if (value is AbstractData) {
                return (AbstractData)value;
            } else if (value != null) {
                return AbstractData.valueOf(value);
            } else {
                return ErrorData.ERROR;
            }
        }

        public override AbstractData GetResult(ExprExecContext expExecContext) {
            return ErrorData.ERROR;
        }

        public virtual bool MightBeWrite {
            get {
                return false;
            }
        }

        /// <summary>
        /// Base nodes cannot be assigned, and assignData throws to match.
        /// </summary>
        public virtual bool assignTest() {
            return false;
        }

        public virtual void assignData(ExprExecContext context, AbstractData newValue) {
            throw new ExpressionException("数据项不允许赋值");
        }

        /// <summary>
        /// FunctionNode.releaseParsingInfo swaps each dynamic-data parameter for this agent. The
        /// base returns itself, so by default nothing is replaced.
        /// </summary>
        public virtual Node getRunningAgent() {
            return this;
        }

        /// <summary>
        /// Emits nothing for dynamic data.
        /// </summary>
        public override void generateJavaCode(StreamWriter writer, string resultID, bool isAssign) {
        }

        public override bool canConvertToJS() {
            return false;
        }
    }
}
