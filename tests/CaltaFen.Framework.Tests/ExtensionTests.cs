/*
 * Checks the two extension points that a plug-in assembly fills through assembly attributes. In
 * late binding, an interface resolves to a registered implementation chosen by priority. For
 * messages, MessageService delivers each message to the listener declared for its type. The types
 * below exist only to be named by those attributes. OrderListener records what reaches it in a
 * static list, which the test then reads.
 */
using System;
using System.Collections.Generic;
using CaltaFen.Framework;
using CaltaFen.Framework.Asm;
using CaltaFen.Framework.Msg;
using CaltaFen.Framework.Tests;
using Xunit;

// What a plug-in assembly declares; the loader hands each to its extension point.
[assembly: LateBinding(typeof(ILogWriter), typeof(RecordingLogWriter))]
[assembly: LateBinding(typeof(IGreeter), typeof(PlainGreeter), BindingPriority.Low)]
[assembly: LateBinding(typeof(IGreeter), typeof(PoliteGreeter), BindingPriority.High)]
[assembly: MessageListenerRegister(typeof(OrderSaved), typeof(OrderListener))]

namespace CaltaFen.Framework.Tests
{
    public class RecordingLogWriter : ILogWriter
    {
        public void WriteLog(LogKind logKind, string description, string detail, int userId, string moduleName, DateTime occurTime, string filterTag, int taskId, string dataAreaCode) { }
        public void WriteLog(LogKind logKind, string description, string detail, int userId, string moduleName, DateTime occurTime, string filterTag) { }
        public void AddLog(object LogInfor) { }
        public void AddLogToDb() { }
    }

    public interface IGreeter { }
    public class PlainGreeter : IGreeter { }
    public class PoliteGreeter : IGreeter { }
    public interface IUnbound { }

    public class OrderSaved { public int Id; }
    public class UrgentOrderSaved : OrderSaved { }

    public class OrderListener : IMessageListener
    {
        /// <summary>
        /// Static because the test never holds the listener instance that receives messages, so
        /// this list is its only view of deliveries. It is never cleared, so the assertions look
        /// for particular messages rather than counts.
        /// </summary>
        public static readonly List<object> Received = new List<object>();

        public void OnMessage(object sender, object msg)
        {
            // The test reads the list under this same lock.
            lock (Received)
                Received.Add(msg);
        }
    }

    public class ExtensionTests
    {
        [Fact]
        public void LateBindingCreatesTheRegisteredType()
        {
            Assert.IsType<RecordingLogWriter>(LogWriterFactory.GetInstance());
            // The higher priority wins whatever the order of declaration.
            Assert.IsType<PoliteGreeter>(LateBindingManager.NewBindingInstance<IGreeter>());
            // IUnbound has no LateBinding declaration, so resolving it throws ExtensionException
            // rather than returning null.
            Assert.Throws<ExtensionException>(() => LateBindingManager.NewBindingInstance<IUnbound>());
        }

        [Fact]
        public void MessageServiceDeliversToTheDeclaredListener()
        {
            var saved = new OrderSaved { Id = 7 };
            var urgent = new UrgentOrderSaved { Id = 8 };
            MessageService.SendMessage(this, saved);
            // UrgentOrderSaved derives from OrderSaved, so the default send also reaches the
            // listener registered for OrderSaved.
            MessageService.SendMessage(this, urgent);
            // Without inherit only listeners of the exact message type are reached.
            MessageService.SendMessage(this, new UrgentOrderSaved { Id = 9 }, false);
            lock (OrderListener.Received)
            {
                Assert.Contains(saved, OrderListener.Received);
                Assert.Contains(urgent, OrderListener.Received);
                // The message with Id 9 went out with inherit off, and no listener is declared for
                // UrgentOrderSaved itself, so it must not have arrived.
                Assert.DoesNotContain(OrderListener.Received, m => ((OrderSaved)m).Id == 9);
            }
        }
    }
}
