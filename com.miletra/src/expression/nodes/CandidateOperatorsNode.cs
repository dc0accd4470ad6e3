/*
 * Operator node that holds an ordered list of candidate operators and lets a caller step through
 * them. It starts at the first candidate; resetOperator rewinds to it and tryNextOperator advances
 * one at a time.
 */
using java = com.miletra.expression;
using com.miletra.expression.operators;
using com.miletra.expression.token;

namespace com.miletra.expression.nodes
{
	/// <summary>
	/// 运算符节点
	/// </summary>
	public class CandidateOperatorsNode : OperatorNode
	{

		/// <summary>
		/// 可能的运算符
		/// </summary>
		private CandidateOperators candidateOperators;

		/// <summary>
		/// 当前所用运算符在候选运算符列表中的下标
		/// </summary>
		private int operatorIndex;

		/// <summary>
		/// 构造函数
		/// </summary>
		public CandidateOperatorsNode(Token token, com.miletra.expression.operators.CandidateOperators candidateOperators) : base(token, null)
		{
			this.candidateOperators = candidateOperators;
			resetOperator();
		}

		public void resetOperator()
		{
			operatorIndex = 0;
			// The base constructor receives a null operator, so this assignment supplies the real
			// one.
			_operator = candidateOperators.get_Renamed(0);
		}

		public bool tryNextOperator()
		{
			// At the last candidate it returns false and leaves the current operator as it was.
			if (operatorIndex + 1 < candidateOperators.size())
			{
				++operatorIndex;
				_operator = candidateOperators.get_Renamed(operatorIndex);
				return true;
			}
			return false;
		}
	}
}
