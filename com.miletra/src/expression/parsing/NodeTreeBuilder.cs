/*
 * Builds one expression tree from its inherited flat node list by binding each operator to its
 * neighbouring operands in priority order. Some nodes hold several candidate operators, and
 * buildOperationTree steps through their combinations until tryBuildOperationTree succeeds. The
 * three parallel lists are scratch state rebuilt on every attempt.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using com.miletra.expression.nodes;
using com.miletra.expression.operators;
using com.miletra.expression.token;
using com.miletra.lists;

namespace com.miletra.expression.parsing
{

	public class NodeTreeBuilder : NodeList
	{
		/// <summary>
		/// Parallel lists kept in descending priority: each operator's position in the node list,
		/// the node itself, and its priority.
		/// </summary>
		private readonly IntList operatorIndexs = new IntList(10);
		private readonly ArrayList operatorNodes = new ArrayList(10);
		private readonly IntList operatorPriorities = new IntList(10);

		/// <summary>
		/// When no combination fits, a final attempt with raiseError true throws for the
		/// combination left after the search. It returns null instead if that combination only
		/// lacks a right operand.
		/// </summary>
		public virtual Node buildOperationTree(ref bool lackRightOperand)
		{
			ArrayList opNodes = new ArrayList();
			for (int i = 0, n = this.Count; i < n; i++)
			{
				Node node = this[i];
				if (node is CandidateOperatorsNode)
				{
					opNodes.Add(node);
				}
			}
			if (opNodes.Count == 0)
			{
				return tryBuildOperationTree(true, ref lackRightOperand);
			}
			else
			{
				int focus = opNodes.Count - 1; //关注的索引
				while (focus >= 0)
				{
					Node node = tryBuildOperationTree(false, ref lackRightOperand);
					if (node != null)
					{
						return node;
					}
					// Advances the rightmost node that still has an untried candidate and resets
					// every later node. The search then restarts from the end, like an odometer.
					for (CandidateOperatorsNode opNode = (CandidateOperatorsNode)opNodes[focus]; true;)
					{
						if (opNode.tryNextOperator())
						{
							for (int j = focus + 1; j < opNodes.Count; j++)
							{
								opNode = (CandidateOperatorsNode)opNodes[j];
								opNode.resetOperator();
							}
							focus = opNodes.Count - 1;
							break;
						}
						--focus;
						if (focus < 0)
						{
							break;
						}
						opNode = (CandidateOperatorsNode)opNodes[focus];
					}
				}
			}
			tryBuildOperationTree(true, ref lackRightOperand);
			return null;
		}

		public virtual Node tryBuildOperationTree(bool raiseError, ref bool lackRightOperand)
		{
			operatorNodes.Clear();
			operatorIndexs.Clear();
			operatorPriorities.Clear();
			for (int i = 0, n = Count; i < n; i++)
			{
				Node node = this[i];
				if (node is OperatorNode)
				{
					insertOperatorNode((OperatorNode)node, i);
				}
			}
			// Works on a copy, so removals made while binding leave the builder's own list intact
			// for the next attempt.
			List<Node> nodes = new List<Node>(_nodes);

			for (int j = 0; j < operatorNodes.Count; j++)
			{
				int index = operatorIndexs[j];
				OperatorNode opNode = (OperatorNode)operatorNodes[j];
				Operator op = opNode.Operator;
				Node prevNode = VoidNode.VOID;
				Node succNode = VoidNode.VOID;

				if (op.needPrevOperand())
				{
					if (index <= 0)
					{
						if (raiseError)
						{
							throw new ParseException(opNode.Token,"左操作数无效");
						}
						return null;
					}
					else
					{
						prevNode = nodes[index -1];
						int type = prevNode.GetResultType();
						if (type == 0 || type == 127)
						{
							if (raiseError)
							{
								throw new ParseException(new Token(prevNode.Token,opNode.Token),"左操作数无效");
							}
							return null;
						}
					}
				}

				if (op.needSuccOperand())
				{
					// A missing right operand sets lackRightOperand and returns null even when
					// raiseError is true.
					if (index + 1 >= nodes.Count)
					{
						lackRightOperand = true;
						return null;
					}
					else
					{
						succNode = nodes[index + 1];
						int type = succNode.GetResultType();
						if (type == 0 || type == 127)
						{
							if (raiseError)
							{
								throw new ParseException(new Token(opNode.Token,succNode.Token),"右操作数无效");
							}
							return null;
						}
					}
				}
				opNode.setOperand(prevNode,succNode);
				if (opNode.GetResultType() == DataTypes.Error)
				{
					if (raiseError)
					{
						throw new ParseException(opNode.Token,"操作符与操作数不匹配");
					}
					return null;
				}
				// The right operand is removed first because removing the left one would shift its
				// index. For example, [a,+,b,*,c] with * ranked higher: * at 3 takes c, then b,
				// giving [a,+,*]. + at 1 then takes index 2 and index 0, giving [+].
				if (op.needSuccOperand())
				{
					nodes.RemoveAt(index + 1);
					operatorIndexs.adjustGreater(index, -1);
				}
				if (op.needPrevOperand())
				{
					nodes.RemoveAt(index -1);
					operatorIndexs.adjustGreater(index -1, -1);
				}
			}

			// More than one remaining node means two operands were not joined by an operator; the
			// error points at the second node.
			if (nodes.Count > 1)
			{
				if (raiseError)
				{
					throw new ParseException(nodes[1].Token,"不可识别");
				}
				return null;
			}
			else if (nodes.Count == 1)
			{
				return nodes[0];
			}
			else
			{
				return VoidNode.VOID;
			}
		}

		/// <summary>
		/// Inserts before the first entry with strictly lower priority, so equal priorities keep
		/// left-to-right order. For example, inserting 1 into priorities 2,1 finds no lower entry
		/// and appends, giving 2,1,1.
		/// </summary>
		public virtual void insertOperatorNode(OperatorNode node, int index)
		{
			int priority = node.Operator.Priority;
			int newPriority = operatorPriorities.Count;
			for (int i = 0; i < operatorPriorities.Count; i++)
			{
				int offset = priority - operatorPriorities[i];
				if (offset > 0)
				{
					newPriority = i;
					break;
				}
			}

			operatorNodes.Insert(newPriority, node);
			operatorIndexs.Insert(newPriority,index);
			operatorPriorities.Insert(newPriority,priority);
		}
	}
}
