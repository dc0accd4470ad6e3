/*
 * Represents a logic check formula: it evaluates a boolean root node and, when the check fails,
 * reports the values of selected data items. generateDataItems walks the tree and collects those
 * items into two parallel lists, one holding the nodes and one holding their display titles.
 * releaseParsingInfo then replaces dynamic items with their running agents. runCheck evaluates the
 * root and, on a false result, passes "title=value" pairs to the error handler. The data items
 * also count as children after the root, so generic tree walks see them.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using com.miletra.expression;
using com.miletra.expression.common;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.query;
using com.miletra.expression.token;
using com.miletra.expression.operators;
using com.miletra.expression.nodes;
using com.miletra.expression.parsing;

namespace com.miletra.expression.nodes
{
	/// <summary>
	/// 逻辑检查表达式
	/// </summary>
	public class CheckExpression : Expression
	{
		public CheckExpression(string expression) : base(expression)
		{
			this.expression = expression;
		}

		/// <returns> 返回表达式本身的字符串 </returns>
		public string Expression
		{
			get
			{
				return this.expression;
			}
			set
			{
				this.expression = value;
			}
		}


		/// <summary>
		/// 指定当前检查应用于那个模板代码的逻辑检查
		/// </summary>
		public string WildcardValue { get; set;
		}


		/// <summary>
		/// 返回本逻辑检查公式的描述。
		/// </summary>
		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		public override int ChildCount
		{
			get
			{
				return 1 + (dataItems == null ? 0 : dataItems.Count);
			}
		}

		public override Node GetChild(int index)
		{
			// Index 0 maps to the root and index i maps to data item i-1; with two items, for
			// example, index 2 returns the second item.
			return index == 0 ? MainNode : dataItems[index - 1];
		}

		/*
		 * 逻辑检查部分
		 */

		private List<Node> dataItems = new List<Node>(1);
		/// <summary>
		/// Must stay the same length as dataItems, since entry i is the title shown for item i.
		/// </summary>
		private List<string> dataItemExprs = new List<string>(1);

		public void appendDataItem(Node data, string itemTitle, IExpressionModifier modifier)
		{
			dataItems.Add(data);
			// Token data is filled in from the full check text when it is missing, because the
			// default title is built from it.
			if (data.Token.data == null)
			{
				data.Token.retrieveData(this.expression);
			}
			// When no title is given, the modifier must be non-null, since it turns the item's
			// token text into the title.
			string _itemTitle = itemTitle != null ? itemTitle : modifier.ModifieExpression(data.Token.data);
			dataItemExprs.Add(_itemTitle);
		}

		public int dataItemCount()
		{
			return dataItems.Count;
		}

		public Node getDataItem(int index)
		{
			return dataItems[index];
		}

		public void generateDataItems(IExpressionModifier modifier)
		{
			doGenerateDataItems(this, modifier);
		}

		private void doGenerateDataItems(Node node, IExpressionModifier modifier)
		{
			if (node is SequentialOperatorNode)
			{
				// A sequential operator is recorded once as a whole, and its inner nodes are not
				// walked.
				if (dataItems.IndexOf(node) < 0)
				{
					appendDataItem(node, null, modifier);
				}
				return;
			}
			// The count is read before the loop, so items appended during the walk are not
			// visited; on the first call from generateDataItems it is 1, so only the root is
			// walked.
			int childCount = node.ChildCount;
			for (int i = 0; i < childCount; ++i)
			{
				Node child = node.GetChild(i);
				if (child is VoidNode)
				{
					continue;
				}
				if (child is OperatorNode)
				{
					OperatorNode opnode = (OperatorNode)child;
					// Operators of priority 50 are handled here: each operand that carries dynamic
					// data becomes its own item, labelled as the left or right side when the
					// operator is the root.
					if (opnode.Operator.Priority == 50)
					{
						int opperandcount = 0;
						if (opnode.Operand1.ContainsDynamicData)
						{
							++opperandcount;
							appendDataItem(opnode.Operand1, null, modifier);
							if (ReferenceEquals(opnode, MainNode))
							{
								dataItemExprs[dataItemExprs.Count - 1] = "(左边)";
							}
						}
						if (opnode.Operand2.ContainsDynamicData)
						{
							++opperandcount;
							appendDataItem(opnode.Operand2, null, modifier);
							if (ReferenceEquals(opnode, MainNode))
							{
								dataItemExprs[dataItemExprs.Count - 1] = "(右边)";
							}
						}
						// When both operands are dynamic and the first yields a number, integer or
						// time, a subtraction of the two operands is added as a difference item,
						// sharing the operator's token; below the root its title is the modified
						// text "(a) - (b)".
						if (opperandcount == 2)
						{
							int param1ResultType = opnode.Operand1.GetResultType();
							if (param1ResultType == AbstractData.TNumber || param1ResultType == AbstractData.TInteger || param1ResultType == AbstractData.TTime)
							{
								OperatorNode sub = new OperatorNode(opnode.Token, Subtract.Default);
								sub.setOperand(opnode.Operand1, opnode.Operand2);
								appendDataItem(sub, null, modifier);
								if (ReferenceEquals(opnode, MainNode))
								{
									dataItemExprs[dataItemExprs.Count - 1] = "(差额)";
								}
								else
								{
									dataItemExprs[dataItemExprs.Count - 1] = modifier.ModifieExpression(string.Format("({0}) - ({1})", opnode.Operand1.Token.data, opnode.Operand2.Token.data));
								}
							}
						}
						// Operands that are not plain dynamic data nodes are walked as well, so a
						// dynamic sub-formula can appear both as an item and through the items
						// found inside it.
						if (!(opnode.Operand1 is DynamicDataNode))
						{
							doGenerateDataItems(opnode.Operand1, modifier);
						}
						if (!(opnode.Operand2 is DynamicDataNode))
						{
							doGenerateDataItems(opnode.Operand2, modifier);
						}
						// Skips the generic handling below, so this operator is not walked a
						// second time.
						continue;
					}
				}
				if (child is DynamicDataNode)
				{
					appendDataItem(child, null, modifier);
				}
				else
				{
					doGenerateDataItems(child, modifier);
				}
			}
		}

		public void ConferDataItems()
		{
		}

		public override void releaseParsingInfo()
		{
			base.releaseParsingInfo();
			// After the base releases the root, each item is released too, and dynamic data items
			// are replaced in place by their running agents, which runCheck then evaluates.
			for (int i = 0, c = dataItems.Count; i < c; ++i)
			{
				Node item = dataItems[i];
				item.releaseParsingInfo();
				if (item is DynamicDataNode)
				{
					item = ((DynamicDataNode)item).getRunningAgent();
					dataItems[i] = item;
				}
			}
		}

		public void runCheck(ExprExecContext context, CheckErrorHandler handleCheckError)
		{
			// Passed by reference only when the root is an operator; other roots use the plain
			// GetResult.
			double consumedfullResult = 1e6;
			bool result;
			if (MainNode is OperatorNode)
			{
				result = ((OperatorNode)MainNode).GetResult(context, ref consumedfullResult).AsBool;
			}
			else
			{
				result = MainNode.GetResult(context).AsBool;
			}
			// Item values are computed only when the check fails, and in item order.
			if (!result)
			{
				StringBuilder buf = new StringBuilder(10);
				for (int i = 0; i < dataItems.Count; ++i)
				{
					Node item = dataItems[i];
					buf.Append(dataItemExprs[i]);
					buf.Append('=');
					buf.Append(context.GlobalContext.FormatExprData(item.GetResult(context)));
					buf.Append(';');
				}
				if (buf.Length > 0)
				{
					// Drops the trailing semicolon, so items A=1 and B=2 give "A=1;B=2"; with no
					// items the message is empty.
					buf.Length -= 1;
				}
				handleCheckError(context.CurrentDimValues, this, buf.ToString());
			}
		}

		public override void generateJavaCode(StreamWriter writer, string resultID, bool isAssign)
		{
		}

		public override bool canConvertToSQL(int databaseType)
		{
			// A check formula is never offered for SQL conversion.
			return false;
		}

		private string expression;
		private string description;
	}

}
