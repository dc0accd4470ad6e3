namespace CaltaFen.Nep
{
    /// <summary>
    /// The session a context belongs to.
    /// </summary>
    public interface IContextSession : IKeyValue
    {
        string SessionId { get; }

        /// <summary>
        /// Ends the session: its values are dropped.
        /// </summary>
        void Abandon();
    }
}
