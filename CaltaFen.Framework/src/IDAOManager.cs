/*
 * Obsolete-with-error factory for IDAO; its Dispose is not IDisposable, so using blocks cannot
 * call it.
 */
namespace CaltaFen.Framework
{
    using System;

    [Obsolete("不再支持", true)]
    public interface IDAOManager
    {
        IDAO GetDAO();
        void Dispose();
    }
}
