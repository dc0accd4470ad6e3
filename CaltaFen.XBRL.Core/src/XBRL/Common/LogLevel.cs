using System;

namespace CaltaFen.XBRL.Common
{
    /// <summary>
    /// Logging levels in increasing order of detail: a message is written when the global level is
    /// greater than or equal to its level (Level.IsGreaterOrEqual).
    /// </summary>
    public enum LogLevel
    {
        Off = 0,
        Error,
        Warning,
        Important,
        Information,
        Debug,
        All
    }

    /// <summary>
    /// How Logger manages its files; the flags combine.
    /// </summary>
    [Flags]
    public enum LogMode
    {
        None = 0,
        FileCountLimited = 1,
        LinesCountLimited = 2,
        Append = 4
    }
}
