/*
 * Exception type for execution failures; the exception-only constructor passes a null message, so
 * the base default message applies.
 */
using System;

namespace com.miletra.expression.executors
{
    [Serializable]
    public class ExecuteException : Exception
    {
		public ExecuteException(string arg0): base(arg0)	{}
		public ExecuteException(Exception arg0): base(null, arg0){}
        public ExecuteException(string arg0, Exception arg1) : base(arg0, arg1) { }
	}
}
