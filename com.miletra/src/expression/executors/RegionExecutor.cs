/*
 * Runs the expressions of one data region. It owns a QueryRegion built from the region's
 * dimensions, an optional RegionCode and a UseStatResult flag. Combine merges another executor
 * into this one. Child calc, check, eval and stat executors are merged into this executor's own
 * executors of the same kind. Other children are moved over, and their links to the other
 * executor's special children are redirected. The supervisor's links are then redirected, and the
 * query regions and flags are merged.
 */
using com.miletra.expression.query;

namespace com.miletra.expression.executors
{
	public class RegionExecutor : ExprExecCenter
	{
		public readonly QueryRegion QueryRegion;
		
		public RegionExecutor(ExprGlobalContext context, common.DimensionSet dimensions) : base(context)
		{
			QueryRegion = new QueryRegion(dimensions);
		}
		
		/// <summary>
		/// Does nothing when the other executor has no such child. Otherwise it swaps the old child
		/// for the new one among the precursors of related. If the old child came after related,
		/// related is also linked ahead of the new child.
		/// </summary>
		void CombineReplace(ExecutorBase related, ExecutorBase oldExecutor, ExecutorBase newExecutor)
		{
			if (oldExecutor == null)
			{
				return;
			}
			related.replacePrecursor(oldExecutor, newExecutor);
			if (oldExecutor.isSuccessorOf(related))
			{
				createLink(related, newExecutor);
			}
		}
		
		public string RegionCode { get; set; }
		
		public bool UseStatResult { get; set; }
		
		public virtual common.DimensionSet RegionDimensions
		{
			get
			{
				return QueryRegion.Dimensions;
			}
		}
		
		public void Combine(RegionExecutor another)
		{
			findEvalExecutor();
			for (int j = 0; j < another.Count; j++)
			{
				ExecutorBase son = another.GetChild(j);
				if (son is CalcExecutor)
				{
					CalcExecutor.combine((CalcExecutor)son);
					continue;
				}
				if (son is CheckExecutor)
				{
					CheckExecutor.combine((CheckExecutor)son);
					continue;
				}
				if (son is EvalExecutor)
				{
					EvalExecutor.combine((EvalExecutor)son);
					continue;
				}
				if (son is StatExecutor)
				{
					StatExecutor.combine((StatExecutor)son);
					continue;
				}
				
				//不需要合并的，直接移过来
				another.remove(son);
				j--;
				add(son);
				
				// The moved child may be linked to the other executor's calc, check, eval or stat
				// executor. Each such link is pointed at this executor's matching one.
				CombineReplace(son, another.findCalcExecutor(), CalcExecutor);
				CombineReplace(son, another.findCheckExecutor(), CheckExecutor);
				CombineReplace(son, another.findEvalExecutor(), EvalExecutor);
				CombineReplace(son, another.findStatExecutor(), StatExecutor);
			}
			if (CHECK_CHILD_LINK && Context.Supervisor != null)
			{
				// Links the supervisor holds to the other executor's four special children are
				// pointed at this executor's ones.
				Context.Supervisor.replacePrecursor(another.findCalcExecutor(), CalcExecutor);
				Context.Supervisor.replacePrecursor(another.findCheckExecutor(), CheckExecutor);
				Context.Supervisor.replacePrecursor(another.findEvalExecutor(), EvalExecutor);
				Context.Supervisor.replacePrecursor(another.findStatExecutor(), StatExecutor);
			}
			QueryRegion.Combine(another.QueryRegion);
			// The merged executor uses stat results if either one did.
			UseStatResult = UseStatResult || another.UseStatResult;
		}
	}
}
