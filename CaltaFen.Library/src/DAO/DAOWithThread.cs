using System;
using CaltaFen.Library.ThreadManager;

namespace CaltaFen.Library.DAO
{
	/// <summary>
	/// 基于线程的dao
	/// </summary>
	[Obsolete("实现需要调整，请换用 CaltaFen.Nep.DA.IDao", true)]
	public class DAOWithThread : IBaseThread
	{
		private bool m_hasParam;

		/// <summary>
		/// 是否含有参数
		/// </summary>
		public bool HasParam
		{
			get { return m_hasParam; }
			set { m_hasParam = value; }
		}

		private object m_param;

		/// <summary>
		/// 线程参数
		/// </summary>
		public object Param
		{
			get { return m_param; }
			set { m_param = value; }
		}

		private DAODoWork m_doWork;

		/// <summary>
		/// 做工作
		/// </summary>
		public DAODoWork DoWork
		{
			get { return m_doWork; }
			set { m_doWork = value; }
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public DAOWithThread()
		{
		}

		/// <summary>
		/// 操作
		/// </summary>
		/// <param name="arg"></param>
		public virtual void OnJob(ThreadHandlerEventArgs arg)
		{
			// Turns on automatic transactions through DAOManager before the work delegate runs;
			// with no DoWork set, only the flag is changed.
			DAOManager.IsAutoTanscation = true;
			if (DoWork != null)
			{
				DoWork();
			}
		}

		/// <summary>
		/// Abort
		/// </summary>
		/// <param name="arg"></param>
		public virtual void OnAbort(ThreadHandlerEventArgs arg)
		{
		}

		/// <summary>
		/// Terminate
		/// </summary>
		/// <param name="arg"></param>
		public virtual void OnTerminate(ThreadHandlerEventArgs arg)
		{
		}

		/// <summary>
		/// Finished
		/// </summary>
		/// <param name="arg"></param>
		public virtual void OnFinish(ThreadHandlerEventArgs arg)
		{
		}

		/// <summary>
		/// ExceptionEvent
		/// </summary>
		/// <param name="arg"></param>
		public virtual void OnException(ThreadHandlerExceptionArgs arg)
		{
		}
	}
}
