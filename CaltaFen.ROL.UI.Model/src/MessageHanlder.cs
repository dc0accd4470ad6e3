/*
 * Declares a typed listener delegate and a handler contract exposing message type, listener and
 * unregistration.
 */
using System;

namespace CaltaFen.ROL.UI.Model
{
    public delegate void MessageListener<T>(object sender, T msg);

    public interface IMessageHandler<T>
    {
        Type MessageType { get; }
        MessageListener<T> Listener { get; }
        void UnRegister();
    }
}
