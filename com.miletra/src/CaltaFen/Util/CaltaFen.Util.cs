/*
 * Two generic static holders, both marked obsolete with the error flag so any use of them fails to
 * compile. The enumerator holder keeps one enumerator, shared by every caller, taken from the list
 * holder, which returns EmptyArray<T>.Instance.
 */
using System.Collections;
using System.Collections.Generic;

namespace CaltaFen.Util
{
    [System.Obsolete("请使用 CaltaFen.Nep.Util.EmptyEnumerator<T>", true)]
    public static class EmptyEnumerator<T>
    {
        public static IEnumerator<T> Instance
        {
            get
            {
                return TheOnly;
            }
        }

        private static readonly IEnumerator<T> TheOnly = EmptyList<T>.Instance.GetEnumerator();
    }

    [System.Obsolete("请使用 CaltaFen.Nep.Util.EmptyList<T>", true)]
    public static class EmptyList<T>
    {
        public static IList<T> Instance
        {
            get
            {
                return EmptyArray<T>.Instance;
            }
        }
    }
}
