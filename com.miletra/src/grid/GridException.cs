/*
 * Grid error type. Its wrapping constructor puts the cause's type and message into its own message
 * and passes the cause and standard error to SupportClass.WriteStackTrace.
 */
namespace com.miletra.grid
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class GridException : Exception
    {
        public GridException(String message) 
            : base(message)
        {
        }

        public GridException(Exception e)
            : base(e.GetType() + " >> " + e.Message)
        {
            SupportClass.WriteStackTrace(e, System.Console.Error);
        }
    }
}
