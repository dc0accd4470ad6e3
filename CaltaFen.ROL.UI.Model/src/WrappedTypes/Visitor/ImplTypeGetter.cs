/*
 * Visitor that picks the runtime type to use for a wrapped type. Model and provider wrappers yield
 * their stored ImplType, while interface, raw and bean wrappers yield their original type. It
 * holds no state, so the single Instance is shared and arg is ignored.
 */
using System;

namespace CaltaFen.ROL.UI.Model.WrappedTypes.Visitor
{
    sealed class ImplTypeGetter : IWrappedTypeVisitor<Type, object>
    {
        ImplTypeGetter()
        {
        }

        public Type OnModelType(ModelType modeType, object arg)
        {
            return modeType.ImplType;
        }

        public Type OnModelInterfaceType(ModelInterfaceType modelInteraceType, object arg)
        {
            return modelInteraceType.Original;
        }

        public Type OnProviderType(ProviderType providerType, object arg)
        {
            return providerType.ImplType;
        }

        public Type OnRawType(RawType rawType, object arg)
        {
            return rawType.Original;
        }

        public Type OnBeanType(BeanType beanType, object arg)
        {
            return beanType.Original;
        }

        internal static readonly ImplTypeGetter Instance = new ImplTypeGetter();
    }
}
