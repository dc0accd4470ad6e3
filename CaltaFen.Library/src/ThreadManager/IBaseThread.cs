/*
 * Declares the callbacks a worker receives for job, abort, terminate, finish and exception events;
 * only the exception callback takes exception arguments.
 */
namespace CaltaFen.Library.ThreadManager
{
    public interface IBaseThread
    {
        void OnJob(ThreadHandlerEventArgs arg);

        void OnAbort(ThreadHandlerEventArgs arg);

        void OnTerminate(ThreadHandlerEventArgs arg);

        void OnFinish(ThreadHandlerEventArgs arg);

        void OnException(ThreadHandlerExceptionArgs arg);
    }
}
