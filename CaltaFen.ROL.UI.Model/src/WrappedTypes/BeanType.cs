using System;
using CaltaFen.ROL.UI.Model.WrappedTypes.Visitor;

namespace CaltaFen.ROL.UI.Model.WrappedTypes
{
    /// <summary>
    /// A plain data class the client builds and sends back by its properties.
    /// </summary>
    sealed class BeanType : WrappedType
    {
        internal BeanType(Type original)
            : base(original)
        {
        }

        internal override void DoVisit<TArg>(IWrappedTypeVisitor<TArg> visitor, TArg arg)
        {
            visitor.OnBeanType(this, arg);
        }

        internal override TResult DoVisit<TResult, TArg>(IWrappedTypeVisitor<TResult, TArg> visitor, TArg arg)
        {
            return visitor.OnBeanType(this, arg);
        }
    }
}
