using System;

namespace CaltaFen.Nep.Async
{
    /// <summary>
    /// A context that can run work in the background.
    /// </summary>
    public interface IAsyncHandler
    {
        void AsyncDo(Action<IContext> action);
    }
}
