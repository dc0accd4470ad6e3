/*
 * Lazily creates one ILogWriter through LateBindingManager on the first call and keeps it in a
 * static field for all later calls.
 */
using CaltaFen.Framework.Asm;

namespace CaltaFen.Framework
{
    public class LogWriterFactory
    {
        private static ILogWriter _defaultLogWriter;
        public static ILogWriter GetInstance()
        {
            if (_defaultLogWriter == null)
            {
                _defaultLogWriter = LateBindingManager.NewBindingInstance<ILogWriter>();
            }

            return _defaultLogWriter;
        }
    }
}
