using System;

namespace CaltaFen.ROL.XBRL.Core.Services
{
    /// <summary>
    /// 事件Service
    /// </summary>
    public interface IEventService
    {
        //The Event
        event EventHandler BeforeRunWorkbench;
        /// <summary>
        /// Each event is published through its matching On method below, which any holder of this
        /// interface can call.
        /// </summary>
        event EventHandler BeforeCloseWorkbench;

        // The event publishing method
        void OnRunWorkbench(object sender, EventArgs e);
        void OnCloseWorkbench(object sender, EventArgs e);

        //The Event
        event EventHandler<ConsoleEventArgs> WriteContentEventHandler;

        // The event publishing method
        void OnWriteContent(object sender, ConsoleEventArgs e);
        /// <summary>
        /// This overload takes only text, for callers that have no sender or event arguments to
        /// pass.
        /// </summary>
        void OnWriteContent(string content);

    }

}
