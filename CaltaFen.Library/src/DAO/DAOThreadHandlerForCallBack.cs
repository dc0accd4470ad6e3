/*
 * Starts a DAOWithThread through a ThreadHandler built with a state object, passing a second state
 * to Start and handing over a SendOrPostCallback. Set SendOrPostCallback before calling Start,
 * because it is copied to the handler only at that point.
 */
using System;
using CaltaFen.Library.ThreadManager;
using System.Threading;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// DAO线程处理程序(带回调)
    /// </summary>
	[Obsolete("实现需要调整，请换用 CaltaFen.Nep.DA.IDao", true)]
    public class DAOThreadHandlerForCallBack : IDAOThreadHandler
    {
        private ThreadHandler m_threadHandler;
        private SendOrPostCallback m_sendOrPostCallback;

        public SendOrPostCallback SendOrPostCallback
        {
            get { return m_sendOrPostCallback; }
            set { m_sendOrPostCallback = value; }
        }

        ///<summary>
        /// 构造函数
        /// </summary>
        /// <param name="daoThread">daoThread</param>
        /// <param name="state">state</param>
        public DAOThreadHandlerForCallBack(DAOWithThread daoThread,object state)
        {
			m_threadHandler = new ThreadHandler(daoThread, state);
		}

		/// <summary>
		/// Start DAO Thread With Param
		/// </summary>
		/// <param name="isJoin">bool</param>
		///<param name="state"> object </param>
		public void Start(bool isJoin, object state)
		{
			if (m_threadHandler != null)
			{
                // Later changes to this property do not reach a handler that has already been
                // given the value.
                m_threadHandler.SendOrPostCallback = this.SendOrPostCallback;
				m_threadHandler.Start(state);
				m_threadHandler.IsJoin = isJoin;
			}
		}
    }
}
