/*
 * Generic disposable producer side of a queue, adding items of type T.
 */
using System;

namespace CaltaFen.Library.ThreadManager
{
    interface IQueueWriter<T> : IDisposable
    {
        void Enqueue(T data);
    }
}
