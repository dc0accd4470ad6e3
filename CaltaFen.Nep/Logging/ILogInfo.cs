namespace CaltaFen.Nep.Logging
{
    /// <summary>
    /// A log entry that knows how to write itself through a context.
    /// </summary>
    public interface ILogInfo
    {
        void Write(IContext context);
    }
}
