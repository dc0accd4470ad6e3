/*
 * Exception that MemStream raises on bad sizes, reads and seeks. The constants hold its message
 * texts, and each constructor passes the message and cause straight to System.Exception.
 */
using System;

namespace com.miletra.io
{
	[Serializable]
	public class StreamException:System.Exception
	{
		public const string STREAM_READERROR = "Stream read error";
		public const string STREAM_SEEKERROR = "Stream seek error";
		public const string STREAM_SIZEERROR = "Stream Size error";
		public const string STREAM_WRITEERROR = "Stream write error";
		
		public StreamException():base()
		{
		}
		
		public StreamException(string message):base(message)
		{
		}
		
		public StreamException(string message, System.Exception cause):base(message, cause)
		{
		}
		
		public StreamException(System.Exception cause):base((string) null, cause)
		{
		}
	}
}
