namespace com.miletra.expression.executors {
	using StringHelper = com.miletra.text.StringHelper;
	using System;
	using System.Collections;
	using System.IO;

	/// <summary>
	/// 执行器的基础类。
	/// <p>
	/// 执行器的状态是代表某一项执行任务的状态
	/// </p>
	/// <p>
	/// 执行器可以串联成网络。但不应有循环依赖的环
	/// </p>
	/// </summary>
	public class ExecutorBase:IDisposable {
		/// <summary>
		/// Priorities are only stored here; nothing in this class orders work by them, so any
		/// scheduling meaning lives in the caller.
		/// </summary>
		public const int PRIORITY_LOWEST = 40;
		public const int PRIORITY_LOW = 80;
		public const int PRIORITY_NORMAL = 120;
		public const int PRIORITY_HIGH = 160;
		public const int PRIORITY_HIGHEST = 200;

		/// <summary>
		/// States are distinct bit values, but _state always holds exactly one of them and is
		/// compared with ==, never masked.
		/// </summary>
		public const int STATE_UNKNOWN = 0;
		public const int STATE_INITIALIZED = 1;
		public const int STATE_ASSIGNED = 2;
		public const int STATE_PREPARED = 4;
		public const int STATE_EXECUTING = 8;
		public const int STATE_FINISHED = 16;
		public const int STATE_CANCELED = 32;
		public const int STATE_DESTROYED = 64;
		/// <summary>
		/// 执行器的环境
		/// </summary>
		public readonly ExecutorContext Context;
		/// <summary>
		/// 该任务的优先级
		/// </summary>
		internal int _priority = PRIORITY_NORMAL;
		/// <summary>
		/// 状态
		/// </summary>
		internal int _state;
		/// <summary>
		/// 前置任务集合
		/// </summary>
		internal ArrayList _precursors;
		/// <summary>
		/// 是否辅助执行器
		/// </summary>
		internal bool _isAccessorial = false;

		/// <summary>
		/// 建立前置/后置关系时，是否要校验父子关系是否合理
		/// </summary>
		public static bool CHECK_CHILD_LINK = false;

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="context">  执行环境 </param>
		public ExecutorBase(ExecutorContext context) {
			// The state starts at STATE_UNKNOWN (0), so initialize must succeed before assign will
			// accept a task.
			Context = context;
		}

		/// <summary>
		/// 获取名称，供调试使用
		/// </summary>
		/// <returns> 调试用名称 </returns>
		public virtual string GetName() {
			string name = GetType().FullName;
			int index = name.LastIndexOf('.');
			if (index >= 0) {
				name = name.Substring(index + 1);
			}
			// The hash code is shown in hex so two executors of the same type can be told apart in
			// printNetwork output, for example "StatItem(1a2b3c)".
			name = name + '(' + Convert.ToString(GetHashCode(), 16) + ')';
			return name;
		}

		/// <summary>
		/// 获取/设置优先级
		/// </summary>
		/// <value> 普通优先级 </value>
		public int Priority {
			get => _priority;
            set => _priority = value;
        }

        /// <summary>
		/// 获取/设置是否辅助任务
		/// </summary>
		/// <value> 是否辅助任务 </value>
		public bool IsAccessorial {
			get => _isAccessorial;
            set => _isAccessorial = value;
        }

		/// <summary>
		/// 获取当前状态
		/// </summary>
		/// <value> 当前状态 </value>
		public int State => _state;

		/// <summary>
		/// 向执行器发消息
		/// </summary>
		/// <param name="code">  消息代码 </param>
		/// <param name="data">  附带数据 </param>
		/// <param name="recurse">  是否递归消息 </param>
		/// <returns> 消息是否被处理了 </returns>
		public virtual bool doMessage(int code, object data, bool recurse) {
			return false;
		}

		/// <summary>
		/// 初始化。从未初始化的状态转到已初始化状态。
		/// </summary>
		/// <param name="initInfo">  初始化信息 </param>
		/// <returns> 是否成功进入已初始化状态 </returns>
		public virtual bool initialize(object initInfo) {
			// Only an uninitialized executor can be initialized; a second call returns false and
			// leaves the state unchanged.
			if(_state == STATE_UNKNOWN && doInitialization(initInfo)) {
				_state = STATE_INITIALIZED;
				return true;
			}
			return false;
		}
		/// <summary>
		/// 真正实现具体的初始化工作
		/// </summary>
		/// <param name="initInfo">  初始化信息 </param>
		/// <returns> 是否成功 </returns>
		protected virtual bool doInitialization(object initInfo) {
			return true;
		}

		/// <summary>
		/// 指派任务。从已经初始化状态到指派了任务的状态。
		/// </summary>
		/// <param name="taskInfo">  任务明细 </param>
		/// <returns> 是否能够执行该任务 </returns>
		public virtual bool assign(object taskInfo) {
			if(_state == STATE_INITIALIZED) {
				if(doAssignment(taskInfo)) {
					_state = STATE_ASSIGNED;
					return true;
				}
				return false;
			} else if(_state == STATE_UNKNOWN) {
				throw new ExecuteException(GetName() + "没有初始化，不能指派任务");
			}
			throw new ExecuteException(GetName() + "状态没有复原，不能指派新任务");
		}
		/// <summary>
		/// 真正实现具体的指派工作
		/// </summary>
		/// <param name="taskInfo">  任务明细 </param>
		/// <returns> 是否接受指派 </returns>
		protected virtual bool doAssignment(object taskInfo) {
			return true;
		}

		/// <summary>
		/// 准备任务。从已指派任务状态到已准备状态。
		/// </summary>
		/// <param name="taskInfo">  任务明细 </param>
		public virtual void prepare(object taskInfo) {
			// If a precursor is not done, the state stays ASSIGNED and prepare silently does
			// nothing; callers must check State afterwards.
			if(_state == STATE_ASSIGNED && notifyAndCheckPrecursors(taskInfo)) {
				doPreparation(taskInfo);
				_state = STATE_PREPARED;
			}
		}
		/// <summary>
		/// 真正实现具体的准备工作。
		/// <p>必要时可以消息前置任务。
		/// </p>
		/// </summary>
		/// <param name="taskInfo">  任务明细 </param>
		protected virtual void doPreparation(object taskInfo) {}

		/// <summary>
		/// 执行任务。从就绪状态到运行-暂停-继续的状态。
		/// </summary>
		/// <param name="taskInfo">  任务明细 </param>
		/// <returns> 是否执行完毕 </returns>
		public virtual bool execute(object taskInfo) {
			if(_state == STATE_PREPARED) {
				// EXECUTING is set before doExecution, so a subclass can tell it is mid-run.
				_state = STATE_EXECUTING;
				try {
					if(doExecution(taskInfo)) {
						_state = STATE_FINISHED;
					}
				} finally {
                    // When doExecution returns false or throws, the executor drops back to
                    // PREPARED so a later execute or stepRun can try again.
                    if(_state == STATE_EXECUTING) {
                        _state = STATE_PREPARED;
                    }
				}
			}
			// A canceled task counts as done here, the same as a finished one.
			return _state == STATE_FINISHED || _state == STATE_CANCELED;
		}
		/// <summary>
		/// 真正实现具体的执行工作。
		/// <p>不应该设置父状态</p>
		/// </summary>
		/// <param name="taskInfo">  任务明细 </param>
		/// <returns> 执行是否完毕 </returns>
		protected virtual bool doExecution(object taskInfo) {
			return true;
		}

		/// <summary>
		/// 取消任务
		/// </summary>
		public virtual void cancel() {
			// Only tasks that are assigned but not yet executing can be canceled; other states are
			// left alone.
			if(_state == STATE_ASSIGNED || _state == STATE_PREPARED) {
				doCancel();
				_state = STATE_CANCELED;
			}
		}
		/// <summary>
		/// 真正实现具体的取消工作
		/// </summary>
		protected virtual void doCancel() {}

		/// <summary>
		/// 复原。从已经结束或取消任务的状态回到刚指派辅助任务（未指派优先任务）的状态。
		/// </summary>
		public virtual void reset() {
			// An accessorial executor that never finished is canceled first, so doCancel runs
			// before doReset clears it.
			if(_isAccessorial && _state != STATE_FINISHED && _state != STATE_CANCELED) {
				cancel();
			}
			doReset();
			// reset always lands on INITIALIZED, even from UNKNOWN or DESTROYED, so a later assign
			// will accept it.
			_state = STATE_INITIALIZED;
		}
		/// <summary>
		/// 真正实现具体的复原工作
		/// </summary>
		protected virtual void doReset() {}

		/// <summary>
		/// 完全复原
		/// </summary>
		public virtual void ResetAll() {
			reset();
		}

		/// <summary>
		/// 析构
		/// </summary>
		public virtual void Dispose() {
			// Dispose is idempotent; doDispose runs only once.
			if(_state != STATE_DESTROYED) {
				doDispose();
				_state = STATE_DESTROYED;
			}
		}

		/// <summary>
		/// 真正实现具体的析构工作
		/// </summary>
		protected virtual void doDispose() {
			//释放前置清单
			if(_precursors != null) {
				_precursors.Clear();
				_precursors = null;
			}
		}

		/// <summary>
		/// 判断当前状态是否可以确定当前执行任务是否完成了
		/// </summary>
		/// <returns> 任务完成 </returns>
		public bool IsTaskFinished() {
			return _state == STATE_FINISHED;
		}
		/// <summary>
		/// 判断当前状态是否可以确定当前执行任务是否被取消
		/// </summary>
		/// <returns> 任务被取消 </returns>
		public bool IsTaskCanceled() {
			return _state == STATE_CANCELED;
		}

		/// <summary>
		/// 连贯地完成整个任务。但是不会尝试把未完成的任务完成。
		/// </summary>
		/// <param name="taskInfo">  任务明细 </param>
		/// <returns> 执行任务成功完成 </returns>
		public virtual bool runTask(object taskInfo) {
			// reset comes first so runTask also works on an executor left FINISHED or CANCELED by
			// an earlier run.
			reset();	//先复原
			if(!assign(taskInfo)) {
				throw new ExecuteException("指派的任务没有接受单元");
			}
			prepare(taskInfo);
			// A prepare that left the state ASSIGNED means precursors were not done, so execution
			// is skipped and false is returned.
			if(_state == STATE_PREPARED) {
				execute(taskInfo);	//执行任务
			}
			return _state == STATE_FINISHED || _state == STATE_CANCELED;
		}
		/// <summary>
		/// 连贯地完成整个任务。尝试把未完成的任务完成。
		/// </summary>
		/// <param name="taskInfo">  任务明细 </param>
		public void checkRunTask(object taskInfo) {
			// The network is printed before throwing so the log shows which precursors blocked the
			// task.
			if(!runTask(taskInfo)) {
				if(Context.DebugLogger != null) {
					printNetwork(Context.DebugLogger, 1);
				}
				throw new ExecuteException(GetName() + "无法完成任务" + taskInfo);
			}
		}

		/// <summary>
		/// 做好任务的准备工作，以便后来<b>按步</b>执行
		/// </summary>
		/// <param name="taskInfo">  任务明细 </param>
		/// <returns> 是否准备好了任务 </returns>
		public bool prepareForStepByStepRun(object taskInfo) {
			reset();	//先复原
			if(!assign(taskInfo)) {
				throw new ExecuteException("指派的任务没有接受单元");
			}
			prepare(taskInfo);
			return _state == STATE_PREPARED;
		}
		/// <summary>
		/// 把准备好的任务按步执行
		/// <p>每次执行该方法时，可能执行结束了，也可能还没有结束。
		/// 可以根据返回值区分当前任务状态。
		/// 不管如何，都建议在实现任务的模块中统一检查直接按步骤执行的模块是否有“卡壳”的情况发生。
		/// </p>
		/// </summary>
		/// <param name="taskInfo">  任务明细 </param>
		/// <returns> 执行是否完毕 </returns>
		public virtual bool stepRun(object taskInfo) {
			// Callers must call prepareForStepByStepRun first and stop once this returns true;
			// stepping again after finishing throws.
			if(_state != STATE_PREPARED) {
				throw new ExecuteException("任务没有准备好，不能单步执行");
			}
			execute(taskInfo);
			return _state == STATE_FINISHED || _state == STATE_CANCELED;
		}

		/// <summary>
		/// 是否包含子执行器。
		/// </summary>
		/// <param name="child">  包含子执行器 </param>
		/// <returns> 是否包含 </returns>
		public virtual bool containsChild(ExecutorBase child) {
			return false;
		}

		/// <summary>
		/// 通知前置任务并检索是否已经执行完了<br/><br/>
		/// 因为执行器的状态可以“复原”，所以不能依靠状态就能确定前置执行器是否完成了前置任务。
		/// 当遇到辅助的前置执行器的话，会通知该前置执行器来执行任务。
		/// </summary>
		/// <param name="taskInfo">  任务明细 </param>
		/// <returns> 情况判断是否具备执行的可能性 </returns>
		public bool notifyAndCheckPrecursors(object taskInfo) {
			// The state alone is not enough because precursors can be reset; accessorial ones are
			// driven here on demand.
			int size = _precursors == null ? 0 : _precursors.Count;
			for(int i = 0; i < size; ++i) {
				ExecutorBase precursor = (ExecutorBase) _precursors[i];
				if(precursor._state != STATE_FINISHED && precursor._state != STATE_CANCELED) {
					if(precursor._isAccessorial) {
						// An accessorial precursor is prepared and executed inline with the same
						// taskInfo; it must already be ASSIGNED, or prepare does nothing and this
						// returns false.
						precursor.prepare(taskInfo);
						precursor.execute(taskInfo);
						if(precursor._state != STATE_FINISHED && precursor._state != STATE_CANCELED) {
							return false;
						}
                        continue;
					} else {
						// A non-accessorial precursor that is not done blocks this executor;
						// nothing here runs it.
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// 增加前置任务<br/><br/>
		/// 可以依靠此方法把多个任务串联成一个任务网络。
		/// 当执行多个任务时，只会在前置任务网络全部完成的情况下再执行当前任务。
		/// </summary>
		/// <param name="precursor">  前置任务 </param>
		private void addPrecursor(ExecutorBase precursor) {
			// Self-links and nulls are ignored, and duplicates are skipped, so one precursor is
			// checked only once.
			if(precursor==null || precursor==this) return;
			if(_precursors==null) {
				_precursors = new ArrayList(4);
			}
			if(!_precursors.Contains(precursor)) {
				_precursors.Add(precursor);
			}
		}
		/// <summary>
		/// 去掉前置任务<br/><br/>
		/// 可以依靠此方法取消前后任务之间的依赖关系。
		/// </summary>
		/// <param name="precursor">  前置任务 </param>
		private void removePrecursor(ExecutorBase precursor) {
			if(_precursors!=null) {
				_precursors.Remove(precursor);
			}
		}

		/// <summary>
		/// 是否可以把执行器作为当前任务的前置执行器。<br/><br/>
		/// 如果设置错误，即会产生循环依赖的环。
		/// </summary>
		/// <param name="precursor">  前置任务 </param>
		/// <returns> 是否允许 </returns>
		public bool canAddPrecursor(ExecutorBase precursor) {
			// The check rejects self-links and, when precursor already depends on this executor,
			// the cycle that linking it would close.
			if(precursor==this) {
				return false;
			}
			if(CHECK_CHILD_LINK
				&& (containsChild(precursor) || precursor.containsChild(this)))
			{
				return false;
			}
			// isSuccessorOf walks the whole precursor graph recursively, so cost grows with
			// network size and it relies on the graph being acyclic.
			return !precursor.isSuccessorOf(this);
		}
		/// <summary>
		/// 是否可以把多个执行器作为当前任务的前置执行器
		/// </summary>
		/// <param name="precursors">  前置任务列表 </param>
		/// <returns> 是否允许 </returns>
		public bool canAddPrecursors(ArrayList precursors) {
			if(precursors == null) {
				return true;
			}
			for(int i = 0; i < precursors.Count; ++i) {
				if(!canAddPrecursor((ExecutorBase) precursors[i])) {
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// 是否是指定执行器的后置执行器
		/// </summary>
		/// <param name="another">  指定的执行器 </param>
		/// <returns> 是后置执行器 </returns>
		public virtual bool isSuccessorOf(ExecutorBase another) {
			if(_precursors==null) {
				return false;
			}
			for(int i = 0; i < _precursors.Count; ++i) {
				ExecutorBase precursor = (ExecutorBase) _precursors[i];
				//检查是否直接前置任务
				if(ReferenceEquals(precursor, another)) {
					return true;
				}
				//检查间接前置任务
				if(precursor.isSuccessorOf(another) || (CHECK_CHILD_LINK && precursor.containsChild(another)))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 用指定执行器替换当前执行器的前置执行器
		/// </summary>
		/// <param name="from"> 被替换的旧执行器 </param>
		/// <param name="to"> 替换成的新执行器 </param>
		protected internal virtual void replacePrecursor(ExecutorBase from, ExecutorBase to) {
			if(from == null) {
				return;
			}
			if(to == null) {
				throw new ArgumentNullException("to");
			}
			if(_precursors!=null) {
				// Replacing with this executor removes the link instead, which avoids a
				// self-dependency; only the first occurrence of from is removed.
				if(ReferenceEquals(to, this)) {
					_precursors.Remove(from);
					return;
				}
				// Every occurrence of from is replaced; unlike addPrecursor this may leave
				// duplicates if to was already present.
				for(int i = _precursors.Count - 1; i >= 0; --i) {
					ExecutorBase precursor = (ExecutorBase) _precursors[i];
					if(ReferenceEquals(precursor, from)) {
						_precursors[i] = to;
					}
				}
			}
		}

		/// <summary>
		/// 把另外一个执行器的前置执行器收为当前执行器的前置执行器。（而不设置为后置执行器）
		/// </summary>
		/// <param name="another">  另外一个执行器 </param>
		public void CombineProcursors(ExecutorBase another) {
			// The other executor's precursors are copied without a cycle check and without making
			// this depend on the other.
			if(another._precursors == null) {
				return;
			}
			foreach(ExecutorBase precursor in another._precursors)
			{
			    addPrecursor(precursor);
			}
		}

		/// <summary>
		/// 创建前置/后置的连接关系
		/// </summary>
		/// <param name="precursor"> 前置执行器 </param>
		/// <param name="successor"> 后置执行器 </param>
		/// <returns> 成功创建 </returns>
		public static bool createLink(ExecutorBase precursor, ExecutorBase successor) {
			// Null or identical endpoints count as success with no link made.
			if(precursor == null || successor == null || precursor == successor) {
				return true;
			}
			// A link that would close a cycle throws instead of returning false.
			if(!successor.canAddPrecursor(precursor)) {
				throw new ExecuteException("公式过于复杂，执行网络形成循环依赖");
			}
			successor.addPrecursor(precursor);
			return true;
        }
        /// <summary>
        /// 去除前置/后置的连接关系
        /// </summary>
        /// <param name="precursor"> 前置执行器 </param>
        /// <param name="successor"> 后置执行器 </param>
        public static void removeLink(ExecutorBase precursor, ExecutorBase successor) {
            if (precursor != null && successor != null) {
                successor.removePrecursor(precursor);
            }
        }
		
		/// <summary>
		/// 打印执行网络，供调试用
		/// </summary>
		/// <param name="ps"> 输出到此 </param>
		/// <param name="level"> 为了缩进 </param>
		public virtual void printNetwork(StreamWriter ps, int level) {
			// Each level indents by three spaces; only direct precursors are listed, not the whole
			// network.
			ps.Write(StringHelper.getSpaceString(level*3));
			ps.Write(GetName());
			ps.Write(" ---> [");
			if(_precursors!=null) {
				for(int i = 0; i < _precursors.Count; ++i) {
					if(i > 0) {
						ps.Write(' ');
					}
					ExecutorBase precursor = (ExecutorBase) _precursors[i];
					ps.Write(precursor.GetName());
				}
			}
			ps.WriteLine("]");
		}
	}
}
