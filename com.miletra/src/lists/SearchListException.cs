/*
 * Defines a serializable exception for list errors, built with no message, with a message, or
 * wrapping another exception.
 */
using System;

namespace com.miletra.lists
{
	/// <summary> SearchListException
	/// </summary>
	[Serializable()]
	public class SearchListException:System.Exception
	{
        public SearchListException()
        {

        }
		public SearchListException(System.String message):base(message)
		{
		}
		
		public SearchListException(System.Exception e):base(null, e)
		{
		}
	}
}
