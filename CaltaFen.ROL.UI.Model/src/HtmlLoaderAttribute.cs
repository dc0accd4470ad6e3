/*
 * Extension attribute naming an HTML loader; HtmlLoaderService instantiates ProviderType through
 * its parameterless constructor and registers the instance under Name.
 */
using System;

namespace CaltaFen.ROL.UI.Model
{
    using Framework.Asm;

    public class HtmlLoaderAttribute : ExtensionAttribute
    {
        private readonly string _name;

        private readonly Type _providerType;

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public Type ProviderType
        {
            get
            {
                return _providerType;
            }
        }

        public HtmlLoaderAttribute(string name, Type providerType)
        {
            this._name = name;
            this._providerType = providerType;
        }
    }
}
