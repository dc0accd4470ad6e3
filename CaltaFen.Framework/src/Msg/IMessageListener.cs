/*
 * Listener contract: OnMessage receives the sender and an untyped message object.
 */
namespace CaltaFen.Framework.Msg
{
    public interface IMessageListener
    {
        void OnMessage(object sender, object msg);
    }
}
