/*
 * Holds one model's name, type, scope and postback flag. They are fixed once the constructor has
 * checked the type.
 */
using System;

namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// One model of a domain: its name, type and scope.
    /// </summary>
    public class ModelDefine
    {
        public ModelDefine(string name, Type modelType, Model.ScopeCode scope, bool isPostBack)
        {
            // A null type, or one that does not derive from Model, is rejected with an
            // ArgumentException.
            if (modelType == null || !typeof(Model).IsAssignableFrom(modelType))
            {
                throw new ArgumentException("not a model type: " + modelType, "modelType");
            }
            Name = name;
            ModelType = modelType;
            Scope = scope;
            IsPostBack = isPostBack;
        }

        public string Name { get; private set; }

        public Type ModelType { get; private set; }

        public Model.ScopeCode Scope { get; private set; }

        public bool IsPostBack { get; private set; }
    }
}
