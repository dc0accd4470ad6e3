/*
 * Exception type derived from SearchListException; each of its three constructors passes nothing,
 * a message or an inner exception straight to the matching base constructor.
 */
using System;

namespace com.miletra.lists
{
	
	[Serializable]
	public class SearchListDuplicationException:SearchListException
	{
		
		public SearchListDuplicationException():base()
		{
			return ;
		}
		
		public SearchListDuplicationException(System.String message):base(message)
		{
			return ;
		}
		
		public SearchListDuplicationException(System.Exception e):base(e)
		{
			return ;
		}
	}
}
