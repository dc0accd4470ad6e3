/*
 * Assigns expression nodes to region executors keyed by DataRegion. A new region reuses or takes
 * over an existing executor whose dimensions match and whose table aliases cover, or are covered
 * by, the aliases it needs. Each executor is held twice: in _regionSearch (region to executor) and
 * in this center's child list through add/remove, so the two must be changed together. All setup
 * calls must come before doInitialization, which merges compatible executors and then reorders the
 * children so that formula writers run before the readers of the same UIDs. Executors with a
 * RegionCode are found only by code and are left out of region reuse and merging.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.miletra.expression.common;
using com.miletra.expression.nodes;
using com.miletra.expression.query;
namespace com.miletra.expression.executors
{
	public class ExprExecNetwork : StatSupportCenter
	{
		/// <summary>
		/// These bit flags go into sortFlags during SortExpressions. CanNotMoveUp marks an entry
		/// that must stay after a writer placed before it. CanNotMoveDown marks an entry that must
		/// stay before a reader placed after it. SortFinished marks an entry already processed by
		/// an outer pass.
		/// </summary>
		private const int CanNotMoveUp = 1;
		private const int CanNotMoveDown = 2;
		private const int SortFinished = 4;
		
		private readonly RegionExecutorCreator _createRegionExecutor;
		protected readonly com.miletra.lists.KeyValueSearchList<DataRegion, RegionExecutor> _regionSearch;
		
		public ExprExecNetwork(ExprGlobalContext context, DimensionSet masterDimensions, RegionExecutorCreator executorCreator) : base(context)
		{
			// This network registers itself as the context supervisor when none is set, so
			// RegionExecutor.Combine can redirect the supervisor's precursor links to merged
			// executors.
			if (Context.Supervisor == null)
			{
				((ExprGlobalContext) Context).SetSupervisor(this);
			}
			MasterDimensions = masterDimensions;
			_createRegionExecutor = executorCreator;
			_regionSearch = new com.miletra.lists.KeyValueSearchList<DataRegion, RegionExecutor>(300);
		}
		
		/// <summary>
		/// QueryAllocator and CurrentWorkPeriod are both needed by SetupExepression whenever the
		/// fields include IsLj fields. Without them it throws.
		/// </summary>
		public QueryAllocator QueryAllocator { get; set; }
		public DimensionSet MasterDimensions { get; set; }
		public string CurrentWorkPeriod { get; set; }
		
		/// <summary>
		/// Counts the entries in _regionSearch, so index-based access follows search-list order,
		/// not child-list order.
		/// </summary>
		public override int Count
		{
			get
			{
				return _regionSearch.Count;
			}
		}
		
		/// <summary>
		/// The index is a position in _regionSearch. After SortRegionExecutors reorders the
		/// children, this order can differ from the order of execution.
		/// </summary>
		public override ExecutorBase GetChild(int index)
		{
			return _regionSearch.GetValue(index);
		}
		
		public DataRegion GetRegion(int index)
		{
			return _regionSearch.GetKey(index);
		}
		
		public RegionExecutor GetExecutor(int index)
		{
			return _regionSearch.GetValue(index);
		}
		
		/// <summary>
		/// This empty override turns off the base class's dimension recruitment from statistics.
		/// </summary>
		protected override void RecruitDimensionsFromStat(NodeContainer exprNode)
		{
		}
		
		/// <summary>
		/// Walks every descendant depth first. Each DynamicDataNode that has a QueryField but no
		/// StatisticInfo adds the open dimensions of its field's table.
		/// </summary>
		private void RecruitStatDimensions(NodeContainer node, DimensionCollection statDimensions)
		{
			for (int i = 0, n = node.ChildCount; i < n; i++)
			{
				Node child = node.GetChild(i);
				if (child is DynamicDataNode)
				{
					DynamicDataNode dynNode = (DynamicDataNode) child;
					if (dynNode.QueryField != null && dynNode.StatisticInfo == null)
					{
						statDimensions.AddAll(dynNode.QueryField.Table.OpenDimensions);
					}
				}
				RecruitStatDimensions(child, statDimensions);
			}
		}
		
		
		/// <summary>
		/// Each field marked IsLj is replaced by the fields ExpandLjQueryField returns for
		/// CurrentWorkPeriod, and the other fields are kept in order. The expanded set is checked
		/// against MasterDimensions and assigned to a reused or new executor. That executor
		/// receives the fields and the node's query details. When precursors are given, each one is
		/// linked ahead of the executor and the executor is marked to use stat results.
		/// </summary>
		public override RegionExecutor SetupExepression(NodeContainer node, ArrayList precursors)
		{
			QueryFields queryFields = node.QueryFields;
			if (queryFields.HasLj)
			{
				if (QueryAllocator == null || string.IsNullOrEmpty(CurrentWorkPeriod))
				{
					throw new ExpressionException("执行时期多于1个或未能获取，累计公式扩展失败。");
				}
				QueryFields newFields = new QueryFields();
				for (int i = 0, n = queryFields.Count; i < n; i++)
				{
					QueryField field = queryFields[i];
					if (!field.IsLj)
					{
						newFields.Add(field);
					}
					else
					{
						List<QueryField> ljFields = QueryAllocator.ExpandLjQueryField(field, CurrentWorkPeriod, false);
						for (int j = 0, m = ljFields.Count; j < m; j++)
						{
							newFields.Add(ljFields[j]);
						}
					}
				}
				queryFields = newFields;
			}
			
			// The consistency check runs on the expanded set so that fields added by
			// ExpandLjQueryField are checked too.
			queryFields.CheckConsistency(MasterDimensions);
			
			RegionExecutor executor = GetRegionFor(queryFields, precursors);
			executor.QueryRegion.AddQueryFields(queryFields);
			node.CollectQueryDetails(QueryAllocator, executor.QueryRegion);
			if (precursors != null && precursors.Count > 0)
			{
				executor.UseStatResult = true;
				for (int i = 0; i < precursors.Count; i++)
				{
					ExecutorBase.createLink((ExecutorBase)precursors[i], executor);
				}
			}
			return executor;
		}
		
		public RegionExecutor GetRegionByCode(DimensionSet dimensions, string regionCode)
		{
			if (regionCode == null)
			{
				throw new ArgumentNullException("regionCode");
			}
			RegionExecutor executor = FindRegionByCode(regionCode);
			
			if (executor == null)
			{
				executor = CreateRegionExecutor(dimensions);
				executor.RegionCode = regionCode;
				AddRegionExecutor(new DataRegion(dimensions, new expression.common.NameSet()), executor);
			}
			return executor;
		}
		
		/// <summary>
		/// A linear scan that returns the first executor in search-list order whose RegionCode
		/// matches. A null or empty code returns null.
		/// </summary>
		public RegionExecutor FindRegionByCode(string regionCode)
		{
			if (string.IsNullOrEmpty(regionCode))
			{
				return null;
			}
			
			for (int i = 0, n = _regionSearch.Count; i < n; i++)
			{
				RegionExecutor executor = _regionSearch.GetValue(i);
				if (regionCode.Equals(executor.RegionCode))
				{
					return executor;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Unlike SetupExepression, this does no IsLj expansion and looks executors up only by
		/// code. With a null or empty code the lookup returns null, so a new executor without a
		/// code is created and registered. Because it has no code, it can later take part in region
		/// reuse and merging.
		/// </summary>
		protected RegionExecutor SetupRegionFor(string regionCode, NodeContainer node, ArrayList precursors)
		{
			QueryFields queryFields = node.QueryFields;
			queryFields.CheckConsistency(MasterDimensions);
			DataRegion dataRegion = queryFields.GetExecRegion(MasterDimensions);
			
			RegionExecutor executor = FindRegionByCode(regionCode);
			if (executor == null)
			{
				executor = CreateRegionExecutor(dataRegion.Dimensions);
				if (!string.IsNullOrEmpty(regionCode))
				{
					executor.RegionCode = regionCode;
				}
				AddRegionExecutor(dataRegion, executor);
			}
			executor.QueryRegion.AddQueryFields(queryFields);
			node.CollectQueryDetails(QueryAllocator, executor.QueryRegion);
			if (precursors != null && precursors.Count > 0)
			{
				executor.UseStatResult = true;
				for (int i = 0; i < precursors.Count; i++)
				{
					ExecutorBase.createLink((ExecutorBase)precursors[i], executor);
				}
			}
			return executor;
		}
		
		
		// about region executor
		
		protected RegionExecutor GetRegionFor(QueryFields queryFields, ArrayList precursors)
		{
			if (queryFields.SingleTableAlias != null)
			{
				return GetRegionFor1(queryFields, precursors);
			}
			else
			{
				return GetRegionFor2(queryFields, precursors);
			}
		}
		
		/// <summary>
		/// First tries the exact region from FindFirst, which is usable only if it has no code and
		/// accepts the precursors. Otherwise it scans backward, then forward, from that index over
		/// executors without a code. Each scan stops at the first one whose dimensions differ. A
		/// candidate must have the same SingleTableAlias and accept the precursors. If its aliases
		/// include all the needed ones, it is returned unchanged. If not, it is remembered, and the
		/// last one remembered is re-keyed to the new region.
		/// </summary>
		private RegionExecutor GetRegionFor1(QueryFields queryFields, ArrayList precursors)
		{
			RegionExecutor executor;
			int newExIndex = -1;
			
			int index;
			DataRegion region = queryFields.GetExecRegion(MasterDimensions);
			if (_regionSearch.FindFirst(region, out index))
			{
				executor = _regionSearch.GetValue(index);
				if (executor.RegionCode == null && executor.canAddPrecursors(precursors))
				{
					return executor;
				}
			}
			
			DimensionSet dimensions = region.Dimensions;
			
			if (index == _regionSearch.Count)
			{
				index--;
			}
			
			//向前找一组
			int i;
			for (i = index - 1; i >= 0; i--)
			{
				DataRegion existedRegion = _regionSearch.GetKey(i);
				executor = _regionSearch.GetValue(i);
				if (executor.RegionCode == null)
				{
					if (dimensions.CompareTo(existedRegion.Dimensions) != 0)
					{
						break;
					}
					if (executor.QueryRegion.SingleTableAlias == queryFields.SingleTableAlias && executor.canAddPrecursors(precursors))
					{
						if (existedRegion.TableAliases.ContainsAll(region.TableAliases))
						{
							return executor;
						}
						newExIndex = i;
					}
				}
			}
			//向后找一组
			int count = _regionSearch.Count;
			for (i = index + 1; i < count; i++)
			{
				DataRegion existedRegion = _regionSearch.GetKey(i);
				executor = _regionSearch.GetValue(i);
				if (executor.RegionCode == null)
				{
					if (dimensions.CompareTo(existedRegion.Dimensions) != 0)
					{
						break;
					}
					if (queryFields.SingleTableAlias == executor.QueryRegion.SingleTableAlias && executor.canAddPrecursors(precursors))
					{
						if (existedRegion.TableAliases.ContainsAll(region.TableAliases))
						{
							return executor;
						}
						newExIndex = i;
					}
				}
			}
			
			if (newExIndex < 0)
			{
				executor = CreateRegionExecutor(region.Dimensions);
				AddRegionExecutor(region, executor);
				return executor;
			}
			// Re-keying removes the entry and appends it under the new region. Only _regionSearch
			// changes; the child list keeps its order.
			executor = _regionSearch.GetValue(newExIndex);
			_regionSearch.RemoveAt(newExIndex);
			_regionSearch.AddLast(region, executor);
			return executor;
		}
		
		/// <summary>
		/// Considers only executors with no code and no SingleTableAlias. The forward scan starts
		/// at the FindFirst index, or one past it when an exact match was rejected. It reuses an
		/// executor whose aliases contain all the needed ones. It takes over an executor whose
		/// aliases are a subset of the needed ones. For example, if {A,B} is needed, an existing
		/// {A,B,C} is reused as is, while an existing {A} is re-keyed to {A,B}.
		/// </summary>
		private RegionExecutor GetRegionFor2(QueryFields queryFields, ArrayList precursors)
		{
			RegionExecutor executor;
			
			int index;
			int startIndex = 0;
			DataRegion region = queryFields.GetExecRegion(MasterDimensions);
			if (_regionSearch.FindFirst(region, out index))
			{
				executor = _regionSearch.GetValue(index);
				if (executor.RegionCode == null && executor.canAddPrecursors(precursors))
				{
					return executor;
				}
				else
				{
					startIndex = 1;
				}
			}
			
			int newExIndex = -1;
			DimensionSet dimensions = region.Dimensions;
			
			//向后找一组
			int i;
			int count;
			for (i = index + startIndex, count = _regionSearch.Count; i < count; i++)
			{
				DataRegion existedRegion = _regionSearch.GetKey(i);
				executor = _regionSearch.GetValue(i);
				if (executor.RegionCode == null && executor.QueryRegion.SingleTableAlias == null)
				{
					if (dimensions.CompareTo(existedRegion.Dimensions) != 0)
					{
						break;
					}
					if (existedRegion.TableAliases.ContainsAll(region.TableAliases) && executor.canAddPrecursors(precursors))
					{
						return executor;
					}
					else if (region.TableAliases.ContainsAll(existedRegion.TableAliases) && executor.canAddPrecursors(precursors))
					{
						newExIndex = i;
						break;
					}
				}
			}
			//向前找一组
			if (newExIndex < 0)
			{
				// The backward scan looks only for the subset case. A superset found earlier in
				// the list is not used.
				for (i = index - 1; i >= 0; i--)
				{
					DataRegion existedRegion = _regionSearch.GetKey(i);
					executor = _regionSearch.GetValue(i);
					if (executor.RegionCode == null && executor.QueryRegion.SingleTableAlias == null)
					{
						if (dimensions.CompareTo(existedRegion.Dimensions) != 0)
						{
							break;
						}
						if (region.TableAliases.ContainsAll(existedRegion.TableAliases) && executor.canAddPrecursors(precursors))
						{
							newExIndex = i;
							break;
						}
					}
				}
			}
			
			if (newExIndex < 0)
			{
				executor = CreateRegionExecutor(region.Dimensions);
				AddRegionExecutor(region, executor);
				return executor;
			}
			executor = _regionSearch.GetValue(newExIndex);
			_regionSearch.RemoveAt(newExIndex);
			_regionSearch.AddLast(region, executor);
			return executor;
		}
		
		/// <summary>
		/// Creates executors through the delegate given to the constructor, passing the global
		/// context, the master dimensions and the region's dimensions.
		/// </summary>
		private RegionExecutor CreateRegionExecutor(DimensionSet dimensions)
		{
			return _createRegionExecutor((ExprGlobalContext) Context, MasterDimensions, dimensions);
		}
		
		/// <summary>
		/// Adds the executor to both the child list and _regionSearch so the two stay in step.
		/// </summary>
		public void AddRegionExecutor(DataRegion dataRegion, RegionExecutor executor)
		{
			add(executor);
			_regionSearch.AddLast(dataRegion, executor);
		}
		
		/// <summary>
		/// A function node gives its own identifier. An if-then-else uses its Then branch unless
		/// that branch is void, and otherwise its Else branch. An expression recurses into its main
		/// node. Every other node, or an if-then-else with both branches void, gives null.
		/// </summary>
		public static string GetNodeExecuteIdentifier(Node node)
		{
			if (node is FunctionNode)
			{
				return ((FunctionNode) node).GetExecuteIdentifier();
			}
			else if (node is IfThenElseNode)
			{
				IfThenElseNode ite = (IfThenElseNode) node;
				if (!ite.IsThenVoid())
				{
					return GetNodeExecuteIdentifier(ite.ThenNode);
				}
				else if (!ite.IsElseVoid())
				{
					return GetNodeExecuteIdentifier(ite.ElseNode);
				}
			}
			else if (node is Expression)
			{
				return GetNodeExecuteIdentifier(((Expression) node).MainNode);
			}
			return null;
		}
		
		/// <summary>
		/// Expressions with an execute identifier go to the executor pinned under that code, so all
		/// expressions that share an identifier end up in one executor. The result of
		/// CreateStatItems is passed as the precursors, and UseStatResult is set even when that
		/// result is empty.
		/// </summary>
		public override RegionExecutor ArrangeCalcExpression(Expression exprNode)
		{
			string regionCode = GetNodeExecuteIdentifier(exprNode);
			if (regionCode != null)
			{
				RegionExecutor regionExecutor = SetupRegionFor(regionCode, exprNode, CreateStatItems(exprNode));
				regionExecutor.CalcExecutor.add(exprNode);
				regionExecutor.UseStatResult = true;
				return regionExecutor;
			}
			else
			{
				return base.ArrangeCalcExpression(exprNode);
			}
		}
		
		/// <summary>
		/// Merging runs before sorting so the sort sees the merged calc executors. Each step is
		/// skipped when at most one executor remains, and merging can bring the count down to one.
		/// </summary>
		protected override bool doInitialization(object initInfo)
		{
			if (Count > 1)
			{
				CombineRegionExecutors();
			}
			if (Count > 1)
			{
				SortRegionExecutors();
			}
			return base.doInitialization(initInfo);
		}
		
		/// <summary>
		/// Walks from the last entry to the first. Each executor with no code and no single alias
		/// absorbs earlier executors of the same kind when their aliases are a subset of its own
		/// and it is not already their successor. An absorbed executor's children and precursors
		/// move over. Links that pointed to it are redirected, and it leaves both the child list
		/// and _regionSearch. The inner scan skips coded and single-alias entries and stops at the
		/// first entry whose dimensions differ.
		/// </summary>
		protected virtual void CombineRegionExecutors()
		{
			int index = _regionSearch.Count - 1;
			while (index >= 0)
			{
				DataRegion dataRegion = _regionSearch.GetKey(index);
				RegionExecutor topRegionExecutor = _regionSearch.GetValue(index);
				if (topRegionExecutor.RegionCode != null || topRegionExecutor.QueryRegion.SingleTableAlias != null)
				{
					index--;
					continue;
				}
				
				for (int subIndex = index - 1; subIndex >= 0; subIndex--)
				{
					DataRegion subRgn = _regionSearch.GetKey(subIndex);
					RegionExecutor subRegionExecutor = _regionSearch.GetValue(subIndex);
					if (subRegionExecutor.RegionCode != null || subRegionExecutor.QueryRegion.SingleTableAlias != null)
					{
						continue;
					}
					if (dataRegion.Dimensions.CompareTo(subRgn.Dimensions) != 0)
					{
						break;
					}
					if (dataRegion.TableAliases.ContainsAll(subRgn.TableAliases)
					    && !topRegionExecutor.isSuccessorOf(subRegionExecutor))
					{
						//combine
						topRegionExecutor.Combine(subRegionExecutor);
						topRegionExecutor.CombineProcursors(subRegionExecutor);
						replaceChildrenPrecursor(subRegionExecutor, topRegionExecutor);
						remove(subRegionExecutor);
						_regionSearch.RemoveAt(subIndex);
						// Removing an entry below index shifts the top executor down one place.
						// For example, in [X,Y,Top], absorbing Y at 1 moves Top from 2 to 1.
						index--;
					}
				}
				index--;
			}
		}
		
		/// <summary>
		/// Gathers read and write UID sets only for executors with a non-empty calc executor. The
		/// arrays are created when the first such executor is found, and the earlier executors are
		/// filled in then. Executors without calcs keep null sets, so they add no dependency, but
		/// ListMove can still shift them. The children are then removed and re-added in the sorted
		/// order; _regionSearch keeps its old order.
		/// </summary>
		public void SortRegionExecutors()
		{
			int n = Count;
			RegionExecutor[] regionExecutors = null;
			HashSet<int>[] regionReads = null, regionWrites = null;
			
			for (int i = 0; i < n; i++)
			{
				RegionExecutor regionExecutor = GetExecutor(i);
				CalcExecutor calcExecutor = regionExecutor.findCalcExecutor();
				if (calcExecutor == null || calcExecutor.size() <= 0)
				{
					if (regionExecutors != null)
					{
						regionExecutors[i] = regionExecutor;
					}
					continue;
				}
				
				if (regionExecutors == null)
				{
					regionExecutors = new RegionExecutor[n];
					regionReads = new HashSet<int>[n];
					regionWrites = new HashSet<int>[n];
					for (int j = 0; j < i; j++)
					{
						regionExecutors[j] = GetExecutor(j);
					}
				}
				
				regionExecutors[i] = regionExecutor;
				regionReads[i] = new HashSet<int>();
				calcExecutor.GetReadUIDs(regionReads[i]);
				regionWrites[i] = new HashSet<int>();
				calcExecutor.GetWriteUIDs(regionWrites[i]);
				// UID 0 is dropped from the write sets, so it never creates an ordering
				// dependency.
				regionWrites[i].Remove(0);
			}
			
			if (regionExecutors == null)
			{
				//all calcExecutor is empty
				return;
			}
			
			SortExpressions((ExprGlobalContext) Context, regionExecutors, regionReads, regionWrites);
			
			for (int i = 0; i < n; i++)
			{
				RegionExecutor regionExecutor = regionExecutors[i];
				remove(regionExecutor);
				add(regionExecutor);
			}
		}
		
		
		/// <summary>
		/// Moves the entry at index1 to index2 and shifts the entries between them one place, so
		/// the four parallel arrays stay aligned. For example, with index1=3 and index2=1, the
		/// entries at 1 and 2 move to 2 and 3, and the old entry at 3 lands at 1.
		/// </summary>
		private static void ListMove(RegionExecutor[] regionExecutors,
		                             HashSet<int>[] regionReads, HashSet<int>[] regionWrites, int[] sortFlags, int index1, int index2)
		{
			RegionExecutor obj = regionExecutors[index1];
			HashSet<int> regionRead = regionReads[index1];
			HashSet<int> regionWrite = regionWrites[index1];
			int sortFlag = sortFlags[index1];
			if (index1 > index2)
			{
				for (int i = index1; i > index2; i--)
				{
					regionExecutors[i] = regionExecutors[i - 1];
					regionReads[i] = regionReads[i - 1];
					regionWrites[i] = regionWrites[i - 1];
					sortFlags[i] = sortFlags[i - 1];
				}
			}
			else if (index1 < index2)
			{
				for (int i = index1; i < index2; i++)
				{
					regionExecutors[i] = regionExecutors[i + 1];
					regionReads[i] = regionReads[i + 1];
					regionWrites[i] = regionWrites[i + 1];
					sortFlags[i] = sortFlags[i + 1];
				}
			}
			regionExecutors[index2] = obj;
			regionReads[index2] = regionRead;
			regionWrites[index2] = regionWrite;
			sortFlags[index2] = sortFlag;
		}
		
		/// <summary>
		/// Each of the n passes takes the first unfinished entry as the reader and compares its
		/// reads with the writes of every later entry. A writer that can still move up is placed
		/// just before the reader. Otherwise a reader that can still move down is placed just after
		/// the writer. For example, [R, W] where W writes a UID that R reads becomes [W, R]. Each
		/// pass marks exactly one new entry finished, so n passes finish every entry and the skip
		/// loop never runs past the end.
		/// </summary>
		public static void SortExpressions(ExprGlobalContext context, RegionExecutor[] regionExecutors, HashSet<int>[] regionReads, HashSet<int>[] regionWrites)
		{
			int n = regionExecutors.Length;
			int[] sortFlags = new int[n];
			
			for (int i = 0; i < n; i++)
			{
				//skip sorted
				int curIndex = 0;
				while ((sortFlags[curIndex] & SortFinished) != 0)
				{
					curIndex++;
				}
				
				HashSet<int> reads = regionReads[curIndex];
				if (reads != null && reads.Count > 0)
				{
					for (int j = curIndex + 1; j < n; j++)
					{
						HashSet<int> writes = regionWrites[j];
						if (writes == null)
						{
							continue;
						}
						
						if (reads.Overlaps(writes))
						{
							if ((sortFlags[j] & CanNotMoveUp) == 0)
							{
								sortFlags[j] |= CanNotMoveDown;
								sortFlags[curIndex] |= CanNotMoveUp;
								ListMove(regionExecutors, regionReads, regionWrites, sortFlags, j, curIndex);
								// ListMove(j, curIndex) shifts the reader down one place. Entries
								// after j stay where they are, so the scan goes on correctly from
								// j+1.
								curIndex++;
							}
							else if ((sortFlags[curIndex] & CanNotMoveDown) == 0)
							{
								sortFlags[j] |= CanNotMoveDown;
								sortFlags[curIndex] |= CanNotMoveUp;
								ListMove(regionExecutors, regionReads, regionWrites, sortFlags, curIndex, j);
								// The reader now sits at j. The entries it passed moved up one
								// place and had already been compared.
								curIndex = j;
							}
							else
							{
								// When neither entry can move, the conflict goes to
								// CalcOrderException with a null sender. Nothing is thrown, and
								// the order is left as it is.
								if (context != null && context.CalcOrderException != null)
								{
									ExpressionException ex = new ExpressionException("表间公式依赖关系复杂，可能需要多次运算才能稳定结果");
									context.CalcOrderException(null, ex);
								}
							}
						}
					}
				}
				sortFlags[curIndex] |= SortFinished;
			}
		}
	}
}
