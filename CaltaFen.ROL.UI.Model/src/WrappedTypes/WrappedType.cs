using System;
using CaltaFen.ROL.UI.Model.Util;
using CaltaFen.ROL.UI.Model.WrappedTypes.Visitor;

namespace CaltaFen.ROL.UI.Model.WrappedTypes
{
    /// <summary>
    /// A .NET type as the client knows it: Id is the key sent as __type, Name the name it is
    /// registered under in script.
    /// </summary>
    abstract class WrappedType
    {
        protected WrappedType(Type original)
        {
            Original = original;
            Id = TypeUtil.GetTypeName(original);
            Name = original.FullName.Replace('+', '.');
        }

        internal Type Original { get; private set; }

        internal string Id { get; private set; }

        internal string Name { get; private set; }

        internal abstract void DoVisit<TArg>(IWrappedTypeVisitor<TArg> visitor, TArg arg);

        internal abstract TResult DoVisit<TResult, TArg>(IWrappedTypeVisitor<TResult, TArg> visitor, TArg arg);

        public override bool Equals(object obj)
        {
            var other = obj as WrappedType;
            return other != null && other.GetType() == GetType() && other.Original == Original;
        }

        public override int GetHashCode()
        {
            return Original.GetHashCode();
        }
    }
}
