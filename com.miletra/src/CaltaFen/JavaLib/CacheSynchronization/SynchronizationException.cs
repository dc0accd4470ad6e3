/*
 * Defines the exception type for cache synchronization errors; its constructors only pass a
 * message and an optional inner exception on to Exception.
 */
using System;

namespace CaltaFen.JavaLib.CacheSynchronization {
    /// <summary>
    /// 给出具体异常描述，需给出描述字符串
    /// </summary>
    public class SynchronizationException : Exception {
        public SynchronizationException() {
        }

        public SynchronizationException(string msg) : base(msg) {
        }

        public SynchronizationException(string msg, Exception e) : base(msg, e) {
        }
    }
}
