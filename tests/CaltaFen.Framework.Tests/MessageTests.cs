/*
 * Checks that MessageHandler still delivers a message to the remaining listeners when one of them
 * unregisters itself from inside OnMessage.
 */
using CaltaFen.Framework.Msg;
using Xunit;

namespace CaltaFen.Framework.Tests
{
    public class MessageTests
    {
        private class LeavingListener : IMessageListener
        {
            public MessageHandler Handler;
            public int Count;

            public void OnMessage(object sender, object msg)
            {
                // Leaves on its first message.
                Count++;
                // Removing itself during dispatch is the case under test; the second message must
                // then skip this listener.
                Handler.UnRegister(typeof(string), this);
            }
        }

        private class CountingListener : IMessageListener
        {
            public int Count;

            public void OnMessage(object sender, object msg)
            {
                Count++;
            }
        }

        [Fact]
        public void AListenerThatUnregistersWhileHandlingLetsTheOthersGetTheMessage()
        {
            MessageHandler handler = new MessageHandler();
            LeavingListener leaving = new LeavingListener { Handler = handler };
            CountingListener counting = new CountingListener();
            handler.Register(typeof(string), leaving);
            handler.Register(typeof(string), counting);

            handler.SendMessage(this, "a");
            handler.SendMessage(this, "b");
            // leaving saw only "a", while counting, registered after it, got both "a" and "b". So
            // the removal neither cut short the delivery of "a" nor left leaving registered.
            Assert.Equal(1, leaving.Count);
            Assert.Equal(2, counting.Count);
        }
    }
}
