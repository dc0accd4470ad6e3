using System;

namespace CaltaFen.ROL.UI.Model.Common
{
    /// <summary>
    /// Names the class that implements a provider interface: the server builds it from what the
    /// client sends.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class ModelProviderAttribute : Attribute
    {
        public ModelProviderAttribute(Type providerImplType)
        {
            ProviderImplType = providerImplType;
        }

        public Type ProviderImplType { get; private set; }
    }
}
