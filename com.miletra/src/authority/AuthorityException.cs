/*
 * Defines two serializable exceptions: AuthorityException for failed authority operations, and
 * AuthorizationException, a SystemException whose default message reports insufficient permission.
 */
using System;

namespace com.miletra.authority
{
	/// <summary>
	/// 权限操作异常
	/// </summary>
	[Serializable()]
    public sealed class AuthorityException : Exception {
		public AuthorityException() : base() { }
		public AuthorityException(string msg) : base(msg) { }
		/// <summary>
		/// A null message lets the base Exception supply its default message while keeping the
		/// inner exception.
		/// </summary>
		public AuthorityException(Exception t) : base(null, t) { }
	}

	[Serializable()]
    public sealed class AuthorizationException : SystemException {
		public AuthorizationException() : base("没有足够的权限执行当前操作") { }
		public AuthorizationException(string msg) : base(msg) { }
		public AuthorizationException(Exception t) : base("检验权限出现异常错误", t) { }
	}
}
