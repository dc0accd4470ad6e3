/*
 * Connects assembly extension registration to the current engine's entity server. For each
 * ModelEntityAttribute, it registers the implementing type as an IModelEntity under the
 * attribute's model type key, or removes it. When no engine is current, both operations do
 * nothing, and nothing here replays them later.
 */
using System.Reflection;
using CaltaFen.Framework.Asm;
using CaltaFen.ROL.UI.Core.Entitys;
using CaltaFen.ROL.UI.Core.Engine;

namespace CaltaFen.ROL.UI.Core.Registory
{
    [ExtensionTarget(typeof(ModelEntityAttribute))]
    public class EngineExtensionPoint : ExtensionPoint
    {
        public override void Register(Assembly assembly, ExtensionAttribute attribute)
        {
            // Attributes of any other kind are ignored.
            if (attribute is ModelEntityAttribute)
            {
                var entityAttribute = attribute as ModelEntityAttribute;
                if (Engine.Engine.Current != null)
                {
                    Engine.Engine.Current.EntityServer.Register<IModelEntity>(entityAttribute.ImplType,
                                                                      entityAttribute.ModelType);
                }
            }
        }

        public override void UnRegister(Assembly assembly, ExtensionAttribute attribute)
        {
            if (attribute is ModelEntityAttribute)
            {
                var entityAttribute = attribute as ModelEntityAttribute;
                if (Engine.Engine.Current != null)
                {
                    // Removal is keyed only by the model type string, which matches the key that
                    // Register used.
                    Engine.Engine.Current.EntityServer.UnRegister<IModelEntity>(entityAttribute.ModelType);
                }
            }
        }
    }
}
