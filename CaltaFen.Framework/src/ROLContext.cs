/*
 * Holds per-request user state: identity, user info, authority tickets and expression variables,
 * plus an instance-wide ROLInstance shared by all contexts. Contexts are built only through
 * NewInstance, which picks either a constructor backed by an ASP.NET session or one backed by
 * AppUtils.CurrentContext.Session. Both constructors keep the ticket dictionary and the
 * environment VariableManager in the session under ROLContextISessionManager keys, so every
 * context of one session sees the same objects. Permission checks consult cached tickets first and
 * fall back to judgers from Integration.Default.
 */
namespace CaltaFen.Framework
{
    using System;
    using System.Collections.Generic;
    using com.miletra.authority;
    using com.miletra.expression.var;
    using System.Web.SessionState;
    using System.Web;
    using CaltaFen.Nep;

    public class ROLContext
    {
        /// <summary>
        /// Shared by every context NewInstance creates. ROLRestriction.LoadLicense overwrites its
        /// Name, Title and Customer, so the values set in the static constructor hold only until a
        /// license with a new title is loaded.
        /// </summary>
        internal static readonly ROLInstance DefaultInstance ;

        static ROLContext()
        {
            DefaultInstance = new ROLInstance();
            DefaultInstance.Name = "久其报表.NET演示";
            DefaultInstance.Title = DefaultInstance.Name;
            DefaultInstance.Customer = "未知用户";
        }

        /// <summary>
        /// Passing isTemp as true, or having no ASP.NET session, selects the AppUtils-backed
        /// constructor, which throws when AppUtils.CurrentContext or its Session is null.
        /// </summary>
        internal static ROLContext NewInstance(string sessionId , string username , bool isTemp)
        {
            if (!isTemp && System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Session != null)
                return new ROLContext(DefaultInstance, sessionId, username, HttpContext.Current.Session);
            return new ROLContext(DefaultInstance, sessionId, username);
        }

        /// <summary>
        /// Cache keyed by exact Type and used only by Get and Put; it lives in this context alone
        /// and is emptied by ResetAuthorityTickets.
        /// </summary>
        [NonSerialized]
        private readonly Dictionary<Type, Object> _shortCache = new Dictionary<Type, object>();
        private ROLUserInfo _userInfo;
        /// <summary>
        /// Refers to the same dictionary stored in the session, so ticket changes made through any
        /// context of that session are visible to all of them.
        /// </summary>
        private Dictionary<string, AuthorityTicket> _authTickets;
        private VariableManager _envVars;
        private VariableManager _customVars;

        private ROLContext(ROLInstance instance, String sessionId , string userName)
        {
            Instance = instance;
            SessionID = sessionId;
            UserName = userName;
            // This constructor always queries user info and never reads or writes the session's
            // user info entry.
            _userInfo = ROLUserInfo.QueryUserInfo(userName);

            if (AppUtils.CurrentContext == null)
                throw new NullReferenceException("CurrentContext is Null");

            IKeyValue session = AppUtils.CurrentContext.Session;
            if(session == null)
                throw new InvalidCastException("Session To IKeyValue is Invalid");

            // Only the first context in a session creates the ticket dictionary and registers the
            // session with AuthorityTicketSessionContainer; later contexts reuse the stored
            // dictionary.
            if (!ROLContextISessionManager.TryGetValue(session,ROLContextISessionManager.SessionCacheKeyAuthTickets, out _authTickets))
            {
                _authTickets = new Dictionary<string, AuthorityTicket>();
                ROLContextISessionManager.AddKeyValue(session, ROLContextISessionManager.SessionCacheKeyAuthTickets, _authTickets);

                AuthorityTicketSessionContainer.Instance.PutSession(session, AppUtils.CurrentContext.Session.SessionId);
            }
            // Environment variables are built once per session, from the instance, session ID and
            // user info of the first context that found none. Later contexts of that session reuse
            // them as they are.
            if (!ROLContextISessionManager.TryGetValue(session, ROLContextISessionManager.SessionCacheVariableManager, out _envVars))
            {
                _envVars = new VariableManagerContext();
                EnvironmentVariables.InitInstanceVariables(_envVars, Instance);
                EnvironmentVariables.InitSessionVariables(_envVars, SessionID);
                EnvironmentVariables.InitUserVariables(_envVars, _userInfo);
                EnvironmentVariables.InitPeriodVariables(_envVars);
                EnvironmentVariables.InitCurContextVariables(_envVars);
                EnvironmentVariables.InitMonthVariables(_envVars);

                ROLContextISessionManager.AddKeyValue(session, ROLContextISessionManager.SessionCacheVariableManager, (_envVars));
            }
        }

        private ROLContext(ROLInstance instance, String sessionId, string userName,HttpSessionState session)
        {
            Instance = instance;
            SessionID = sessionId;
            UserName = userName;

            // Cached info is kept only when its Name equals UserName exactly, and Equals is
            // case-sensitive. For example, info cached for "alice" is queried again for "Alice"
            // and the entry is replaced. Short-circuiting means Name is read only after
            // TryGetValue returned a non-null value.
            if (!ROLContextISessionManager.TryGetValue(session, ROLContextISessionManager.SessionCacheKeyUserInfo, out _userInfo) ||
                !_userInfo.Name.Equals(UserName))
            {
                _userInfo = ROLUserInfo.QueryUserInfo(UserName);
                ROLContextISessionManager.AddKeyValue(session, ROLContextISessionManager.SessionCacheKeyUserInfo, _userInfo);
            }
            if (!ROLContextISessionManager.TryGetValue(session, ROLContextISessionManager.SessionCacheKeyAuthTickets, out _authTickets))
            {
                _authTickets = new Dictionary<string, AuthorityTicket>();
                ROLContextISessionManager.AddKeyValue(session, ROLContextISessionManager.SessionCacheKeyAuthTickets, _authTickets);
                
                AuthorityTicketSessionContainer.Instance.PutSession(session);
            }

            if (!ROLContextISessionManager.TryGetValue(session, ROLContextISessionManager.SessionCacheVariableManager, out _envVars))
            {
                _envVars = new VariableManagerContext();
                EnvironmentVariables.InitInstanceVariables(_envVars, Instance);
                EnvironmentVariables.InitSessionVariables(_envVars, SessionID);
                EnvironmentVariables.InitUserVariables(_envVars, _userInfo);
                EnvironmentVariables.InitPeriodVariables(_envVars);
                EnvironmentVariables.InitCurContextVariables(_envVars);
                EnvironmentVariables.InitMonthVariables(_envVars);

                ROLContextISessionManager.AddKeyValue(session, ROLContextISessionManager.SessionCacheVariableManager, (_envVars));
            }
        }

        public ROLInstance Instance { get; private set; }
        public String SessionID { get; private set; }
        public String UserName { get; private set; }
        /// <summary>
        /// Lower-cases using the current culture's rules; a null or empty UserName gives an empty
        /// string.
        /// </summary>
        public String UserNameStandard
        {
            get
            {
                if (!string.IsNullOrEmpty(UserName))
                    return UserName.ToLower();
                return string.Empty;
            }
        }
        /// <summary>
        /// Loads user info lazily when it is missing and writes it to the ASP.NET session under the
        /// key the session-backed constructor reads. QueryUserInfo falls back to Anonymous, so an
        /// unknown user yields 0. An empty UserName with no info loaded also yields 0.
        /// </summary>
        public int UserID
        {
            get
            {
                if (_userInfo == null && !string.IsNullOrEmpty(UserName))
                {
                    _userInfo = ROLUserInfo.QueryUserInfo(UserName);
                    if (System.Web.HttpContext.Current != null &&
                        System.Web.HttpContext.Current.Session != null)
                        System.Web.HttpContext.Current.Session[ROLContextISessionManager.SessionCacheKeyUserInfo] = _userInfo;
                }
                if (_userInfo != null)
                    return _userInfo.ID;
                return 0;
            }
        }
        public string UserTitle
        {
            // Reads the user info directly, without the lazy load that UserID performs.
            get { return _userInfo.Title; }
        }
        public VariableManager EnvVariables { get { return _envVars; } }
        /// <summary>
        /// Created on first access through LateBindingManager and held only by this context, never
        /// by the session.
        /// </summary>
        public VariableManager CustomVariables
        {
            get
            {
                if (_customVars == null)
                    _customVars = Asm.LateBindingManager.NewBindingInstance<VariableManager>();
                return _customVars;
            }
        }

        [Obsolete("不推荐使用")]
        public T Get<T>()
        {
            // A miss returns default(T). Keys are exact Type objects, so a value put under a base
            // type is not found by a lookup for a derived type.
            Object obj;
            if (_shortCache.TryGetValue(typeof(T), out obj))
                return (T)obj;
            return default(T);
        }

        [Obsolete("不推荐使用")]
        public void Put<T>(T obj)
        {
            _shortCache[typeof(T)] = obj;
        }


        /// <summary>
        /// A cached ticket for the category decides first. Otherwise a judger is asked with UserID,
        /// and a category with no judger allows every action. Judger answers are not stored in the
        /// ticket dictionary.
        /// </summary>
        public bool CanAct(string resourceCategoryKey, Object resourceKey, int operationID)
        {
            AuthorityTicket ticket;
            if (_authTickets.TryGetValue(resourceCategoryKey, out ticket) && ticket != null)
                return ticket.canAct(resourceKey, operationID);

            AuthorityJudger judger = Integration.Default.GetJudger(resourceCategoryKey);
            if (judger == null) return true;
            return judger.canAct(UserID, resourceKey, operationID);
        }


        /// <summary>
        /// Returns FreeJudgerImpl.Singleton instead of null when the category has no judger.
        /// </summary>
        public AuthorityJudger CreateJudger(String resourceCategoryKey)
        {
            AuthorityJudger judger = Integration.Default.GetJudger(resourceCategoryKey);
            if (judger == null)
                judger = FreeJudgerImpl.Singleton;
            return judger;
        }
        /// <summary>
        /// On a miss or a null entry, creates a ticket for the current UserID and stores it in the
        /// session-shared dictionary, so later calls in that session get the same ticket.
        /// </summary>
        public AuthorityTicket GetAuthorityTicket(String resourceCategoryKey)
        {
            AuthorityTicket ticket;
            if (!_authTickets.TryGetValue(resourceCategoryKey, out ticket) || ticket == null)
            {
                ticket = Integration.Default.createTicket(UserID, resourceCategoryKey);
                _authTickets[resourceCategoryKey] = ticket;
            }
            return ticket;
        }
        /// <summary>
        /// A null ticket removes the category, so the next GetAuthorityTicket call creates a fresh
        /// one.
        /// </summary>
        public void SetAuthorityTicket(String resourceCategoryKey, AuthorityTicket ticket)
        {
            if(_authTickets == null)
                _authTickets = new Dictionary<string, AuthorityTicket>();
            if (ticket == null)
                _authTickets.Remove(resourceCategoryKey);
            else
                _authTickets[resourceCategoryKey] = ticket;
        }
        public void ResetAuthorityTicket(String resourceCategoryKey)
        {
            // Removing a category that has no ticket does nothing.
            _authTickets.Remove(resourceCategoryKey);
        }
        /// <summary>
        /// Empties this context's type cache and the session's ticket dictionary, which every
        /// context of that session shares.
        /// </summary>
        public void ResetAuthorityTickets()
        {
            _shortCache.Clear();
            _authTickets.Clear();
        }
        public static void ResetAllAuthorityTickets()
        {
            AuthorityTicketSessionContainer.Instance.ClearAuthorityTicket();
        }
    }
}
