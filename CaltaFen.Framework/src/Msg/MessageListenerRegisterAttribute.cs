/*
 * Declares a message type and a listener type to be registered together, and refuses at
 * construction any listener type that does not implement IMessageListener.
 */
using System;
using CaltaFen.Framework.Asm;

namespace CaltaFen.Framework.Msg
{
    public class MessageListenerRegisterAttribute : ExtensionAttribute
    {
        public Type MessageType
        {
            get;
            private set;
        }

        public Type ListenerType
        {
            get;
            set;
        }

        public MessageListenerRegisterAttribute(Type messageType, Type listenerType)
        {
            if (!typeof(IMessageListener).IsAssignableFrom(listenerType))
            {
                throw new Exception(listenerType.FullName + " not implements IMessageListener.");
            }
            MessageType = messageType;
            ListenerType = listenerType;
        }
    }
}
