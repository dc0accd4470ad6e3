/*
 * Wraps the root node of a formula and derives facts from it: the query fields and field UIDs it
 * reads, the field UID it writes, whether it always writes, and whether it is a constant
 * assignment. Once set through MainNode the root is never null, and query fields and read UIDs are
 * computed lazily and cached. SelfReadWrite is decided during the first read of ReadFieldUIDs, by
 * comparison with WriteFieldUID as it stands at that moment. SortExpressions uses WriteFieldUID
 * and ReadFieldUIDs to reorder a list so that formulas writing a field come before formulas
 * reading it, and reports conflicts through the global context.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using CaltaFen.JavaLib.Util;
using com.miletra.expression;
using com.miletra.expression.common;
using com.miletra.expression.data;
using com.miletra.expression.query;
using com.miletra.expression.token;
using com.miletra.expression.nodes;
using com.miletra.expression.operators;
using com.miletra.expression.executors;
using com.miletra.expression.parsing;

namespace com.miletra.expression.nodes
{

	public class Expression : Node
	{
		/// <summary>
		/// Only the token is set here; the root stays null until MainNode is assigned, and IsEmpty
		/// treats a null root as empty.
		/// </summary>
		public Expression(string expression) : base(new Token(expression))
		{
		}

		public Expression(Node mainNode) : base(mainNode.Token)
		{
			this.MainNode = mainNode;
		}

		[JsConstruct(0, ParamType.Name, true)]
		public override string JsType
		{
			get
			{
				return "Expression";
			}
		}

		public override int GetResultType()
		{
			return mainNode.GetResultType();
		}

		public bool IsEmpty
		{
			get
			{
				return mainNode == null || (object)mainNode == (object)VoidNode.VOID;
			}
		}

		[JsConstruct(2)]
		public Node MainNode
		{
			get
			{
				return mainNode;
			}
			set
			{
				mainNode = value;
				// Clearing the cached query fields makes the next read rebuild them from the new
				// root; a null root is stored as the shared void node.
				_queryFields = null;
				if (value == null)
				{
					mainNode = VoidNode.VOID;
				}
			}
		}

		public override string GetDescription(object getAider)
		{
			return MainNode.GetDescription(getAider);
		}

		/// <summary>
		/// Gets or sets the extra info.
		/// <para>
		/// 在表达式的持续化状态中，本属性存放表达式的ID
		/// </para>
		/// <para>
		/// 在表达式的解析状态中，本属性存放表达式的文本
		/// </para>
		/// </summary>
		public object ExtraInfo
		{
			get
			{
				return extraInfo;
			}
			set
			{
				extraInfo = value;
			}
		}

		public override int ChildCount
		{
			get
			{
				return 1;
			}
		}

		public void FullExpressionConfer()
		{
		}

		public override QueryFields QueryFields
		{
			get
			{
				if (_queryFields == null)
				{
					// Computed once from the base implementation and reused until the root changes
					// or GetSharedDynamicFields replaces it.
					_queryFields = base.QueryFields;
				}
				return _queryFields;
			}
		}

		public QueryFields GetSharedDynamicFields()
		{
			// Replaces the cache with a shared field set filled by walking this tree, so
			// QueryFields returns that set from then on.
			_queryFields = new QueryFieldsShare();
			NodeContainer.RecursiveGetDynamicFields(this, _queryFields);
			return _queryFields;
		}

		public int WriteFieldUID
		{
			get;
			set;
		}

		/// <summary>
		/// 是否本表达式同时引用和写入，仅在ReadFieldUIDs时刷新本属性
		/// </summary>
		public bool SelfReadWrite
		{
			get;
			private set;
		}

		public HashSet<int> ReadFieldUIDs
		{
			get
			{
				// Built once from three sources: the UIDs of this formula's own query fields, the
				// reads of any statistic value formulas found in the tree, and the reads a
				// function root reports.
				if (_readFieldUIDs == null)
				{
					HashSet<int> selfReadUIDs = new HashSet<int>();
					foreach (QueryField qf in QueryFields)
					{
						selfReadUIDs.Add(qf.UID);
					}
					RecursiveGetStatisticReads(selfReadUIDs, this.mainNode);
					// 增加函数求值时使用的读取字段
					if (this.mainNode is FunctionNode)
					{
						((FunctionNode)MainNode).GetReadFieldUIDs(selfReadUIDs);
					}
					this._readFieldUIDs = selfReadUIDs;
				}
				return _readFieldUIDs;
			}
		}

		private void RecursiveGetStatisticReads(HashSet<int> uids, Node node)
		{
			int cc = node.ChildCount;
			for (int i = 0; i < cc; ++i)
			{
				Node n = node.GetChild(i);
				if (n is DynamicDataNode)
				{
					DynamicDataNode ddn = (DynamicDataNode)n;
					// A statistic node contributes the read UIDs of its value formula, which that
					// formula caches in turn.
					if (ddn.StatisticInfo != null)
					{
						Expression vE = ((DynamicDataNode)n).StatisticInfo.valueNode;
						uids.UnionWith(vE.ReadFieldUIDs);
					}
					// A dynamic node that reads the UID this formula writes, and is not flagged as
					// a possible write, marks the formula as reading and writing itself.
					if (WriteFieldUID > 0 && !ddn.MightBeWrite && WriteFieldUID == ddn.WriteUID)
					{
						SelfReadWrite = true;
					}
				}
				RecursiveGetStatisticReads(uids, n);
				// if/then/else 的情况
				if (i == 0 && SelfReadWrite && node is IfThenElseNode)
				{
					// Once the first child of an if/then/else node has been walked, any self
					// read-write flag set up to that point is cleared.
					SelfReadWrite = false;
				}
			}
		}

		public void ExpandReadFieldUIDs(QueryAllocator allocator)
		{
			foreach (QueryField f in QueryFields)
			{
				// For each field restricted with a sum merge, an extra field is allocated on the
				// same table with the same name, type and period, carrying only the ordinary
				// restriction values (SpecialValue entries are skipped), and its UID joins the
				// read set.
				if (f.DimensionRestriction != null && f.DimensionRestriction.HasSumMerge())
				{
					QueryTable tab1 = f.Table;
					QueryFieldBuilder builder = new QueryFieldBuilder(tab1.TableName, f.FieldName,
							f.DataType, tab1.TableDimensions);
					builder.CombinePeriodModifier(f.PeriodModifier);
					for (int i = 0, c = tab1.TableDimensions.Count; i < c; ++i)
					{
						Object value = f.DimensionRestriction[i];
						if (!(value is SpecialValue))
						{
							// 不遍历其它特殊维度属性
							builder.AddRestriction(tab1.TableDimensions[i], value);
						}
					}
					QueryField q1 = allocator.AllocField(builder);
					// Reading ReadFieldUIDs here builds the cached set first if needed, so the
					// added UID stays in it for later reads.
					ReadFieldUIDs.Add(q1.UID);
				}
			}
		}

		public override AbstractData GetResult(ExprExecContext expExecContext)
		{
			return mainNode.GetResult(expExecContext);
		}

		public override Node GetChild(int index)
		{
			// The index is ignored; the only child is the root.
			return mainNode;
		}

		public override void releaseParsingInfo()
		{
			// Drops the token and swaps a dynamic root for its running agent, for use at execution
			// time.
			this._token = null;
			mainNode.releaseParsingInfo();
			if (mainNode is DynamicDataNode)
			{
				mainNode = ((DynamicDataNode)mainNode).getRunningAgent();
			}
		}

		public bool calcTestWrite()
		{
			return doCalcTestWrite(this.mainNode);
		}

		private bool doCalcTestWrite(Node node)
		{
			// True for an assigning operator or function. An if/then/else passes only if each
			// non-void branch passes, and with both branches void it passes. Any other node
			// returns false.
			if (node is OperatorNode && ((OperatorNode)node).calcAssignTest())
			{
				return true;
			}
			if (node is FunctionNode && ((FunctionNode)node).CalcAssignTest())
			{
				return true;
			}
			if (node is IfThenElseNode)
			{
				IfThenElseNode ifthencase = (IfThenElseNode)node;
				if (!ifthencase.IsThenVoid())
				{
					if (!doCalcTestWrite(ifthencase.ThenNode))
					{
						return false;
					}
				}
				if (!ifthencase.IsElseVoid())
				{
					if (!doCalcTestWrite(ifthencase.ElseNode))
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// 返回本公式是否必定会写入
		/// </summary>
		public bool RetriveWriteUID()
		{
			// A function root takes the first UID that its write set enumerates; with several
			// written fields, which one is taken depends on the set's enumeration order.
			if (this.mainNode is FunctionNode)
			{
				HashSet<int> uids = new HashSet<int>();
				((FunctionNode)MainNode).GetWriteFieldUIDs(uids);
				if (uids.Count > 0)
				{
					HashSet<int>.Enumerator enm = uids.GetEnumerator();
					enm.MoveNext();
					WriteFieldUID = enm.Current;
					return true;
				}
			}
			return DoRetriveWriteUID(mainNode);
		}

		/// <returns> 返回本公式是否可能写入 </returns>
		private bool DoRetriveWriteUID(Node node)
		{
			// Any operator node counts as a write of its CalcWriteUID. In an if/then/else the
			// non-void branches are visited then-first, so the else branch's UID is the one left
			// in WriteFieldUID.
			if (node is OperatorNode)
			{
				OperatorNode assignNode = (OperatorNode)node;
				WriteFieldUID = assignNode.CalcWriteUID;
				return true;
			}
			else if (node is IfThenElseNode)
			{
				IfThenElseNode ifthencase = (IfThenElseNode)node;
				if (!ifthencase.IsThenVoid())
				{
					if (!DoRetriveWriteUID(ifthencase.ThenNode))
					{
						return false;
					}
				}
				if (!ifthencase.IsElseVoid())
				{
					if (!DoRetriveWriteUID(ifthencase.ElseNode))
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}

		public bool IsAlwaysWrite
		{
			get
			{
				Node node = this.mainNode;
				// Only an if/then/else root needs checking: it must have both branches, and both
				// must write the same positive UID. Afterwards WriteFieldUID holds the else
				// branch's UID.
				if (node is IfThenElseNode)
				{
					IfThenElseNode ifthencase = (IfThenElseNode)node;
					if (ifthencase.IsThenVoid() || ifthencase.IsElseVoid())
					{
						return false;
					}
					DoRetriveWriteUID(ifthencase.ThenNode);
					int u1 = WriteFieldUID;
					DoRetriveWriteUID(ifthencase.ElseNode);
					return WriteFieldUID > 0 && u1 == WriteFieldUID;
				}
				return true;
			}
		}

		public override void generateJavaCode(StreamWriter writer, string resultID, bool isAssign)
		{
		}

		public override bool canConvertToSQL(int databaseType)
		{
			return mainNode.canConvertToSQL(databaseType);
		}

		public override bool canConvertToJS()
		{
			return mainNode.canConvertToJS();
		}

		public override bool canConvertToInterfaceJS()
		{
			return mainNode.canConvertToInterfaceJS();
		}

		public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign)
		{
			mainNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
		}

		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull)
		{
			mainNode.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
		}

		private static bool IsConstAssign(OperatorNode node)
		{
			if (node == null)
			{
				return false;
			}
			if (!node.Operator.isAssign())
			{
				return false;
			}
			// An assignment counts as constant when its right operand has no dynamic data; a node
			// that is not an operator arrives as null from the cast and never counts.
			return !node.Operand2.ContainsDynamicData;
		}

		private static bool IsConstAssign(IfThenElseNode node)
		{
			// When one branch is void only the other is checked; otherwise both branches must be
			// constant assignments.
			if (node.IsElseVoid())
			{
				return IsConstAssign(node.ThenNode as OperatorNode);
			}
			else if (node.IsThenVoid())
			{
				return IsConstAssign(node.ElseNode as OperatorNode);
			}
			else
			{
				return IsConstAssign(node.ThenNode as OperatorNode) && IsConstAssign(node.ElseNode as OperatorNode);
			}
		}

		public bool IsConstAssign()
		{
			if (mainNode is IfThenElseNode)
			{
				return IsConstAssign((IfThenElseNode)mainNode);
			}
			return IsConstAssign(mainNode as OperatorNode);
		}

		/// <summary>
		/// Moves the element at index1 to index2, shifting the elements in between by one and
		/// moving the flags in step. For [A,B,C,D], moving 0 to 2 gives [B,C,A,D], and moving 3 to
		/// 1 gives [A,D,B,C].
		/// </summary>
		private static void ListMove<T>(IList<T> list, int[] sortFlags, int index1, int index2)
		{
			if (index1 > index2)
			{
				T tmp = list[index1];
				int tmpFlag = sortFlags[index1];
				for (int i = index1; i > index2; --i)
				{
					list[i] = list[i - 1];
					sortFlags[i] = sortFlags[i - 1];
				}
				list[index2] = tmp;
				sortFlags[index2] = tmpFlag;
			}
			else if (index1 < index2)
			{
				T tmp = list[index1];
				int tmpFlag = sortFlags[index1];
				for (int i = index1; i < index2; ++i)
				{
					list[i] = list[i + 1];
					sortFlags[i] = sortFlags[i + 1];
				}
				list[index2] = tmp;
				sortFlags[index2] = tmpFlag;
			}
		}

		/// <summary>
		/// 解析公式的依赖关系，排序公式的计算顺序。
		/// </summary>
		public static void SortExpressions(ExprGlobalContext context, List<Expression> expressions)
		{
			// flags holds per-position bits that travel with their formula through ListMove. Each
			// pass takes the first unfinished formula j and scans the later formulas for writers
			// of fields that j reads.
			int cnt = expressions.Count;
			int[] flags = new int[cnt];
			for (int i = 0; i < cnt; ++i)
			{
				int j = 0;
				for (; (flags[j] & SortFinished) != 0; ++j)
				{
				}
				Expression jExpression = expressions[j];
				HashSet<int> uids = jExpression.ReadFieldUIDs;
				if (uids.Count > 0)
				{
					for (int k = j + 1; k < cnt; ++k)
					{
						int ku = expressions[k].WriteFieldUID;
						if (ku != 0 && uids.Contains(ku))
						{
							// Two formulas that write the same field, while one of them reads it,
							// cannot be ordered, so only a warning is raised.
							if (ku == jExpression.WriteFieldUID)
							{ // 公式冲突，这些公式计算顺序没法保障
								if (context != null && context.CalcOrderException != null)
								{
									string message = string.Format("公式{0}和{1}顺序冲突，运算结果可能不稳定", 
										jExpression.extraInfo, expressions[k].ExtraInfo);
									ExpressionException e = new ExpressionException(message);
									context.CalcOrderException(null, e);
								}
							}
							else if ((flags[j] & CanNotMoveDown) == 0)
							{ // 向后移动
								// Tried first: move reader j to just after writer k. The writer
								// then shifts to k-1 and may no longer move down, the reader may
								// no longer move up, and scanning continues from the reader's new
								// position.
								flags[k] |= CanNotMoveDown;
								flags[j] |= CanNotMoveUp;
								ListMove(expressions, flags, j, k);
								j = k;
							}
							else if ((flags[k] & CanNotMoveUp) == 0)
							{ // 向前移动
								// Otherwise the writer moves up to position j, and the reader
								// follows at j+1.
								flags[k] |= CanNotMoveDown;
								flags[j] |= CanNotMoveUp;
								ListMove(expressions, flags, k, j);
								++j;
							}
							else
							{ // 公式移动不了
								// Neither formula may move any more, so the order is left as it is
								// and a warning is raised.
								if (context != null && context.CalcOrderException != null)
								{
									string message = string.Format("公式{0}和{1}顺序冲突，运算结果可能不稳定", 
										jExpression.extraInfo, expressions[k].ExtraInfo);
									ExpressionException e = new ExpressionException(message);
									context.CalcOrderException(null, e);
								}
							}
						}
					}
				}
				// Marks the reader as sorted at whatever position it ended up in.
				flags[j] |= SortFinished;
			}
		}

		public static readonly Expression VoidExpression = new Expression(VoidNode.VOID);
		/// <summary>
		/// Flag bits kept per position in SortExpressions.
		/// </summary>
		private const int CanNotMoveUp = 1;
		private const int CanNotMoveDown = 2;
		private const int SortFinished = 4;

		private Node mainNode;
		public IList<string> VarCodes; // 变量代码列表，目前在序列化解析中用
		private Object extraInfo;

		private QueryFields _queryFields;
		private HashSet<int> _readFieldUIDs;

	}
}
