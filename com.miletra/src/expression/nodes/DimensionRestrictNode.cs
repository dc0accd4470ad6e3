/*
 * Models one dimension restriction attached to a dynamic data node. The value type is fetched from
 * the owner node once, at construction, while the value itself is read from the owner for the
 * current evaluation context. The full-open and sum-merge flags change both the description and
 * the reported type.
 */
using com.miletra.expression.common;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.query;
using com.miletra.expression.token;
using com.miletra.expression.nodes;

namespace com.miletra.expression.nodes
{
	/// <summary>
	/// 代表一个数据节点的维度限定
	/// </summary>
	public class DimensionRestrictNode : Node
	{

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="token"> 限定在表达式中的表示 </param>
		/// <param name="ownerNode"> 限定所属的节点 </param>
		/// <param name="dimension"> 维度名称 </param>
		public DimensionRestrictNode(Token token, DynamicDataNode ownerNode, string dimension) : base(token)
		{
			this.ownerDataNode = ownerNode;
			this.dimensionName = dimension;
			// The type is fixed here from the owner's dimension and is later used to build null
			// values.
			this._dataType = ownerDataNode.getDimensionType(dimensionName);
		}

		/// <returns> 限定所对应的维度名称 </returns>
		public string Dimension
		{
			get
			{
				return dimensionName;
			}
		}

		public override string GetDescription(object getAider)
		{
			string description = Dimension;
			// The suffixes accumulate, so a restriction on dimension D with both flags set
			// describes itself as "D=*=+".
			if (IsFullOpen)
			{
				description = description + "=*";
			}
			if (IsSumMerge)
			{
				description = description + "=+";
			}
			return description;
		}

		public bool IsFullOpen
		{
			get
			{
				return _isFullOpen;
			}
			set
			{
				this._isFullOpen = value;
			}
		}

		public bool IsSumMerge
		{
			get
			{
				return _isSumMerge;
			}
			set
			{
				this._isSumMerge = value;
			}
		}

		public override int GetResultType()
		{
			// Either flag makes the node report a void type instead of the dimension's type.
			return _isFullOpen || _isSumMerge ? AbstractData.TVoid : _dataType;
		}

		public override AbstractData GetResult(ExprExecContext expExecContext)
		{
			AbstractData value = ownerDataNode.getDimensionValue(expExecContext, dimensionName);
			if (value == null)
			{
				// A missing value is replaced by the null value of the dimension's type, so
				// callers never receive null here.
				value = AbstractData.getNullValue(_dataType);
			}
			return value;
		}

		private readonly DynamicDataNode ownerDataNode;
		private readonly string dimensionName;
		private readonly int _dataType;
		private bool _isFullOpen;
		private bool _isSumMerge;

	}

}
