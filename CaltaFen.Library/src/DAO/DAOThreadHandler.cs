/*
 * Wraps a DAOWithThread in a ThreadHandler and starts it on demand, then sets the handler's IsJoin
 * flag from the caller after Start.
 */
using System;
using CaltaFen.Library.ThreadManager;

namespace CaltaFen.Library.DAO
{
	/// <summary>
	/// 线程处理者 
	/// </summary>
	[Obsolete("实现需要调整，请换用 CaltaFen.Nep.DA.IDao", true)]
	public class DAOThreadHandler : IDAOThreadHandler
	{
		private ThreadHandler m_threadHandler;

		public DAOThreadHandler(DAOWithThread daoThread)
		{
			m_threadHandler = new ThreadHandler(daoThread);
		}

		public void Start(bool isJoin)
		{
			if (m_threadHandler != null)
			{
				m_threadHandler.Start();
				m_threadHandler.IsJoin = isJoin;
			}
		}
	}
}
