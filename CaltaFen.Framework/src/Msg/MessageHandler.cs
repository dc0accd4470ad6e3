/*
 * Routes messages to listeners by type. One table maps each message type to the listener types
 * registered for it, each at most once, and a second maps each listener type to one shared
 * instance with a count of the message types using it. Registering a pair adds the listener type
 * to the first table and either creates the shared entry or raises its count; unregistering lowers
 * the count and drops the instance at zero. SendMessage matches the message's runtime type against
 * the registered message types and calls OnMessage on each listed listener's shared instance, all
 * under one lock.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.Framework.Msg
{
    public class MessageHandler
    {
        /// <summary>
        /// Message type to listener types in registration order, which is the order listeners for
        /// that message type are called.
        /// </summary>
        private readonly Dictionary<Type, List<Type>> _listenerTypes;
        /// <summary>
        /// One instance per listener type, shared by every message type it is registered for.
        /// </summary>
        private readonly Dictionary<Type, MessageListenerRef> _listeners;

        public MessageHandler()
        {
            _listenerTypes = new Dictionary<Type, List<Type>>();
            _listeners = new Dictionary<Type, MessageListenerRef>();
        }

        public void Register(Type messageType, IMessageListener listener)
        {
            lock (_listeners)
            {
                List<Type> listenerTypeList;
                if (!_listenerTypes.TryGetValue(messageType, out listenerTypeList))
                {
                    listenerTypeList = new List<Type>();
                    _listenerTypes[messageType] = listenerTypeList;
                }
                Type listenerType = listener.GetType();
                int ndx = listenerTypeList.IndexOf(listenerType);
                // Registering the same listener type twice for one message type does nothing the
                // second time.
                if (ndx < 0)
                {
                    listenerTypeList.Add(listenerType);
                    MessageListenerRef listenerRef;
                    // If the type already has an instance from another message type, that first
                    // instance is kept and the one passed in is not stored.
                    if (_listeners.TryGetValue(listenerType, out listenerRef))
                    {
                        ++listenerRef.Ref;
                    }
                    else
                    {
                        _listeners[listenerType] = new MessageListenerRef(listener);
                    }
                }
            }
        }

        public void Register(Type messageType, Type listenerType)
        {
            lock (_listeners)
            {
                List<Type> listenerTypeList;
                if (!_listenerTypes.TryGetValue(messageType, out listenerTypeList))
                {
                    listenerTypeList = new List<Type>();
                    _listenerTypes[messageType] = listenerTypeList;
                }
                int ndx = listenerTypeList.IndexOf(listenerType);
                if (ndx < 0)
                {
                    listenerTypeList.Add(listenerType);
                    // Requires a public parameterless constructor; a new instance is built for
                    // each new pair but stored only when the type has no shared instance yet.
                    var listener = listenerType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { }) as IMessageListener;
                    MessageListenerRef listenerRef;
                    if (_listeners.TryGetValue(listenerType, out listenerRef))
                    {
                        ++listenerRef.Ref;
                    }
                    else
                    {
                        _listeners[listenerType] = new MessageListenerRef(listener);
                    }
                }
            }
        }

        public void UnRegister(Type messageType, IMessageListener listener)
        {
            lock (_listeners)
            {
                List<Type> listenerTypeList;
                if (_listenerTypes.TryGetValue(messageType, out listenerTypeList))
                {
                    // Matching is by type, so passing any instance of the listener type
                    // unregisters the shared one.
                    Type listenerType = listener.GetType();
                    int ndx = listenerTypeList.IndexOf(listenerType);
                    if (ndx >= 0)
                    {
                        listenerTypeList.RemoveAt(ndx);
                        MessageListenerRef listenerRef;
                        // Example: a listener type registered for two message types has count 2;
                        // the first unregistration lowers it to 1 and keeps the instance, the
                        // second removes it.
                        if (_listeners.TryGetValue(listenerType, out listenerRef) && --listenerRef.Ref <= 0)
                        {
                            _listeners.Remove(listenerType);
                            listenerRef.Listener = null;
                        }
                    }
                }
            }
        }

        public void UnRegister(Type messageType, Type listenerType)
        {
            lock (_listeners)
            {
                List<Type> listenerTypeList;
                if (_listenerTypes.TryGetValue(messageType, out listenerTypeList))
                {
                    int ndx = listenerTypeList.IndexOf(listenerType);
                    if (ndx >= 0)
                    {
                        listenerTypeList.RemoveAt(ndx);
                        MessageListenerRef listenerRef;
                        if (_listeners.TryGetValue(listenerType, out listenerRef) && --listenerRef.Ref <= 0)
                        {
                            _listeners.Remove(listenerType);
                            listenerRef.Listener = null;
                        }
                    }
                }
            }
        }

        public void SendMessage(object sender, object msg)
        {
            SendMessage(sender, msg, true);
        }

        public void SendMessage(object sender, object msg, bool inherit)
        {
            lock (_listeners)
            {
                Type msgType = msg.GetType();
                // The keys and lists are copied because the lock is reentrant: a listener called
                // here may register or unregister on this thread without breaking the enumeration.
                foreach (Type messageType in new List<Type>(_listenerTypes.Keys))
                {
                    // With inherit, a registered base class or interface also matches, so a
                    // listener registered for both a base and a derived type is called twice for
                    // one derived message; without it only the exact type matches.
                    if (inherit && messageType.IsAssignableFrom(msgType) || !inherit && messageType == msgType)
                    {
                        List<Type> listenerTypeList = _listenerTypes[messageType];
                        foreach (Type listenerType in new List<Type>(listenerTypeList))
                        {
                            MessageListenerRef listenerRef;
                            // A listener type unregistered during this send is skipped, because
                            // its instance is looked up afresh for each call.
                            if (_listeners.TryGetValue(listenerType, out listenerRef))
                            {
                                listenerRef.Listener.OnMessage(sender, msg);
                            }
                        }
                    }
                }
            }
        }

        private class MessageListenerRef
        {
            public IMessageListener Listener;

            public int Ref = 1;

            public MessageListenerRef(IMessageListener listener)
            {
                Listener = listener;
            }
        }
    }
}
