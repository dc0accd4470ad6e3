/*
 * Generic disposable consumer side of a queue: dequeue items, then release the reader.
 */
using System;

namespace CaltaFen.Library.ThreadManager
{
    interface IQueueReader<T> : IDisposable
    {
        T Dequeue();

        void ReleaseReader();
    }
}
