/*
 * Pairs a model type key with an implementation type and rejects, at construction, any type that
 * is not assignable to Model.
 */
using System;
using CaltaFen.Framework.Asm;

namespace CaltaFen.ROL.UI.Core.Registory
{
    public class ModelEntityAttribute : ExtensionAttribute
    {
        public string ModelType { get; private set; }

        public Type ImplType { get; private set; }

        public ModelEntityAttribute(string modelType, Type implType)
        {
            ModelType = modelType;
            // Checked in the constructor, so a wrong type fails with an ArgumentException when the
            // attribute is instantiated by reflection.
            if (!typeof(Model).IsAssignableFrom(implType))
            {
                throw new ArgumentException(implType.FullName + " not implements " + typeof(Model).FullName);
            }
            ImplType=implType;
        }

        public ModelEntityAttribute(Type implType)
        {
            // The key defaults to the implementation's full type name, so the one-argument form
            // registers the model under its own full name.
            ModelType = implType.FullName;
            if (!typeof(Model).IsAssignableFrom(implType))
            {
                throw new ArgumentException(implType.FullName + " not implements " + typeof(Model).FullName);
            }
            ImplType = implType;
        }
    }
}
