using System;

namespace CaltaFen.Nep
{
    /// <summary>
    /// A session kept by someone else (a UI engine, a remote client), that AppUtils.DoRequest
    /// runs requests in. Abandon ends it on the owner's side; Timeout is in minutes, and a
    /// negative value means it never times out here.
    /// </summary>
    public interface ISessionX : IDisposable
    {
        string SessionId { get; }

        int Timeout { get; }

        void Abandon();
    }
}
