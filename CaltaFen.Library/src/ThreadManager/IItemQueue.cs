/*
 * A disposable queue of SendOrPostCallbackItem entries with an emptiness test and removal.
 */
using System;

namespace CaltaFen.Library.ThreadManager
{
    /// <summary>
    /// 队列
    /// </summary>
    interface IItemQueue : IDisposable
    {
        bool IsEmpty { get; }

        SendOrPostCallbackItem Dequeue();
    }
}
