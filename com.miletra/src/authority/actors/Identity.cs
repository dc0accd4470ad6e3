/*
 * Models a user identity as an Actor carrying a key, code and title. A shared default identity has
 * key -1 and the same text for code and title, and GetEmptyIdentity builds a key-0 identity with
 * empty code and title. Check validates code and title before use, and equality compares key, code
 * and title together.
 */
using System;
using com.miletra.text;

namespace com.miletra.authority.actors {
	/// <summary>
	/// 用户身份，用于区分用户的不同身份，最终参与系统权限判断的还是用户本身，
	/// 有关用户身份的操作应该是由用户自己来发起，否则系统会优先认为是用户本身。
	/// 比如当用户的岗位不在列表时，就无任何权限，这时用户只要切换身份，就可以获取已经获得授权的身份的权限。
	/// </summary>
	public class Identity : Actor {
		/// <summary>
		/// Check rejects codes longer than this, so a 21-character code fails while a 20-character
		/// one passes.
		/// </summary>
		public static int MaxCodeLength = 20;
		/// <summary>
		/// 各个用户的默认身份主键
		/// </summary>
		public static int DefaultIdentityKey = -1;
		/// <summary>
		/// 默认身份代码
		/// </summary>
		public static string DefaultIdentityCode = "默认身份";
		/// <summary>
		/// 默认身份称谓
		/// </summary>
		public static string DefaultIdentityTitle = DefaultIdentityCode;
		/// <summary>
		/// 创建一个默认身份，可以重复使用，不需要每次都重建。
		/// </summary>
		public static Identity DefaultIdentity = new Identity(DefaultIdentityKey, DefaultIdentityCode, DefaultIdentityTitle);

		/// <summary>
		/// 创建一个空身份，主键为0，代码名称为空字符串，没有其他任何信息。
		/// 空身份表示没有身份，即用户没有定职或者没有担任任何职务。
		/// 空身份不能用构造函数创建，而是由类方法创建。
		/// </summary>
		public static Identity GetEmptyIdentity() {
			// A fresh instance per call keeps the Code and Title setters from changing one shared
			// empty identity.
			return new Identity(0, String.Empty, String.Empty);
		}

		/// <summary>
		/// 构造一个身份
		/// </summary>
		protected Identity(int iKey, string iCode, string iTitle) {
			this.key = iKey;
			this.code = iCode;
			this.title = iTitle;
		}

		/// <summary>
		/// 身份代码
		/// </summary>
		public string Code {
			get { return code; }
			set { code = value; }
		}

		/// <summary>
		/// 身份名称
		/// </summary>
		public string Title {
			get { return title; }
			set { title = value; }
		}

		/// <summary>
		/// The symbol test runs before the length test, so an invalid code reports invalidity
		/// rather than excess length.
		/// </summary>
		public void Check() {
			if (!StringHelper.isSymbol(code)) {
				throw new AuthorityException("身份代码" + code + "无效！");
			}
			if (code.Length > MaxCodeLength) {
				throw new AuthorityException("身份代码" + code + "长度超出限制！");
			}
			if (String.IsNullOrEmpty(title)) {
				throw new AuthorityException("身份名称不能为空！");
			}
		}

		public override bool Equals(object obj) {
			if (Object.ReferenceEquals(null, obj)) return false;
			if (Object.ReferenceEquals(this, obj)) return true;
			// Unlike UserLink, this accepts subclasses of Identity.
			if (!(obj is Identity)) return false;
			return Equals((Identity)obj);
		}

		public bool Equals(Identity another) {
			if ((this.key != another.key)
				|| (this.code != another.code)
				|| (this.title != another.title)) {
				return false;
			}
			return true;
		}

		public override int GetHashCode() {
			// Built from the same three fields Equals compares, so equal identities hash alike.
			return key.GetHashCode() + code.GetHashCode() + title.GetHashCode();
		}
	}
}
