/*
 * Presents query calibers and their groups to the authority framework as one integer-keyed
 * resource tree, backed by a QueryDefinitionCache. A caliber is keyed by its positive id. A group
 * is keyed by the bitwise complement of its id, so every group key is negative and isResGroupKey
 * only checks the sign: group 5 has key ~5 = -6, and ~(-6) gives back 5. The tree, link and
 * key-expansion methods decode keys this way and then ask the cache for groups and calibers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using com.miletra.authority;
using com.miletra.authority.control;
using com.miletra.authority.resources;
using CaltaFen.ROL.Authority;
using CaltaFen.ROL.Query.Caliber;
using CaltaFen.ROL.Query.DataAccess.Cache;

namespace CaltaFen.ROL.Query.DataAccess.Authority
{
	/// <summary>
	/// Read, Update and Delete take slots 0 to 2 of a three-slot set. Update is built with Read in
	/// its array, and Delete with both Read and Update.
	/// </summary>
	public class QueryCaliberOperations : OperationSet
	{
		public QueryCaliberOperations()
			: base(3)
		{
			setOperation(Read, new Operation(Read, "读取", null));
			setOperation(Update, new Operation(Update, "修改", new int[] { Read }));
			setOperation(Delete, new Operation(Delete, "删除", new int[] { Read, Update }));
		}


		public const int Read = 0;
		public const int Update = 1;
		public const int Delete = 2;
	}

	/// <summary>
	/// 所有口径：树形结构虚拟根节点
	/// </summary>
	class CaliberRootResourceGroup : IResourceGroup
	{
		/// <summary>
		/// Fixed key 0. If getChildItems is asked for it, it decodes the key to ~0 = -1, which is
		/// not positive, so it returns EmptyResItems.
		/// </summary>
		public object ResKey
		{
			get
			{
				return 0;
			}
		}

		public string Title
		{
			get
			{
				return "所有口径";
			}
		}

		public object ParentGroupKey
		{
			get
			{
				return null;
			}
		}

		public bool IsConditional
		{
			get
			{
				return false;
			}
		}

		public string ConditionExpression
		{
			get
			{
				return null;
			}
		}



		public object VirtualChildrenRootKey
		{
			get { return null; }
		}
	}

	public class QueryCaliberResourceCategory : ResourceCategory
	{
		public const string CaliberCategoryCode = "sys_querycalibers";
		public const string CaliberCategoryTitle = "口径";

		private readonly QueryDefinitionCache _queryCache;

		/// <summary>
		/// cacheLevel only matters at the threshold below: 4 or more turns on the control-string
		/// cache. The code and title are taken as passed, not from the constants above.
		/// </summary>
		public QueryCaliberResourceCategory(QueryDefinitionCache cache, int cacheLevel, string categoryCode, string categoryTitle)
			: base(categoryCode, ResourceKeyType.Integer)
		{
			this._queryCache = cache;

			this.title = categoryTitle;
			this.businessGroup = null;
			this.operationSet = new QueryCaliberOperations();
			this.enableChildrenOperations = false;

			this.EnableLinksCache = false;
			this.EnableConditionGroup = false;

			setEnableControlStringCache(cacheLevel >= 4);
		}

		public override ControlStringDAO createControlStringDAO()
		{
			return new ControlStringDAOImpl(Code, ResourceKeyType.Integer);
		}

		#region 资源目录或资源树结构

		public override IResource getResource(int operatorKey, object resourceKey)
		{
			int id = (int)resourceKey;
			return _queryCache.QueryCaliberById(id);
		}

		public override IResourceGroup getResourceGroup(int operatorKey, object resGroupKey)
		{
			// Undoes the group-key complement, so key -6 becomes group id 5.
			int id = ~((int)resGroupKey);
			return _queryCache.QueryCaliberGroupById(id);
		}

		public override bool isResGroupKey(object resItemKey)
		{
			int key = (int)resItemKey;
			return key < 0;
		}

		/// <summary>
		/// Groups fill the first slots and root calibers follow them; 2 groups and 3 calibers give
		/// an array of 5, with the calibers at indexes 2 to 4.
		/// </summary>
		public override IResItem[] getRootItems(int operatorKey)
		{
			IList<CaliberGroup> listRootG = _queryCache.QueryRootCaliberGroups();

			IList<CaliberDefine> listRootC = _queryCache.QueryRootCalibers();

			IResItem[] roots = new IResItem[listRootG.Count + listRootC.Count];
			for (int i = 0; i < listRootG.Count; ++i)
			{
				roots[i] = listRootG[i];
			}
			for (int i = 0; i < listRootC.Count; ++i)
			{
				roots[i + listRootG.Count] = listRootC[i];
			}

			return roots;
		}

		private static IResItem[] ToArray(IList<CaliberGroup> groups, ICollection<CaliberDefine> calibers)
		{
			int count = (groups != null ? groups.Count : 0) + (calibers != null ? calibers.Count : 0);
			IResItem[] result = new IResItem[count];
			int i = 0;
			if (groups != null) foreach (var o in groups) result[i++] = o;
			if (calibers != null) foreach (var o in calibers) result[i++] = o;
			return result;
		}

		public override IResItem[] getChildItems(int operatorKey, object resItemKey)
		{
			int id = ~((int)resItemKey);
			// Only negative group keys decode to a positive id. Caliber keys and key 0 decode to
			// zero or less and have no children.
			if (id <= 0)
			{
				return EmptyResItems;
			}

			IList<CaliberGroup> listChildG = _queryCache.QueryCaliberGroupsByParentId(id);

			IList<CaliberDefine> listChildC = _queryCache.QueryCalibersByGroupId(id);

			return ToArray(listChildG, listChildC);
		}

		public override void getResourceLinkGroupsKey(object resourceKey, IList resourceGroupsKey)
		{
			int id = (int)resourceKey;
			CaliberGroup group = null;
			// For a group key, the group is looked up by its own decoded id and its ResKey is
			// added. For a caliber key, the caliber's GroupId is used instead. Nothing is added
			// when a lookup returns null.
			if (isResGroupKey(id))
			{
				group = _queryCache.QueryCaliberGroupById(~id);
			}
			else
			{
				CaliberDefine define = _queryCache.QueryCaliberById(id);
				if (define != null)
				{
					group = _queryCache.QueryCaliberGroupById(define.GroupId);
				}
			}
			if (group != null)
			{
				resourceGroupsKey.Add(group.ResKey);
			}
		}

		public override void getGroupsParentKey(IList resourceGroupsKey, IList parentGroupsKey)
		{
			Debug.Assert(resourceGroupsKey != null);

			// The output is cleared, then filled with one entry per input key, using null where
			// the group is not found, so both lists line up by index.
			parentGroupsKey.Clear();

			for (int i = 0, count = resourceGroupsKey.Count; i < count; ++i)
			{
				object resKey = resourceGroupsKey[i];
				int groupId = ~((int)resKey);
				CaliberGroup group = _queryCache.QueryCaliberGroupById(groupId);
				parentGroupsKey.Add(group == null ? null : group.ParentGroupKey);
			}
		}

		public override void getIncludingResourceKeys(IList resItemKeys, IList resourcesKey)
		{
			resourcesKey.Clear();
			foreach (object resourceKey in resItemKeys)
			{
				int resItemKey = (int)resourceKey;
				// Positive keys are calibers and are copied as given. Zero or negative keys are
				// groups, and each is replaced by the ResKey of every caliber the cache returns
				// for it; for example, key -6 expands to the calibers of group 5.
				if (resItemKey > 0)
				{ //资源
					resourcesKey.Add(resourceKey);
				}
				else
				{ //目录
					IList<CaliberDefine> lstDefine = _queryCache.QueryCalibersByGroupId(~resItemKey);
					if (lstDefine != null)
					{
						foreach (CaliberDefine define in lstDefine)
						{
							resourcesKey.Add(define.ResKey);
						}
					}
				}
			}
		}
		#endregion
	}
}
