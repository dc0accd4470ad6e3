/*
 * Exposes one static MessageHandler for the whole process and acts as the extension point for
 * MessageListenerRegisterAttribute. Each such attribute passed in with an assembly registers or
 * unregisters its listener by type, so the handler builds the listener instance itself; direct
 * calls forward to the same handler.
 */
using System;
using System.Reflection;
using CaltaFen.Framework.Asm;

namespace CaltaFen.Framework.Msg
{
    [ExtensionTarget(typeof(MessageListenerRegisterAttribute))]
    public class MessageService : ExtensionPoint
    {
        private static readonly MessageHandler Handler;

        static MessageService()
        {
            Handler = new MessageHandler();
        }

        public static void Register(Type messageType, IMessageListener listener)
        {
            Handler.Register(messageType, listener);
        }

        public static void Register(Type messageType, Type listenerType)
        {
            Handler.Register(messageType, listenerType);
        }

        public static void UnRegister(Type messageType, IMessageListener listener)
        {
            Handler.UnRegister(messageType, listener);
        }

        public static void UnRegister(Type messageType, Type listenerType)
        {
            Handler.UnRegister(messageType, listenerType);
        }

        public static void SendMessage(object sender, object msg)
        {
            // Listeners declared by loaded assemblies are registered before the first message.
            Start();
            Handler.SendMessage(sender, msg);
        }

        public static void SendMessage(object sender, object msg, bool inherit)
        {
            Start();
            Handler.SendMessage(sender, msg, inherit);
        }

        public override void Register(Assembly assembly, ExtensionAttribute attribute)
        {
            var listenerRegAttr = attribute as MessageListenerRegisterAttribute;
            // Attributes of any other kind are ignored.
            if (listenerRegAttr != null)
            {
                Register(listenerRegAttr.MessageType, listenerRegAttr.ListenerType);
            }
        }

        public override void UnRegister(Assembly assembly, ExtensionAttribute attribute)
        {
            var listenerRegAttr = attribute as MessageListenerRegisterAttribute;
            if (listenerRegAttr != null)
            {
                // Unregisters by type, which lowers the shared instance's count just as a direct
                // call would.
                UnRegister(listenerRegAttr.MessageType, listenerRegAttr.ListenerType);
            }
        }
    }
}
