/*
 * Keeps an ordered list of child executors and drives them as one composite executor. Children are
 * added, looked up by type and linked through precursors. They are sorted lazily, first by
 * Priority and then by precursor links, the first time a run or step needs them after an add. A
 * run asks disassembleTask for a subtask, resets the children and assigns the subtask to them,
 * then repeatedly prepares and executes them until each subtask is done or no child makes
 * progress. Initialize, messages, cancel, reset and Dispose are passed down to the children, gated
 * by this center's own _state value, while _currentTask and _isCurrentTaskActive carry a partly
 * finished subtask across calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;

using com.miletra.lists;

namespace com.miletra.expression.executors
{
    /// <summary>
    /// 执行单元容器 类似于达林顿对管，由多个对象构成一个更复杂的对象
    /// </summary>
    /// <remarks>
    /// 因为有“优先级”的概念，故执行器都具有“排序”的特性，类似于<see cref="Eval.SortList"/>对象的特性，表现在“Add”方法是很费时的。
    /// </remarks>
    public class ExecutorCenter : ExecutorBase
    {
        /// <summary>
        /// Execution order of the children; sortByPriority and sortByPrecursors rearrange it in
        /// place, so an index passed to GetChild only stays valid between sorts.
        /// </summary>
        private List<ExecutorBase> _children = new List<ExecutorBase>();

        /// <summary>
        /// Subtask currently handed to the children. It stays set after the subtask finishes so the
        /// default disassembleTask can tell the first call from later ones. It is cleared by
        /// prepare when _state is 2, and when disassembleTask returns null.
        /// </summary>
        private object _currentTask;
        /// <summary>
        /// True while the children are still working on _currentTask; a new subtask is only taken
        /// from disassembleTask once this is false.
        /// </summary>
        private bool _isCurrentTaskActive;

        /// <summary>
        /// Cleared by add and checked by stepRun and scheduleChildrenTask, which sort once before
        /// running; remove does not touch it because removing keeps the remaining order.
        /// </summary>
        private bool _childrenSorted = true;


        public ExecutorCenter(ExecutorContext context)
            : base(context)
        { }


        public virtual int Count { get { return _children.Count; } }

        public virtual ExecutorBase GetChild(int index)
        {
            return _children[index];
        }


        /// <summary>
        /// Appends without sorting; the priority and precursor order is restored on the next run,
        /// so several adds in a row cost one sort.
        /// </summary>
        public void add(ExecutorBase executor)
        {
            _children.Add(executor);
            _childrenSorted = false;
        }

        
        public void remove(ExecutorBase executor)
        {
            _children.Remove(executor);
        }


        /// <summary>
        /// 添加一个外部执行器
        /// </summary>
        /// <remarks>
        /// 有时侯，添加外部执行器比添加复杂的执行器更方便，外部执行器会在执行时调用其中的方法。
        /// </remarks>
        public ExternalExecutor AddExternalExecutor(ExternalExecHandler preparation, ExternalExecHandler execution)
        {
            // The external executor shares this center's context and goes through add, so it is
            // placed by priority and precursors on the next run.
            ExternalExecutor ee = new ExternalExecutor(this.Context, preparation, execution);
            this.add(ee);
            return ee;
        }

        /// <summary>
        /// Returns the first direct child, in current list order, whose type is executorClass or
        /// derives from it; returns null when none matches.
        /// </summary>
        public ExecutorBase findExecutor(Type executorClass)
        {
            for (int i = 0, n = _children.Count; i < n; i++)
            {
                ExecutorBase executor = _children[i];
                if (executorClass.IsAssignableFrom(executor.GetType()))
                    return executor;
            }
            return null;
        }

        public ExecutorBase findExecutor(string className)
        {
            // Type.GetType resolves a bare type name only in the calling assembly and the core
            // library; other types need an assembly-qualified name.
            Type ct = Type.GetType(className);
            return this.findExecutor(ct);
        }

        /// <summary>
        /// Matches only the exact runtime type, so subclasses are skipped; a null type equals no
        /// child's type, so the result is then null.
        /// </summary>
        public ExecutorBase findExecutorExact(Type executorClass)
        {
            for (int i = 0, n = _children.Count; i < n; i++)
            {
                ExecutorBase executor = _children[i];
                if (executor.GetType().Equals(executorClass))
                    return executor;
            }
            return null;

        }

        public ExecutorBase findExecutorExact(string className)
        {
            Type ct = Type.GetType(className);
            return this.findExecutorExact(ct);
        }


        /// <summary>
        /// Unlike the replacePrecursor override, this always reaches every direct child, with no
        /// null check and no CHECK_CHILD_LINK condition, and leaves this center's own links
        /// unchanged.
        /// </summary>
        public void replaceChildrenPrecursor(ExecutorBase from, ExecutorBase to)
        {
            for (int i = 0, n = _children.Count; i < n; i++)
            {
                ExecutorBase executor = _children[i];
                executor.replacePrecursor(from, to);
            }
        }


        /// <summary>
        /// Searches depth first: a direct child or anything contained by one counts, so nested
        /// centers are searched to any depth.
        /// </summary>
        public override bool containsChild(ExecutorBase child)
        {
            for (int i = 0, n = _children.Count; i < n; i++)
            {
                ExecutorBase executor = _children[i];
                if ((executor == child) || executor.containsChild(child))
                    return true;
            }
            return false;
        }

        public override bool isSuccessorOf(ExecutorBase another)
        {
            if (base.isSuccessorOf(another)) return true;
            // When CHECK_CHILD_LINK is set, a link held by any child also makes the whole center a
            // successor.
            if (CHECK_CHILD_LINK)
            {
                for (int i = 0, n = _children.Count; i < n; i++)
                {
                    ExecutorBase executor = _children[i];
                    if (executor.isSuccessorOf(another)) return true;
                }
            }
            return false;
        }

        protected internal override void replacePrecursor(ExecutorBase from, ExecutorBase to)
        {
            // A null source is ignored before either the base links or the children are touched.
            if (from == null) return;

            base.replacePrecursor(from, to);
            if (CHECK_CHILD_LINK)
            {
                for (int i = 0, n = _children.Count; i < n; i++)
                {
                    ExecutorBase executor = _children[i];
                    executor.replacePrecursor(from, to);
                }
            }
        }

        #region >>> 任务分配 <<<
        ///* 按优先级整理执行单元
        /// 通常调用一次，下次添加子执行器之后，还需要调用一次。
        public void sortByPriority()
        {
            // 一个简单的插入法排序
            for (int i = 1; i < _children.Count; i++)
            {
                // Binary insertion sort into ascending Priority; the elements before i are already
                // sorted. On an equal priority the search keeps moving right, and after the loop c
                // == 0 places the new element just after the equal one it stopped on. Example:
                // inserting 20 into 10, 20, 30 gives mi = 1 (equal, lw = 1), then mi = 2 (30, up =
                // 1), then mi = 1 (equal, break); lw becomes 2, giving 10, 20, 20, 30.
                ExecutorBase executor = _children[i];
                // 用二分法定位此元素应插入的位置
                int pi = executor.Priority;
                int lw = 0, up = i - 1;
                int mi = -1;
                int c = -1;
                while (lw <= up)
                {
                    mi = (lw + up + 1) / 2;
                    c = pi - _children[mi].Priority;
                    if (c > 0) lw = mi + 1; // 大于中间
                    else if (c < 0) up = mi - 1; // 小于中间
                    else { lw = mi; if (up == mi) break; }
                }
                if (c == 0) lw++;
                if (lw != i)
                {
                    // Shifts the elements from lw to i - 1 one place right, then drops the element
                    // into the gap at lw.
                    for (int j = i; j > lw; j--)
                        _children[j] = _children[j - 1];
                    _children[lw] = executor;
                }
            }
        }

        /// 按先导执行单元整理执行单元
        /// 循环引用的处理简单粗暴
        public void sortByPrecursors()
        {
            // Bit flags per position in deep. In either kind of move the head at h0 gains 1 and
            // the precursor at j gains 2. A precursor already flagged 1, or a head already flagged
            // 2, decides which move is still allowed. 4 marks a finished node.
            int deep0 = 1; // 列队中处理过的节点
            int deep1 = 2; // 列队中已经逆向搜索的节点
            int deeps = 4; // 已经完成整理的节点

            /// <remarks>
            /// 从列队起点开始，逐个处理执行单元。
            /// 搜索以该执行单元为先导的后继执行单元，记录队列中后面的执行单元是否已经做过逆向搜索，
            /// 将先导的执行单元移动的队列中最靠近自身的一个后继执行单元之前，
            /// 移动之后标记新的后继执行单元没有进行过逆向搜索，标记最初的执行单元已经逆向搜索过。
            /// 重复以上过程，直到所有后继执行单元移动完毕。
            /// 标记原执行单元已经整理完毕，然后搜索下一个没有整理完的执行单元。
            /// 搜索完毕之后，已经处理完毕的执行单元组成了一个逆向的执行单元列队。
            /// 这种方法效率比较低，如果执行单元数量太大，会很慢。
            /// </remarks>

            IntList deep = new IntList();
            // Setting Count sizes the flag list to one zero entry per child; each move is mirrored
            // on it so the flags stay with their executor.
            deep.Count = _children.Count; // 容量为this._children.Count的记录队列，并全部初始化为0

            // One pass per child. Each pass starts at the first node not yet flagged 4 and scans
            // the nodes after it for members of its _precursors. Each precursor found is placed in
            // front of the head, so precursors end up ahead of the executors that name them.
            for (int i = 0, n = _children.Count; i < n; i++)
            {
                // 寻找第一个没有完全整理过的节点
                int h0 = 0;
                while ((deep[h0] & deeps) != 0) h0++;
                //整理以第h0节点为先导的每一个后继节点
                ExecutorBase preEx = this._children[h0];
                // Executors without a precursor list need no moves and are just marked finished.
                if (preEx._precursors != null)
                {
                    for (int j = h0 + 1; j < this._children.Count; j++)
                    {
                        ExecutorBase tarEx = this._children[j];
                        if (preEx._precursors.IndexOf(tarEx) >= 0)
                        {
                            // Preferred move: a precursor that has never had anything moved in
                            // front of it is pulled to h0. The head shifts to h0 + 1 and the scan
                            // continues, so later precursors are also pulled in front.
                            if ((deep[j] & deep0) == 0)
                            {
                                //j应该移为i
                                deep[j] = deep[j] | deep1;
                                deep[h0] = deep[h0] | deep0;
                                // 尽量避免操作ArrayList
                                SortList.listMove(_children, j, h0);
                                deep.Move(j, h0);
                                // 搜索连锁子节点
                                h0++;
                                continue;
                            }
                            // Otherwise the head is moved behind the precursor, provided it has
                            // not been moved that way before, and scanning continues after its new
                            // position j.
                            if ((deep[h0] & deep1) == 0)
                            {
                                // i抛开搜索过后继的节点
                                deep[j] = deep[j] | deep1;
                                deep[h0] = deep[h0] | deep0;
                                SortList.listMove(_children, h0, j);
                                deep.Move(h0, j);
                                h0 = j;
                                continue;
                            }
                            // When neither move is allowed the pair is treated as a precursor
                            // cycle, and the sort aborts with an ExecuteException naming both
                            // executors.
                            throw new ExecuteException("执行单元循环引用：" + preEx.GetName() + "-" + tarEx.GetName());
                        }
                    }
                }
                deep[h0] = deep[h0] | deeps;
            }
        }
        #endregion


        #region >>> 状态转换 <<<

        
        /// <summary>
        /// Messages go to the children only when recurse is true, and the base doMessage is not
        /// called; the result is true if any child returned true.
        /// </summary>
        public override bool doMessage(int code, object data, bool recurse)
        {
            bool ret = false;
            if (recurse)
                ret = this.doChildrenMessage(code, data, recurse);
            return ret;
        }

        public bool doChildrenMessage(int code, object data, bool recurse)
        {
            bool ret = false;
            // Every child gets the message; a true result does not stop the loop.
            for (int i = 0, n = _children.Count; i < n; i++)
            {
                ExecutorBase executor = _children[i];
                if (executor.doMessage(code, data, recurse))
                    ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 初始化执行单元
        /// </summary>
        /// <remarks>
        /// 在初始化执行器体系中所有缓存表达式之前，必须初始化执行单元，以保证执行单元被构造为最有利于执行的结构。
        /// </remarks>
        public override bool initialize(object initInfo)
        {
            // 初始化父节点自身
            bool ret = base.initialize(initInfo);
            // 初始化全部子节点，任一子节点返回true则返回true。
            ret = this.initializeChildren(initInfo) ? true : ret;
            return ret;
        }
        /// <summary>
        /// Initializes every child even after one returns true; the result is true if any did.
        /// </summary>
        public bool initializeChildren(object initInfo)
        {
            bool ret = false;
            for (int i = 0, n = _children.Count; i < n; i++)
            {
                ExecutorBase executor = _children[i];
                if (executor.initialize(initInfo))
                    ret = true;
            }
            return ret;
        }

        public override void prepare(object taskInfo)
        {
            // In state 2 the previous subtask is dropped before the base prepare, so the next run
            // starts with disassembleTask seeing no current subtask.
            if (_state == 2)
            {
                _currentTask = null;
                _isCurrentTaskActive = false;
            }
            base.prepare(taskInfo);
        }


        protected override bool doExecution(object taskInfo)
        {
            // A full execution of this center is the scheduling loop over its children.
            return this.scheduleChildrenTask(taskInfo);
        }


        /// <summary>
        /// Gives the subtask to every child, accessorial ones included; the callers in this class
        /// ignore the result.
        /// </summary>
        public bool assignChildren(object taskInfo)
        {
            bool rt = false;
            for (int i = 0, n = _children.Count; i < n; i++)
            {
                ExecutorBase executor = _children[i];
                if (executor.assign(taskInfo))
                    rt = true;
            }
            return rt;
        }
        public void prepareChildren(object taskInfo)
        {
            for (int i = 0, n = _children.Count; i < n; i++)
            {
                ExecutorBase executor = _children[i];
                // Accessorial children are never prepared or executed by this center's scheduling.
                if (!executor._isAccessorial)
                    executor.prepare(taskInfo);
            }
        }


        /// <summary>
        /// Runs a single round of the children. It returns true when this round completes the
        /// subtask, or when disassembleTask yields nothing more, in which case _state becomes 16.
        /// </summary>
        public override bool stepRun(object taskInfo)
        {
            if (_state != 4)
                throw new ExecuteException("任务没有准备好，不能单步执行");

            if (!_childrenSorted)
            {
                _childrenSorted = true;
                if (_children.Count > 1)
                {
                    this.sortByPriority();
                    this.sortByPrecursors();
                }
            }

            if (!_isCurrentTaskActive)
            {
                // With the default disassembleTask the first call returns taskInfo; _currentTask
                // then stays set, so the next call returns null.
                _currentTask = disassembleTask(taskInfo);
                if (_currentTask == null)
                {
                    _state = 16;
                    return true;
                }

                // Children are reset before each new subtask is assigned, so each subtask starts
                // from freshly reset children.
                resetChildren();
                assignChildren(_currentTask);
                _isCurrentTaskActive = true;
            }

            bool somethingDone = false;
            bool done = executeChildren(_currentTask, ref somethingDone);
            if (done)
                _isCurrentTaskActive = false;
            return done;
        }



        /// <summary>
        /// Yields one subtask per call and null when none remain; subclasses can override it to
        /// split work. By default a null _currentTask gives taskInfo and a set one gives null.
        /// </summary>
        protected virtual object disassembleTask(object taskInfo)
        {
            return (this._currentTask == null) ? taskInfo : null;
        }

        /// <summary>
        /// Loops until disassembleTask runs out (returns true), or until a round neither completes
        /// the subtask nor gets a successful execute from any child (returns false). In the false
        /// case the subtask stays active for the next call.
        /// </summary>
        public bool scheduleChildrenTask(object taskInfo)
        {
            if (!_childrenSorted)
            {
                _childrenSorted = true;
                if (_children.Count > 1)
                {
                    this.sortByPriority();
                    this.sortByPrecursors();
                }
            }

            for (; ; )
            {
                if (!this._isCurrentTaskActive)
                {
                    _currentTask = this.disassembleTask(taskInfo);
                    if (_currentTask == null) return true;
                    this.resetChildren();
                    this.assignChildren(_currentTask);
                    _isCurrentTaskActive = true;
                }

                bool somethingDone = false;
                // A completed subtask lets the loop fetch the next one; an incomplete round that
                // made progress is repeated at once.
                if (this.executeChildren(_currentTask, ref somethingDone))
                    _isCurrentTaskActive = false;
                else if (!somethingDone) break;
            }
            return false;
        }

        /// <summary>
        /// 执行子节点
        /// </summary>
        public virtual bool executeChildren(object subTask, ref bool somethingDone)
        {
            return this.scheduleChildren(subTask, ref somethingDone);
        }

        /// <summary>
        /// Prepares all non-accessorial children first, then walks them in sorted order. A child
        /// still at state 2 gets one more prepare after the earlier children have executed; if it
        /// stays at 2, the round is incomplete. A child at state 4 is executed, and a false result
        /// also marks the round incomplete. Children in any other state are skipped and do not
        /// affect the result.
        /// </summary>
        public virtual bool scheduleChildren(object subTask, ref bool somethingDone)
        {
            this.prepareChildren(subTask);
            bool ret = true;
            for (int i = 0, n = this._children.Count; i < n; i++)
            {
                ExecutorBase child = _children[i];

                if (child._isAccessorial) continue;

                if (child._state == 2)
                {
                    child.prepare(subTask);
                    if (child._state == 2)
                    {
                        ret = false;
                        continue;
                    }
                }
                if (child._state == 4)
                {
                    if (!child.execute(subTask))
                    {
                        ret = false;
                    }
                    else
                    {
                        somethingDone = true;
                    }
                }
            }
            return ret;
        }

        public override void cancel()
        {
            // Children are cancelled only while this center is at state 2 or 4; the base cancel
            // always runs.
            if (_state == 2 || _state == 4)
                this.cancelChildren();
            base.cancel();
        }

        public void cancelChildren()
        {
            for (int i = 0, n = _children.Count; i < n; i++)
            {
                ExecutorBase executor = _children[i];
                executor.cancel();
            }
        }

        public override void reset()
        {
            // Children are reset only when this center is at state 16 or 32.
            if (_state == 16 || _state == 32)
                this.resetChildren();
            base.reset();
        }

        public void resetChildren()
        {
            for (int i = 0, n = _children.Count; i < n; i++)
            {
                ExecutorBase executor = _children[i];
                executor.reset();
            }
        }

        /// <summary>
        /// Resets the whole tree whatever the state: each child's ResetAll, then base.reset
        /// directly, which skips the state-gated child reset in this class's reset.
        /// </summary>
        public override void ResetAll()
        {
            for (int i = 0, n = _children.Count; i < n; i++)
            {
                ExecutorBase executor = _children[i];
                executor.ResetAll();
            }
            base.reset();
        }

        public override void Dispose()
        {
            // Children are disposed unless this center is already at state 64; destroyChildren
            // also empties the list.
            if (_state != 64)
                this.destroyChildren();
            base.Dispose();
        }

        public void destroyChildren()
        {
            for (int i = 0, n = _children.Count; i < n; i++)
            {
                ExecutorBase executor = _children[i];
                executor.Dispose();
            }
            _children.Clear();
        }

        /// <summary>
        /// Prints this center at level and each child one level deeper, recursing through nested
        /// centers.
        /// </summary>
        public override void printNetwork(System.IO.StreamWriter ps, int level)
        {
            base.printNetwork(ps, level);
            for (int i = 0, n = _children.Count; i < n; i++)
            {
                ExecutorBase executor = _children[i];
                executor.printNetwork(ps, level + 1);
            }
        }
        #endregion
    }
}
