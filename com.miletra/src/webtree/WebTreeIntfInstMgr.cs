/*
 * Keeps tree data source objects in one Hashtable per session, stored under a fixed session key,
 * so a later request in the same session can fetch an instance by id. Registration either takes
 * the first free generated id or stores under a caller-given id, replacing any existing entry.
 * Lookups return null when the table or the id is absent. Both registration methods lock on the
 * type, so they run one at a time across all sessions. Any exception, including a missing session,
 * is printed to standard error and returned as null.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.SessionState;

namespace com.miletra.webtree
{
	[Serializable]
	public class WebTreeIntfInstMgr
	{
		private const string WEBTREEINTFINSTMGRID = "webTreeIntfInstMgr";
		
		public static string registerWebTreeIntf(WebTreeIntf webTreeIntf, HttpRequest request)
		{
			lock (typeof(WebTreeIntfInstMgr))
			{
				try
				{
					HttpSessionState session = HttpContext.Current.Session;
					// The table is created lazily on the first registration in a session.
					Hashtable webTreeIntfHash = (Hashtable)session[WEBTREEINTFINSTMGRID];
					string rtn;
					if (webTreeIntfHash == null)
					{
						webTreeIntfHash = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
						string webTreeIntfId = createWebTreeIntfId(webTreeIntfHash);
						webTreeIntfHash[webTreeIntfId] = webTreeIntf;
						session.Add("webTreeIntfInstMgr", webTreeIntfHash);
						rtn = webTreeIntfId;
					}
					else
					{
						string webTreeIntfId = createWebTreeIntfId(webTreeIntfHash);
						webTreeIntfHash[webTreeIntfId] = webTreeIntf;
						rtn = webTreeIntfId;
					}
					return rtn;
				}
				catch (System.Exception e)
				{
					SupportClass.WriteStackTrace(e, Console.Error);
					return null;
				}
			}
		}
		
		public static WebTreeIntf registerWebTreeIntf(string intfId, WebTreeIntf webTreeIntf, HttpRequest request)
		{
			lock (typeof(WebTreeIntfInstMgr))
			{
				try
				{
					HttpSessionState session = HttpContext.Current.Session;
					Hashtable webTreeIntfHash = (Hashtable)session[WEBTREEINTFINSTMGRID];
					if (webTreeIntfHash == null)
					{
						webTreeIntfHash = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
						webTreeIntfHash[intfId] = webTreeIntf;
						session.Add(WEBTREEINTFINSTMGRID, webTreeIntfHash);
					}
					else
					{
						// An existing entry under the same id is replaced without notice.
						webTreeIntfHash[intfId] = webTreeIntf;
					}
					return webTreeIntf;
				}
				catch (System.Exception e)
				{
					SupportClass.WriteStackTrace(e, Console.Error);
					return null;
				}
			}
		}
		
		public static WebTreeIntf getWebTreeIntf(string id, HttpRequest request)
		{
			HttpSessionState session = HttpContext.Current.Session;
			WebTreeIntf webTreeIntf = null;
			try
			{
				Hashtable webTreeIntfHash = (Hashtable)session[WEBTREEINTFINSTMGRID];
				
				if (webTreeIntfHash != null)
				{
					webTreeIntf = (WebTreeIntf)webTreeIntfHash[id];
				}
				return webTreeIntf;
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
				return null;
			}
		}
		
		/// <summary>
		/// Performs the same lookup as the overload above but reads the session from the given
		/// context instead of HttpContext.Current. A null context is caught and returns null.
		/// </summary>
		public static WebTreeIntf getWebTreeIntf(string id, HttpContext context)
		{
			WebTreeIntf webTreeIntf = null;
			try
			{
				Hashtable webTreeIntfHash = (Hashtable)context.Session[WEBTREEINTFINSTMGRID];
				
				if (webTreeIntfHash != null)
				{
					webTreeIntf = (WebTreeIntf)webTreeIntfHash[id];
				}
				return webTreeIntf;
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
				return null;
			}
		}
		
		/// <summary>
		/// Returns the lowest free id counting from 1, so gaps are reused: with webTreeIntf1 and
		/// webTreeIntf3 taken it returns webTreeIntf2. An entry holding null counts as free.
		/// </summary>
		private static System.String createWebTreeIntfId(Hashtable webTreeIntfHash)
		{
			int count = 1;
			System.String webTreeIntfId;
			while (true)
			{
				webTreeIntfId = "webTreeIntf" + count;
				if (webTreeIntfHash[webTreeIntfId] == null)
				{
					break;
				}
				count ++;
			}
			return webTreeIntfId;
		}
	}
}
