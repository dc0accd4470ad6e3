namespace com.miletra.expression.executors
{
	/// <summary>
	/// 外部执行器
	/// </summary>
	public class ExternalExecutor : ExecutorBase
	{
		private readonly ExternalExecHandler _preparation;
		private readonly ExternalExecHandler _execution;

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="context"> 执行环境 </param>
		/// <param name="preparation"> 准备执行方法 </param>
		/// <param name="execution"> 实际执行方法  </param>
		public ExternalExecutor(ExecutorContext context, ExternalExecHandler preparation, ExternalExecHandler execution) : base(context)
		{
			this._preparation = preparation;
			this._execution = execution;
		}

		protected override void doPreparation(object taskInfo)
		{
			// The preparation callback runs only on a real ASSIGNED to PREPARED transition.
			if(_state == STATE_ASSIGNED && _preparation != null)
			{
				_preparation(Context, taskInfo);
			}
			base.doPreparation(taskInfo);
		}

		protected override bool doExecution(object taskInfo)
		{
			if(_execution != null)
			{
				_execution(Context, taskInfo);
			}
			// The execution is treated as done in one step even when no handler is set.
			return true;
		}
	}
}
