/*
 * Hands a data-access delegate to a thread handler, either joined or not. The delegate is wrapped
 * in a DAOWithThread and passed to DAOThreadHandler, or to DAOThreadHandlerForCallBack when a
 * SendOrPostCallback and state are involved. Each public overload only forwards to one of six
 * private Common methods and picks the isJoin flag: the DoWork overloads pass true, the DoWorkAsyn
 * overloads pass false, and every DoWorkWithCommunicate overload passes true. The Common methods
 * check arguments, put the delegate onto the DAOWithThread, then build a handler and call its
 * Start. The class is marked Obsolete with the error flag set, so any code that references it
 * fails to compile.
 */
using System;
using System.Threading;
using System.Web;
using System.Web.UI;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 多线程数据访问方案与异步线程操作方案
    /// </summary>
    [Obsolete("不再支持，请换用 CaltaFen.Nep.DA.IDao", true)]
    public class DAOManager
    {
        /// <summary>
        /// Static default that starts as true; because it is static, a change made through
        /// IsAutoTanscation affects every caller in the AppDomain.
        /// </summary>
        private static Boolean _isAutoTanscation = true;

        /// <summary>
        /// 是否开启事务
        /// 默认为true
        /// </summary>
        public static Boolean IsAutoTanscation
        {
            get { return _isAutoTanscation; }
            set { _isAutoTanscation = value; }
        }

        #region 提供一完整的方法实体,并提供和后台数据通信机制

        /// <summary>
        /// 多线程数据访问(阻塞当前线程数据访问)
        /// </summary>
        /// <param name="doWork">数据访问方法</param>
        public static void DoWork(DAODoWork doWork)
        {
            // Passes isJoin true; the DoWorkAsyn counterpart below differs only by passing false.
            DoWorkCommon(doWork, true);
        }

        ///<summary>
        /// 异步线程数据访问
        ///</summary>
        ///<param name="doWork">数据访问方法</param>
        public static void DoWorkAsyn(DAODoWork doWork)
        {
            DoWorkCommon(doWork, false);
        }
        #endregion

        #region 自定义方法与线程方法，与自定义的方法通信使用

        /// <summary>
        /// 同步线程数据访问自定义实现
        /// 一般需要复写统一的编程模型
        /// </summary>
        /// <param name="daoBaseOnThread"></param>
        /// <param name="doWork"></param>
        public static void DoWork(DAOWithThread daoBaseOnThread, DAODoWork doWork)
        {
            // The delegate given here replaces any DoWork already set on daoBaseOnThread, because
            // the Common method assigns it onto the caller's own object.
            DoWorkCommon(daoBaseOnThread, doWork, true);
        }

        /// <summary>
        ///异步线程数据访问自定义实现
        ///一般需要复写统一的编程模型
        /// </summary>
        /// <param name="daoBaseOnThread"></param>
        /// <param name="doWork"></param>
        public static void DoWorkAsyn(DAOWithThread daoBaseOnThread, DAODoWork doWork)
        {
            DoWorkCommon(daoBaseOnThread, doWork, false);
        }
        /// <summary>
        /// 多线程数据访问（阻塞当前线程数据访问） 
        /// 用户只使用 DAOWithThread.BeginInvoke方法  
        /// </summary>
        /// <param name="daoBaseOnThread"></param>
        public static void DoWork(DAOWithThread daoBaseOnThread)
        {
            // daoBaseOnThread must already carry a DoWork delegate; a null one is rejected with
            // DatabaseException before any handler is created.
            DoWorkCommon(daoBaseOnThread, true);
        }
        /// <summary>
        /// 异步数据访问线程
        /// 用户只使用 DAOWithThread.BeginInvoke方法  
        /// </summary>
        /// <param name="daoBaseOnThread"></param>
        public static void DoWorkAsyn(DAOWithThread daoBaseOnThread)
        {
            DoWorkCommon(daoBaseOnThread, false);
        }

        #endregion
        #region 线程和线程通信、前台通信机制

        /// <summary>
        /// 异步多线程数据访问，并提供与前台的通信机制
        /// </summary>
        /// <param name="doWork">数据访问方法</param>
        /// <param name="sendOrPostCallback">和前台的通信方法</param>
        /// <param name="state">传递参数</param>
        public static void DoWorkWithCommunicate(DAODoWork doWork, SendOrPostCallback sendOrPostCallback, object state)
        {
            // Passes isJoin true, as do the other two DoWorkWithCommunicate overloads; none of the
            // callback paths here passes false.
            DoWorkWithCommunicateCommon(doWork, sendOrPostCallback, true, state);

        }

        /// <summary>
        /// 异步多线程数据访问，并提供与前台的通信机制
        /// </summary>
        /// <param name="daoBaseOnThread"></param>
        /// <param name="doWork"></param>
        /// <param name="sendOrPostCallback"></param>
        /// <param name="state"></param>
        public static void DoWorkWithCommunicate(DAOWithThread daoBaseOnThread, DAODoWork doWork, SendOrPostCallback sendOrPostCallback, object state)
        {
            DoWorkWithCommunicateCommon(daoBaseOnThread, doWork, sendOrPostCallback, true, state);
        }

        /// <summary>
        /// 带通信机制的多线程数据访问
        /// 用户只使用 DAOWithThread.BeginInvoke方法  
        /// </summary>
        /// <param name="daoBaseOnThread"></param>
        /// <param name="sendOrPostCallback"></param>
        /// <param name="state"></param>
        public static void DoWorkWithCommunicate(DAOWithThread daoBaseOnThread, SendOrPostCallback sendOrPostCallback, object state)
        {
            // Here the delegate must already be on daoBaseOnThread; unlike DoWork(DAOWithThread),
            // nothing checks that it is set.
            DoWorkWithCommunicateCommon(daoBaseOnThread, sendOrPostCallback, true, state);
        }


        #endregion
        #region  通用方法模式的BeginInvoke方法

        /// <summary>
        /// 该方法实现DAOManager.DoWork方法的通用实现,创建线程方式
        /// </summary>
        /// <param name="doWork"></param>
        private static void DoWorkCommon(DAODoWork doWork, bool isJoin)
        {
            //参数检查
            if (doWork == null)
            {
                // A null delegate is refused up front, so a handler is never built for empty work.
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }

            // A fresh DAOWithThread is made on every call, so concurrent calls through this
            // overload never share a wrapper object.
            DAOWithThread daoBaseOnThread = new DAOWithThread();
            daoBaseOnThread.DoWork = doWork;

            // The handler is held as IDAOThreadHandler and cast back to DAOThreadHandler to call
            // Start with the isJoin flag. The cast always succeeds because the object was just
            // created as that type.
            IDAOThreadHandler threadHandler = new DAOThreadHandler(daoBaseOnThread);
            ((DAOThreadHandler)threadHandler).Start(isJoin);
        }

        /// <summary>
        /// 该方法实现DAOManager.DoWork方法的通用实现,创建线程方式
        /// 用户自定义实现了DAOWithThread
        /// </summary>
        /// <param name="daoBaseOnThread"></param>
        /// <param name="doWork"></param>
        private static void DoWorkCommon(DAOWithThread daoBaseOnThread, DAODoWork doWork, bool isJoin)
        {
            //参数检查
            if (daoBaseOnThread == null || doWork == null)
            {
                // Both the wrapper and the delegate are required; if either is null, this throws
                // before the caller's object is modified.
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }

            daoBaseOnThread.DoWork = doWork;

            IDAOThreadHandler threadHandler = new DAOThreadHandler(daoBaseOnThread);
            ((DAOThreadHandler)threadHandler).Start(isJoin);

        }

        /// <summary>
        /// 该方法实现DAOManager.DoWork方法的通用实现,创建线程方式
        /// 用户自定义实现了DAOWithThread
        /// </summary>
        /// <param name="daoBaseOnThread"></param>
        private static void DoWorkCommon(DAOWithThread daoBaseOnThread, bool isJoin)
        {
            //参数检查
            if (daoBaseOnThread == null || daoBaseOnThread.DoWork == null)
            {
                // Checks the delegate on the object itself, because this overload takes no
                // separate delegate.
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }

            IDAOThreadHandler threadHandler = new DAOThreadHandler(daoBaseOnThread);
            ((DAOThreadHandler)threadHandler).Start(isJoin);

        }

        /// <summary>
        /// 该方法实现线程通信的方式
        /// </summary>
        /// <param name="doWork"></param>
        /// <param name="sendOrPostCallback"></param>
        /// <param name="isJoin"></param>
        /// <param name="state"></param>
        private static void DoWorkWithCommunicateCommon(DAODoWork doWork, SendOrPostCallback sendOrPostCallback, bool isJoin, object state)
        {
            // Unlike DoWorkCommon, a null doWork is not rejected here. The wrapper is still built
            // and started with whatever DoWork a new DAOWithThread holds.
            DAOWithThread daoBaseOnThread = new DAOWithThread();
            if (doWork != null)
            {
                daoBaseOnThread.DoWork = doWork;
            }

            //使用带参数的阻塞通讯，参数包括：数据方法体、回调方法体、阻塞模式、数据
            daoBaseOnThread.HasParam = true;

            //多线程通信，实现返回一写信息
            IDAOThreadHandler threadHandler = new DAOThreadHandlerForCallBack(daoBaseOnThread, state);

            // The callback is assigned only when supplied, so a null callback leaves the handler's
            // own SendOrPostCallback value in place. state is passed both to the handler's
            // constructor and to Start.
            if (sendOrPostCallback != null)
            {
                ((DAOThreadHandlerForCallBack)threadHandler).SendOrPostCallback = sendOrPostCallback;
            }
            ((DAOThreadHandlerForCallBack)threadHandler).Start(isJoin, state);
        }

        /// <summary>
        /// 该方法实现线程通信的方式
        /// </summary>
        /// <param name="daoBaseOnThread"></param>
        /// <param name="doWork"></param>
        /// <param name="sendOrPostCallback"></param>
        /// <param name="isJoin"></param>
        /// <param name="state"></param>
        private static void DoWorkWithCommunicateCommon(DAOWithThread daoBaseOnThread, DAODoWork doWork, SendOrPostCallback sendOrPostCallback, bool isJoin, object state)
        {
            //参数检查
            if (daoBaseOnThread == null)
            {
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }

            // A non-null doWork overwrites the delegate already on the caller's object, while a
            // null one keeps it, so this overload works with either source of the delegate.
            if (doWork != null)
            {
                daoBaseOnThread.DoWork = doWork;
            }

            //使用带参数的阻塞通讯，参数包括：数据方法体、回调方法体、阻塞模式、数据
            daoBaseOnThread.HasParam = true;

            //多线程通信，实现返回一写信息
            IDAOThreadHandler threadHandler = new DAOThreadHandlerForCallBack(daoBaseOnThread, state);

            if (sendOrPostCallback != null)
            {
                ((DAOThreadHandlerForCallBack)threadHandler).SendOrPostCallback = sendOrPostCallback;
            }
            ((DAOThreadHandlerForCallBack)threadHandler).Start(isJoin, state);
        }

        /// <summary>
        /// 该方法实现线程通信的方式 
        /// 用户只使用 DAOWithThread.BegingInvoke方法  
        /// </summary>
        /// <param name="daoBaseOnThread"></param>
        /// <param name="sendOrPostCallback"></param>
        /// <param name="isJoin"></param>
        /// <param name="state"></param>
        private static void DoWorkWithCommunicateCommon(DAOWithThread daoBaseOnThread, SendOrPostCallback sendOrPostCallback, bool isJoin, object state)
        {
            //参数检查
            if (daoBaseOnThread == null)
            {
                // Only the wrapper is checked; its DoWork goes on to the handler without a null
                // check.
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }
            // HasParam is set on the caller's object, and nothing in this class resets it, so the
            // flag stays true if the same instance is later reused.
            daoBaseOnThread.HasParam = true;

            //多线程通信，实现返回一写信息
            IDAOThreadHandler threadHandler = new DAOThreadHandlerForCallBack(daoBaseOnThread, state);

            if (sendOrPostCallback != null)
            {
                ((DAOThreadHandlerForCallBack)threadHandler).SendOrPostCallback = sendOrPostCallback;
            }

            ((DAOThreadHandlerForCallBack)threadHandler).Start(isJoin, state);
        }

        #endregion

    }
}
