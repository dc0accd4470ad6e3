/*
 * Wraps a type with no extra data. ImplTypeGetter returns its original type, while
 * WrappedTypeScriptBuilder throws NotSupportedException for it, so raw types must not reach script
 * generation.
 */
using System;
using CaltaFen.ROL.UI.Model.WrappedTypes.Visitor;

namespace CaltaFen.ROL.UI.Model.WrappedTypes
{
    sealed class RawType : WrappedType
    {
        public RawType(Type original)
            : base(original)
        {
        }

        internal override void DoVisit<TArg>(IWrappedTypeVisitor<TArg> visitor, TArg arg)
        {
            visitor.OnRawType(this, arg);
        }

        internal override TResult DoVisit<TResult, TArg>(IWrappedTypeVisitor<TResult, TArg> visitor, TArg arg)
        {
            return visitor.OnRawType(this, arg);
        }
    }
}
