/*
 * Exposes a DataReader as a formula node that has no token; its type and value come from the
 * reader on every call, and the execution context is not used.
 */
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.common;

namespace com.miletra.expression.nodes
{

	/// <summary>
	/// 简单的数据读取节点，以动态便捷的方式提供数据。<br>
	/// 用于动态公式替换值等场合。
	/// </summary>
	public class DataReaderNode : Node
	{

		private DataReader dataReader;

		public DataReaderNode(DataReader dataReader) : base(null)
		{
			this.dataReader = dataReader;
		}

		public override int GetResultType()
		{
			return dataReader.DataType;
		}

		public override AbstractData GetResult(ExprExecContext expExecContext)
		{
			return dataReader.readData();
		}

	}

}
