/*
 * Wraps a model type together with a script string. ModelInterfaceTypeScriptBuilder appends that
 * script, while ImplTypeGetter answers with the original type rather than the implementation type
 * passed here.
 */
using System;
using CaltaFen.ROL.UI.Model.WrappedTypes.Visitor;

namespace CaltaFen.ROL.UI.Model.WrappedTypes
{
    sealed class ModelInterfaceType : ModelType
    {
        readonly string _relatedScript;
        /// <summary>
        /// Both types go to the ModelType constructor, which also derives the method list and
        /// provider mark from originalType.
        /// </summary>
        internal ModelInterfaceType(Type originalType, Type implType, string relatedScript)
            : base(originalType, implType)
        {
            this._relatedScript = relatedScript;
        }
        public string RelatedScript
        {
            get
            {
                return this._relatedScript;
            }
        }
        internal override void DoVisit<TArg>(IWrappedTypeVisitor<TArg> visitor, TArg arg)
        {
            visitor.OnModelInterfaceType(this, arg);
        }
        internal override TResult DoVisit<TResult, TArg>(IWrappedTypeVisitor<TResult, TArg> visitor, TArg arg)
        {
            return visitor.OnModelInterfaceType(this, arg);
        }
    }
}
