/*
 * Holds a resource name; ResourceString looks it up in Resource.ResourceManager each time it is
 * read.
 */
namespace CaltaFen.ROL.UI.Model.Common
{
    using System;

    using CaltaFen.ROL.UI.ResourceManager;

    internal sealed class UsingScriptAttribute : Attribute
    {
        private readonly string _scriptResourceName;

        public UsingScriptAttribute(string resouceName)
        {
            this._scriptResourceName = resouceName;
        }

        public string ResourceString
        {
            get
            {
                // ResourceManager.GetString returns null when no resource has that name.
                return Resource.ResourceManager.GetString(this._scriptResourceName);
            }
        }
    }
}
