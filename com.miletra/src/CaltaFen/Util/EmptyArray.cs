/*
 * Gives every caller one shared zero-length array for each element type T.
 */
using System;

namespace CaltaFen.Util {
    /// <summary>
    /// Passing true makes any use of this class a compile error.
    /// </summary>
    [Obsolete("请使用 CaltaFen.Nep.Util.EmptyArray<T>", true)]
    public static class EmptyArray<T> {
        public static T[] Instance {
            get { return TheOnly; }
        }

        private static readonly T[] TheOnly = new T[0];
    }
}
