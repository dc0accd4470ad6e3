/*
 * Declares an indexed, comparable set of names with lookup, tests of containing all or any of
 * another collection, and a sorted array form.
 */
using System;

namespace com.miletra.expression.common
{
    public interface INameCollection : IComparable<INameCollection>
    {
        int Count { get; }

        string this[int index] { get; }

        int IndexOf(string name);

        bool Contains(string name);

        bool ContainsAll(INameCollection another);

        bool ContainsAny(INameCollection another);

        string[] ToSortedArray();
    }
}
