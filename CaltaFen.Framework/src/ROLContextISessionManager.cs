/*
 * Stores per-session context data under three fixed keys in either an AppUtils IKeyValue session
 * or an ASP.NET HttpSessionState, with add and try-get helpers for each. Clear removes all three
 * keys from whichever of the two sessions is present.
 */
namespace CaltaFen.Framework
{
    using System;
    using System.Collections.Generic;
    using System.Web.SessionState;
    using System.Web;
    using CaltaFen.Nep;

    public class ROLContextISessionManager
    {
        internal const string SessionCacheKeyUserInfo = "ROL_UserInfo";
        internal const string SessionCacheKeyAuthTickets = "ROL_AuthTickets";
        internal const string SessionCacheVariableManager = "ROL_VariableManager";

        public static void Clear()
        {
            if (AppUtils.CurrentContext != null && AppUtils.CurrentContext.Session != null)
            {
                IKeyValue kv = AppUtils.CurrentContext.Session;
                kv.Remove(SessionCacheKeyUserInfo);
                kv.Remove(SessionCacheKeyAuthTickets);
                kv.Remove(SessionCacheVariableManager);
            }
            if (System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Session != null)
            {
                HttpSessionState session = System.Web.HttpContext.Current.Session;
                session.Remove(SessionCacheKeyUserInfo);
                session.Remove(SessionCacheKeyAuthTickets);
                session.Remove(SessionCacheVariableManager);
            }
        }

        /// <summary>
        /// A null session is ignored, so the value is simply not kept.
        /// </summary>
        internal static void AddKeyValue(IKeyValue session, string key, Object value)
        {
            if (session != null)
                session[key] = value;
        }
        /// <summary>
        /// Uses ContainsKey, so a key stored with a null value returns true with null. A stored
        /// value of another type makes the cast throw InvalidCastException.
        /// </summary>
        internal static bool TryGetValue<T>(IKeyValue session, string key, out T value)
        {
            if (session != null && session.ContainsKey(key))
            {
                value = (T)session[key];
                return true;
            }
            value = default(T);
            return false;
        }

        internal static void AddKeyValue(HttpSessionState session, string key, Object value)
        {
            if (session != null)
                session[key] = value;
        }

        /// <summary>
        /// Unlike the IKeyValue version, a null stored value counts as missing, so callers get
        /// false and default(T).
        /// </summary>
        internal static bool TryGetValue<T>(HttpSessionState session, string key, out T value)
        {
            if (session != null && session[key] != null)
            {
                value = (T)session[key];
                return true;
            }
            value = default(T);
            return false;
        }
    }
}
