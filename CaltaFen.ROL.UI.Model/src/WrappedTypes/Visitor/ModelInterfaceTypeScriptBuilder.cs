/*
 * Visitor that collects related script. Only ModelInterfaceType appends its RelatedScript to the
 * builder, and every other wrapper kind adds nothing. It mirrors WrappedTypeScriptBuilder, which
 * emits nothing for interface types, so the two together cover model, provider, bean and interface
 * wrappers.
 */
using System.Text;

namespace CaltaFen.ROL.UI.Model.WrappedTypes.Visitor
{
    sealed class ModelInterfaceTypeScriptBuilder : IWrappedTypeVisitor<object, StringBuilder>
    {
        ModelInterfaceTypeScriptBuilder()
        {
        }

        public object OnModelType(ModelType modeType, StringBuilder arg)
        {
            return null;
        }

        public object OnModelInterfaceType(ModelInterfaceType modelInterfaceType, StringBuilder arg)
        {
            arg.Append(modelInterfaceType.RelatedScript);
            return null;
        }

        public object OnProviderType(ProviderType providerType, StringBuilder arg)
        {
            return null;
        }

        public object OnRawType(RawType rawType, StringBuilder arg)
        {
            return null;
        }

        public object OnBeanType(BeanType beanType, StringBuilder arg)
        {
            return null;
        }

        internal static readonly ModelInterfaceTypeScriptBuilder Instance = new ModelInterfaceTypeScriptBuilder();
    }
}
