using System;

namespace CaltaFen.XBRL.Common
{
    /// <summary>
    /// Defines the level of a logged message
    /// </summary>
    /// <remarks>
    /// <para>
    /// Defines the level of a logged message. Based on log4j Level class.
    /// </para>
    /// </remarks>
    public class Level
    {
        private const string OFF_STR = "OFF";
        private const string ERROR_STR = "ERROR";
        private const string WARN_STR = "WARN";
        private const string IMPORTANT_STR = "IMPORTANT";
        private const string INFO_STR = "INFO";
        private const string DEBUG_STR = "DEBUG";
        private const string ALL_STR = "ALL";

        /// <summary>
        /// The Off level is used when configuring to turn Logging
        /// OFF. Also used when printing log messages, nothing will
        /// be printed if this is the level specified.
        /// </summary>
        public static Level OFF = new Level(LogLevel.Off, OFF_STR);

        /// <summary>
        /// The Error level designates error events that might
        /// still allow the application to continue running.
        /// </summary>
        public static Level ERROR = new Level(LogLevel.Error, ERROR_STR);

        /// <summary>
        /// The Warning level designates potentially harmful situations.
        /// </summary>
        public static Level WARN = new Level(LogLevel.Warning, WARN_STR);

        /// <summary>
        /// The Important level designates important information.
        /// </summary>
        public static Level IMPORTANT = new Level(LogLevel.Important, IMPORTANT_STR);

        /// <summary>
        /// The Information level designates informational messages that
        /// highlight the progress of the application at coarse-grained level.
        /// </summary>
        public static Level INFO = new Level(LogLevel.Information, INFO_STR);

        /// <summary>
        /// The Debug level designates on-trace information.
        /// </summary>
        public static Level DEBUG = new Level(LogLevel.Debug, DEBUG_STR);

        /// <summary>
        /// The All level is the lowest possible level unless your are
        /// going crazy! Use this level to log everything.
        /// </summary>
        public static Level ALL = new Level(LogLevel.All, ALL_STR);


        private string m_LevelStr = null;
        private LogLevel m_Level = LogLevel.Off;

        /// <summary>
        /// Create a new Level object.
        /// </summary>
        private Level(LogLevel level, string levelStr)
        {
            m_Level = level;
            m_LevelStr = levelStr;
        }

        internal LogLevel GetLevel()
        {
            return this.m_Level;
        }

        /// <summary>
        /// Relies on the numeric values of LogLevel; the result is true when this level's value is
        /// at least that of the argument.
        /// </summary>
        internal bool IsGreaterOrEqual(Level level)
        {
            // Throws NullReferenceException when level is null.
            if (this.m_Level >= level.m_Level)
                return true;
            return false;
        }

        public static Level GetLevel(string level)
        {
            // Matching is case-insensitive via the current culture; "warn" gives WARN. A null
            // argument throws.
            string key = level.ToUpper();
            switch (key)
            {
                case OFF_STR: return OFF;
                case ERROR_STR: return ERROR;
                case WARN_STR: return WARN;
                case IMPORTANT_STR: return IMPORTANT;
                case INFO_STR: return INFO;
                case DEBUG_STR: return DEBUG;
                case ALL_STR: return ALL;
            }
            // Unknown names give null rather than a default level, so callers must check the
            // result.
            return null;
        }
        public static Level GetLevel(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Off: return OFF;
                case LogLevel.Error: return ERROR;
                case LogLevel.Warning: return WARN;
                case LogLevel.Important: return IMPORTANT;
                case LogLevel.Information: return INFO;
                case LogLevel.Debug: return DEBUG;
                case LogLevel.All: return ALL;
            }
            // Any LogLevel value not listed falls back to OFF.
            return OFF;
        }

        /// <summary>
        /// Returns the string representation of this Level.
        /// </summary>
        /// <returns>A formatted message string.</returns>
        public override string ToString()
        {
            return m_LevelStr;
        }
    }
}
