/*
 * Links a positive user key to a non-null linked object key, with value equality: two links are
 * equal when both keys match, and the hash adds the user key to the linked key's hash.
 */
using System;

namespace CaltaFen.JavaLib.src.authority.actors {
	/// <summary>
	/// 用户与关联对象之间的链接
	/// </summary>
	public class UserLink<T> {
		public int UserKey {
			get;
			private set;
		}

		public T LinkObjectKey {
			get;
			private set;
		}

		public UserLink(int userKey, T linkObjectKey) {
			if (userKey <= 0) {
				throw new ArgumentOutOfRangeException("userKey");
			}
			if (linkObjectKey == null) {
				throw new ArgumentNullException("linkObjectKey");
			}
			UserKey = userKey;
			LinkObjectKey = linkObjectKey;
		}

		public bool Equals(UserLink<T> other) {
			if (UserKey == other.UserKey) {
				return LinkObjectKey.Equals(other.LinkObjectKey);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (Object.ReferenceEquals(null, obj)) return false;
			// The exact type check means a subclass of UserLink<T> never equals a plain
			// UserLink<T>.
			if (obj.GetType() != typeof(UserLink<T>)) return false;
			return Equals((UserLink<T>)obj);
		}

		public override int GetHashCode() {
			return UserKey + LinkObjectKey.GetHashCode();
		}
	}
}
