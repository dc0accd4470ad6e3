/*
 * Holds the workbench run and close events and the console-output event. Each On method raises its
 * event only when it has subscribers, passing the sender and arguments through unchanged.
 */
using System;

namespace CaltaFen.ROL.XBRL.Core.Services {
    public class EventService : IEventService {
        #region IEventService成员

        public event EventHandler BeforeRunWorkbench;
        public event EventHandler BeforeCloseWorkbench;

        public void OnRunWorkbench(object sender,EventArgs e)
        {
            if (null != BeforeRunWorkbench)
                BeforeRunWorkbench(sender, e);
        }

        public void OnCloseWorkbench(object sender, EventArgs e)
        {
            if (null != BeforeCloseWorkbench)
                BeforeCloseWorkbench(sender, e);
        }

        public event EventHandler<ConsoleEventArgs> WriteContentEventHandler;
        public void OnWriteContent(object sender, ConsoleEventArgs e)
        {
            if (null != WriteContentEventHandler)
                WriteContentEventHandler(sender, e);
        }
        public void OnWriteContent(string content)
        {
            // Wraps a bare string in ConsoleEventArgs and raises the event with a null sender, so
            // handlers cannot tell the writer from sender.
            ConsoleEventArgs e = new ConsoleEventArgs();
            e.Content = content;
            OnWriteContent(null, e);
        }
        #endregion
    }
}
