/*
 * Defines a remotable model entity that creates and caches a matching entity on the parent entity
 * server. It also defines a listener that registers itself with remoting and passes incoming
 * messages to a local handler.
 */
using System;

namespace CaltaFen.ROL.UI.Core.Entitys
{
    public class ModelEntity : Entity<IModelEntity>, IModelEntity
    {
        System.Runtime.Remoting.ObjRef _parentRef;
        public System.Runtime.Remoting.ObjRef ProviderRef { get; set; }

        public System.Runtime.Remoting.ObjRef DomainRef { get; set; }

        public System.Runtime.Remoting.ObjRef ParentRef
        {
            get
            {
                // The parent entity is created on first access, and only when a parent server
                // exists whose Level is lower than this entity's. Otherwise ParentRef returns
                // null.
                if (_parentRef == null &&
                    Engine.Engine.Current.EntityServer.Parent != null &&
                    Engine.Engine.Current.EntityServer.Parent.Level < Level)
                {
                    _parentRef = Engine.Engine.Current.EntityServer.Parent.NewEntity<IModelEntity>(ModelType);
                }
                return _parentRef;
            }
        }

        public string ModelType { get; set; }

        public string ProviderType { get; set; }

        public virtual void Action(string name) { }

        public virtual void Load() { }

        public virtual void UnLoad() { }

        public string Name { get; set; }

        public override void Dispose()
        {
            // Only a parent created through ParentRef is released. Its ObjRef is unmarshalled back
            // into a proxy so that the remote entity is disposed before the base cleanup runs.
            if (_parentRef != null)
            {
                ((IModelEntity)System.Runtime.Remoting.RemotingServices.Unmarshal(_parentRef)).Dispose();
            }
            base.Dispose();
        }

        public string[] References { get; set; }
        public bool IsPostBack { get; set; }
    }
}

namespace CaltaFen.ROL.UI.Core
{
    public class MessageListener : Entitys.Entity<MessageListener>
    {
        private readonly OnMessageHandler _handler;
        public MessageListener(OnMessageHandler handler)
        {
            // The handler is stored before Marshal because, once registered, other domains can
            // call Handle.
            _handler = handler;
            System.Runtime.Remoting.RemotingServices.Marshal(this);
        }

        public void Handle(string modelName, object msg)
        {
            _handler(modelName, msg);
        }
    }
}
