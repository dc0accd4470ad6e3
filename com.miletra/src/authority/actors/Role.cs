/*
 * Defines a role as an Actor that is also a resource group and resource item, plus Organization, a
 * role with a parent key. The base role reports no parent group and no condition. Each check
 * validates code and title and, as a side effect, assigns a generated order when none is set.
 */
using System;
using com.miletra.authority.resources;
using com.miletra.text;
using com.miletra.util;

namespace com.miletra.authority.actors {
	[Serializable()]
	public class Role : Actor, IResourceGroup, IResItem {
		private const int MaxCodeLength = 20;

		protected string description; // 角色描述

		public Role(int key, String name, String title)
			: base(key, name, title) {
		}

		public String Description {
			get { return description; }
		}

		/// <summary>
		/// Null signals no parent group; Organization overrides this to return its parent key.
		/// </summary>
		public virtual Object ParentGroupKey {
			get { return null; }
		}

		public virtual bool IsConditional {
			get { return false; }
		}

		public virtual String ConditionExpression {
			get { return null; }
		}

		public virtual Object VirtualChildrenRootKey {
			get { return null; }
		}

		public virtual void check() {
			if (!StringHelper.isSymbol(code)) {
				throw new AuthorityException("角色代码" + code + "无效！");
			}
			if (code.Length > MaxCodeLength) {
				throw new AuthorityException("角色代码" + code + "长度超出限制！");
			}
			if ((title == null) || title.Equals("")) {
				throw new AuthorityException("角色名称不能为空！");
			}
			// Calling check therefore leaves every valid role with a non-null order.
			if (order == null) {
				order = OrderGenerator.NewStringOrder();
			}
		}
	}

	[Serializable()]
	public class Organization : Role {
		protected int parentKey;

		public Organization(int key, String name, String title)
			: base(key, name, title) {
		}

		public int ParentOrganization {
			get { return parentKey; }
		}

		public override Object ParentGroupKey {
			get { return parentKey; }
		}

		/// <summary>
		/// Unlike Role.check, a null code is rejected explicitly and no length limit applies.
		/// </summary>
		public override void check() {
			if ((code == null) || !StringHelper.isSymbol(code)) {
				throw new AuthorityException("组织机构代码" + code + "无效！");
			}
			if ((title == null) || title.Equals("")) {
				throw new AuthorityException("组织机构名称不能为空！");
			}
			if (order == null) {
				order = OrderGenerator.NewStringOrder();
			}
		}
	}
}
