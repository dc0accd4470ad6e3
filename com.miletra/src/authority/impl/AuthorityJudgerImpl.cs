/*
 * Decides, for one ResourceCategory, whether an actor may act on or administer a resource, and
 * lists the resources an actor may act on. Single-resource checks go through judgeControlData. It
 * tries priority policies, then control strings gathered by traverseControlStrings, then standby
 * policies. Only when none of these defines the requested mode does it ask judgers that
 * NewInstance builds for parent categories. Control strings are fed to a ControlStringProcessor,
 * which ORs characters together and can end the walk early once its result is defined. Resource
 * listing runs the same stages as set operations over allow and forbid sets, where a forbid found
 * in an earlier stage keeps later stages from adding that resource to the allow set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.miletra.authority.actors;
using com.miletra.authority.control;
using com.miletra.authority.resources;

namespace com.miletra.authority.impl
{
	/// <summary>
	/// 权限判断器(AuthorityJudger)默认实现. 该判断器提供的测试方法(canact和canadmin)成功调用需满足以下条件:
	/// 1) 权限控制串信息已存储在持久化系统中,或者中间件支持保存临时对象;
	/// 2) 资源和资源--角色--人员之间的逻辑树已经构造;
	/// 3) AuthrGenerator已经实现,用于判断控制串字符到权力值的转换.
	/// AuthorityJudgerImpl实现了 在人员组、角色组和资源组之间的权限继承和派生. 举例如下(仅以人员组
	/// 之间的继承为例):
	/// 1) 如果人员A、B属于人员组C,且B、C属于人员组D; 设人员A、B、C、D关于资源X的控制串分别为$"ASR"、$"   R"、$"DA  "、$"  S ",
	/// Operation为2,那么在计算人员A对资源X是否被允许删除时(CanAct),程序将首先在"人员直接--资源"关系中搜索
	/// ($"ASR",S)的权限值,然后查询人员B --资源的查询结果("   R", ")直接将该结果与人员A的查询结果组合
	/// 得到此次搜索的结果; 同理,如果人员C与人员A无关,那么人员C的权限值将会被合并到最终的结果中; 类似,
	/// 人员D的权限值也会被合并到最后的结果中.
	/// 2)权限继承只能通过"人员--资源"关系实现,不能通过"人员--人员组"之间的关系实现,后者只是在控制串中
	/// 构造的一种计算策略,它作用于最终的权限计算. 另外,在一个计算过程中,只允许跳转一次,不能说在找到某
	/// 一个控制串后(例如人员A关于资源X的控制串($"ASR",S)),如果没有找到其他的(例如人员B关于资源X的控
	/// 制串),需要继续跳转搜索所有与"人员A、人员B"某个角色相关的权限值.
	/// </summary>
	public class AuthorityJudgerImpl : AuthorityJudger
	{
		/// <summary>
		/// Supplies the priority and standby policies, the derive definitions and the cached
		/// resource-group hierarchy that every lookup here reads. A judger covers one category;
		/// parent categories get their own judger through NewInstance.
		/// </summary>
		private ResourceCategory resourceCategory;
		/// <summary>
		/// Gives the groups an actor belongs to. It is read only through GetUserLinks and passed
		/// unchanged to every judger NewInstance creates, so parent categories see the same
		/// memberships.
		/// </summary>
		protected IUserLinkCache userLinkCache;
		/// <summary>
		/// The control-string loader used by every string lookup in this judger; it is taken from
		/// the category once, in the constructor.
		/// </summary>
		private ControlStringLoader conctrolStringLoader;

		public AuthorityJudgerImpl( IUserLinkCache userLinkCache, ResourceCategory resourceCategory )
		{
			this.userLinkCache = userLinkCache;
			this.resourceCategory = resourceCategory;
			// The loader is read from resourceCategory at construction, so a null category fails
			// here with a NullReferenceException rather than at the first check.
			conctrolStringLoader = resourceCategory.ControlStringLoader;
		}

		/// <summary>查询特定用户或特定用户组对特定资源是否具有操作权力.</summary>
		/// <remarks>
		///  先在用户Current的"资源--用户"分支中搜索该资源,如果没有找到,则需要先构造出与
		///  当前用户有关的资源构成的树,然后根据人员组的结构向上一级级地搜索.
		/// </remarks>
		public bool canAct( int actorKey, object resourceKey, int operationID )
		{
			// Only the three canAct overloads have this null shortcut; canAdmin passes a null
			// resource straight into the search.
			if( resourceKey == null )
			{
				// operation of a null resource can be always performed
				return true;
			}

			// With isForAct true, each stage accepts a result only when it defines the act part.
			// When nothing does, a fresh ControlData comes back, and AllowAct is whatever an empty
			// ControlData reports.
			var controlData = judgeControlData( actorKey, resourceKey, operationID, true );
			return controlData.AllowAct;
		}

	    /// <summary>
	    ///  在相应的日期下,ControlData.AllowAct只有true/false,其他均按false处理
	    /// </summary>
	    public bool canAct( int actorKey, object resourceKey, int operationID, DateTime date )
		{
			if( resourceKey == null )
			{
				// operation of a null resource can be always performed
				return true;
			}

			// Uses the same chain as the undated check, with the date given to the policies and to
			// the resource-group lookup. The fallback through parent categories takes no date.
			ControlData controlData = judgeControlData( actorKey, resourceKey, operationID, date, true );
			return controlData.AllowAct;
		}

	    /// <summary>
	    /// 在相应的日期下,ControlData.AllowAct只有true/false,其他均按false处理
	    /// </summary>
	    public bool canAct( int actorKey, object resourceKey, int operationID, DateTime fromDate, DateTime toDate )
		{
			if( resourceKey == null )
			{
				// operation of a null resource can be always performed
				return true;
			}

			// fromDate and toDate reach the policies and the resource-group climb; the direct and
			// actor-group control strings and the parent-category fallback are looked up without
			// them.
			ControlData controlData = judgeControlData( actorKey, resourceKey, operationID, fromDate, toDate, true );
			return controlData.AllowAct;
		}

	    public bool canAdmin( int actorKey, object resourceKey, int operationID )
		{
			// isForAct false makes every stage look for the admin definition instead of the act
			// one. A resource whose strings define only act rights therefore falls through to the
			// standby policies and then to the parent categories.
			ControlData controlData = judgeControlData( actorKey, resourceKey, operationID, false );
			return controlData.AllowAdmin;
		}

	    /// <summary>
	    /// get allowed to act resources key
	    /// </summary>
	    public HashSet<object> getCanActResourceKeys( int actorKey, int operationID )
		{
			var allowResources = new HashSet<object>();
			var forbidResources = new HashSet<object>();
			// forbidResources is only working space for the search and is dropped. The caller gets
			// just the allow set, which is empty when nothing is allowed.
			searchCanActResources( actorKey, operationID, allowResources, forbidResources );
			return allowResources;
		}

	    public HashSet<object> getCanActResourceKeys( int actorKey, int operationID, DateTime date )
		{
			var allowResources = new HashSet<object>();
			var forbidResources = new HashSet<object>();
			searchCanActResources( actorKey, operationID, allowResources, forbidResources, date);
			return allowResources;
		}

	    public HashSet<object> getCanActResourceKeys( int actorKey, int operationID, DateTime fromDate,
	        DateTime toDate )
		{
			var allowResources = new HashSet<object>();
			var forbidResources = new HashSet<object>();
			searchCanActResources( actorKey, operationID, allowResources, forbidResources, fromDate, toDate );
			return allowResources;
		}

	    /// <summary>
	    ///  获取某个资源具有某操作的权限控制，如果权限是由派生控制得到则控制串不考虑由派生得到的操作权限
	    /// </summary>
	    public string judgeCanActControlString( int actorKey, object resourceKey, int maxOperationID )
		{
			// Tracks one character per operation from 0 to maxOperationID. Only control strings
			// are read here, so policies and parent categories have no effect on the returned
			// string.
			var processor = new AllOperationControlStringJudger( maxOperationID, true );
			// The last argument is passed to the loader's direct actor-resource lookup. Passing
			// false here and true in judgeInheritedControlString is the only difference between
			// the two method pairs.
			traverseControlStrings( actorKey, resourceKey, processor, false );
			return processor.Result;
		}

		/// <summary>得到某资源所有操作的操作权限信息.</summary>
		public string judgeCanActControlString( int actorKey, object resourceKey, int maxOperationID, DateTime date )
		{
			var processor = new AllOperationControlStringJudger( maxOperationID, true );
			// Of the four walk steps, only the resource-group climb receives the date.
			traverseControlStrings( actorKey, resourceKey, processor, false, date );
			return processor.Result;
		}

		/// <summary>获得包括从其他资源派生在内的这个资源的操作权限控制.</summary>
		public string judgeInheritedControlString( int actorKey, object resourceKey, int maxOperationID )
		{
			var processor = new AllOperationControlStringJudger( maxOperationID, true );
			// Same processor and walk as judgeCanActControlString, except that true reaches the
			// loader's direct lookup.
			traverseControlStrings( actorKey, resourceKey, processor, true );
			return processor.Result;
		}

		/// <summary>得到某个资源的操作权限, 不过考虑了从其他资源派生过来的权限信息</summary>
		public string judgeInheritedControlString( int actorKey, object resourceKey, int maxOperationID, DateTime date )
		{
			var processor = new AllOperationControlStringJudger( maxOperationID, true );
			traverseControlStrings( actorKey, resourceKey, processor, true, date );
			return processor.Result;
		}

		/// <summary>得到某资源所有操作的可管理权限描述信息, 不考虑派生权限</summary>
		public string judgeCanAdminControlString( int actorKey, object resourceKey, int maxOperationID )
		{
			// isForAct false makes the early stop wait for the admin-defined bits. Operation
			// positions that no string ever touches come back as '\0' in the result.
			var processor = new AllOperationControlStringJudger( maxOperationID, false );
			traverseControlStrings( actorKey, resourceKey, processor, false );
			return processor.Result;
		}

		/// <summary>参考judgeCanAdminControlString的方法实现,不过控制资源的权限可能会有不同</summary>
		public string judgeCanAdminControlString( int actorKey, object resourceKey, int maxOperationID, DateTime date )
		{
			var processor = new AllOperationControlStringJudger( maxOperationID, false );
			traverseControlStrings( actorKey, resourceKey, processor, false, date );
			return processor.Result;
		}

		private static ControlData NewUndefinedControlData()
		{
			// The fallback when no stage defines the requested mode. A new object is made on each
			// call, so callers never share it.
			return new ControlData();
		}

		private ControlData judgeControlData( int actorKey, object resourceKey, int operationID, bool isForAct )
		{
			// The category's own stages win whenever their result defines the requested mode. Only
			// otherwise is derivation through parent categories tried.
			ControlData cd = judgeInCategory( actorKey, resourceKey, operationID, isForAct );
			// Example: an act check gets a priority result defined only for admin. isDefined(true)
			// is false, so deriveThroughCategories runs; if it returns null,
			// NewUndefinedControlData supplies the result.
			return (cd != null && cd.isDefined( isForAct )) ? cd : (deriveThroughCategories( actorKey, resourceKey, operationID, isForAct ) ?? NewUndefinedControlData());
		}

		private ControlData judgeInCategory( int actorKey, object resourceKey, int operationID, bool isForAct )
		{
			// This is the order within one category: priority policies, then control strings, then
			// standby policies. A result from the priority step ends the search here only if it
			// defines the requested mode.
			ControlData controlData = judgeByPriorityPolicy( actorKey, resourceKey, operationID, isForAct );
			// A priority result that is non-null but undefined for this mode is dropped. It is not
			// merged with what the later stages find.
			if( controlData != null && controlData.isDefined( isForAct ) )
			{
				return controlData;
			}

			// Control strings are consulted only when no priority policy defined the mode.
			controlData = judgeByControlString( actorKey, resourceKey, operationID, isForAct );
			if( controlData != null && controlData.isDefined( isForAct ) )
			{
				return controlData;
			}

			// The standby result is returned as it is, possibly null or undefined;
			// judgeControlData re-checks isDefined before using it.
			return judgeByStandbyPolicy( actorKey, resourceKey, operationID, isForAct );
		}

		private ControlData judgeControlData( int actorKey, object resourceKey, int operationID, DateTime date,
											 bool isForAct )
		{
			ControlData cd = judgeInCategory( actorKey, resourceKey, operationID, date, isForAct );
			// The derivation step here is the undated one, so the date limits only the category's
			// own stages.
			return (cd != null && cd.isDefined( isForAct )) ? cd : (deriveThroughCategories( actorKey, resourceKey, operationID, isForAct ) ?? NewUndefinedControlData());
		}

		private ControlData judgeInCategory( int actorKey, object resourceKey, int operationID, DateTime date,
											bool isForAct )
		{
			ControlData controlData = judgeByPriorityPolicy( actorKey, resourceKey, operationID, isForAct, date );
			if( controlData != null && controlData.isDefined( isForAct ) )
			{
				return controlData;
			}

			// In this stage the date narrows only which resource groups the walk climbs through.
			controlData = judgeByControlString( actorKey, resourceKey, operationID, isForAct, date );
			if( controlData != null && controlData.isDefined( isForAct ) )
			{
				return controlData;
			}

			return judgeByStandbyPolicy( actorKey, resourceKey, operationID, isForAct, date );
		}

		private ControlData judgeControlData( int actorKey, object resourceKey, int operationID,
											 DateTime fromDate, DateTime toDate,
											 bool isForAct )
		{
			ControlData cd = judgeInCategory( actorKey, resourceKey, operationID, fromDate, toDate, isForAct );
			return (cd != null && cd.isDefined( isForAct )) ? cd : (deriveThroughCategories( actorKey, resourceKey, operationID, isForAct) ?? NewUndefinedControlData());
		}

		private ControlData judgeInCategory( int actorKey, object resourceKey, int operationID,
											DateTime fromDate, DateTime toDate,
											bool isForAct )
		{
			ControlData controlData = judgeByPriorityPolicy( actorKey, resourceKey, operationID, isForAct, fromDate, toDate );
			if( controlData != null && controlData.isDefined( isForAct ) )
			{
				return controlData;
			}

			// In this stage the date range narrows only which resource groups the walk climbs
			// through.
			controlData = judgeByControlString( actorKey, resourceKey, operationID, isForAct, fromDate, toDate );
			if( controlData != null && controlData.isDefined( isForAct ) )
			{
				return controlData;
			}

			return judgeByStandbyPolicy( actorKey, resourceKey, operationID, isForAct, fromDate, toDate );
		}

		/// <summary>通过优先权策略查找某层次的资源, 进行权限判断</summary>
		private ControlData judgeByPriorityPolicy( int actorKey, object resourceKey, int operationId, bool isForAct )
		{
			ControlData controlData = null;
			// Policies are tried in index order and the first one that defines the mode wins;
			// later policies are not asked.
			for( int i = 0, size = resourceCategory.PriorityPolicySize; i < size; i++ )
			{
				ResourceCategoryPolicy policy = resourceCategory.getPriorityPolicy( i );
				controlData = policy.GetControlData( actorKey, resourceKey, operationId );
				if( controlData != null && controlData.isDefined( isForAct ) )
				{
					return controlData;
				}
			}
			// If no policy defines the mode, this returns the last policy's result (possibly
			// non-null but undefined), or null when the category has no priority policies.
			return controlData;
		}

		/// <summary>通过优先权策略在相应的日期下查找某层次的资源, 进行权限判断</summary>
		private ControlData judgeByPriorityPolicy( int actorKey, object resourceKey, int operationId, bool isForAct, DateTime date )
		{
			ControlData controlData = null;
			for( int i = 0, size = resourceCategory.PriorityPolicySize; i < size; i++ )
			{
				ResourceCategoryPolicy policy = resourceCategory.getPriorityPolicy( i );
				controlData = policy.GetControlData( actorKey, resourceKey, operationId, date );
				if( controlData != null && controlData.isDefined( isForAct ) )
				{
					return controlData;
				}
			}
			return controlData;
		}

		/// <summary>在相应的日期下使用优先权查找控制</summary>
		private ControlData judgeByPriorityPolicy( int actorKey, object resourceKey, int operationId, bool isForAct, DateTime fromDate, DateTime toDate )
		{
			ControlData controlData = null;
			for( int i = 0, size = resourceCategory.PriorityPolicySize; i < size; i++ )
			{
				ResourceCategoryPolicy policy = resourceCategory.getPriorityPolicy( i );
				// Same first-defined-wins scan as the undated overload, with the range passed to
				// each policy.
				controlData = policy.GetControlData( actorKey, resourceKey, operationId, fromDate, toDate );
				if( controlData != null && controlData.isDefined( isForAct ) )
				{
					return controlData;
				}
			}
			return controlData;
		}

		/// <summary>通过标准设定策略查找某层次的资源, 进行权限判断</summary>
		private ControlData judgeByStandbyPolicy( int actorKey, object resourceKey, int operationId, bool isForAct )
		{
			ControlData controlData = null;
			// Same first-defined-wins scan over the standby list, which is reached only after
			// priority policies and control strings have left the mode undefined.
			for( int i = 0, size = resourceCategory.StandbyPolicySize; i < size; i++ )
			{
				ResourceCategoryPolicy policy = resourceCategory.getStandbyPolicy( i );
				controlData = policy.GetControlData( actorKey, resourceKey, operationId );
				if( controlData != null && controlData.isDefined( isForAct ) )
				{
					return controlData;
				}
			}
			// As with the priority scan, this returns the last undefined result or null, and the
			// caller decides from isDefined.
			return controlData;
		}

		/// <summary>logic in the sameas judgeByStandbyPolicy, but in an ealier specified date</summary>
		private ControlData judgeByStandbyPolicy( int actorKey, object resourceKey, int operationId, bool isForAct, DateTime date )
		{
			ControlData controlData = null;
			for( int i = 0, size = resourceCategory.StandbyPolicySize; i < size; i++ )
			{
				ResourceCategoryPolicy policy = resourceCategory.getStandbyPolicy( i );
				controlData = policy.GetControlData( actorKey, resourceKey, operationId, date );
				if( controlData != null && controlData.isDefined( isForAct ) )
				{
					return controlData;
				}
			}
			return controlData;
		}

        /// <summary>和judgeByStandbyPolicy同，但添加时间限制</summary>
		private ControlData judgeByStandbyPolicy( int actorKey, object resourceKey, int operationId, bool isForAct,
												 DateTime fromDate, DateTime toDate )
		{
			ControlData controlData = null;
			for( int i = 0, size = resourceCategory.StandbyPolicySize; i < size; i++ )
			{
				ResourceCategoryPolicy policy = resourceCategory.getStandbyPolicy( i );
				controlData = policy.GetControlData( actorKey, resourceKey, operationId, fromDate, toDate );
				if( controlData != null && controlData.isDefined( isForAct ) )
				{
					return controlData;
				}
			}
			return controlData;
		}

	    private ControlData deriveThroughCategories( int actorKey, object resourceKey, int operationID, bool isForAct )
		{
			// Collects results from every parent resource of every derive definition through
			// combine, rather than stopping at the first defined one.
			var controlData = new ControlDataCalc();
			for( int i = 0, size = resourceCategory.AuthorityDeriveDefinitionSize; i < size; i++ )
			{
				ResourceCategoryDerive derive = resourceCategory.getAuthorityDeriveDefinition( i );

				//以资源作为关键字衍生operationKey
				int childOperationKey = derive.getParentOperation( operationID );
				// A negative value from getParentOperation means this definition does not cover
				// operationID, so the definition is skipped.
				if( childOperationKey < 0 )
				{
					continue;
				}

				//根据资源衍生得到的资源组织的集合
				ICollection<object> parentResCollection = derive.getParentResource( resourceKey );
				// null means the resource has no parents under this definition. An empty
				// collection simply adds nothing in the loop below.
				if( parentResCollection == null )
				{
					continue;
				}

				// A separate judger handles the parent category. Its judgeControlData can derive
				// further up, so the lookup climbs as many category levels as the derive
				// definitions chain.
				AuthorityJudgerImpl instance = NewInstance( derive.ParentCategory );
				//该资源从关联资源组合种继承过来的控制串信息
				foreach( var parentResKey in parentResCollection )
				{
					// Each parent resource's result is passed to combine, including a fresh
					// undefined ControlData when that parent had nothing.
					controlData.combine( instance.judgeControlData( actorKey, parentResKey, childOperationKey, isForAct ) );
				}
			}

			// Returning null instead of an undefined object lets judgeControlData substitute
			// NewUndefinedControlData.
			if( !controlData.isDefined( isForAct ) )
			{
				controlData = null;
			}

			return controlData;
		}

		private ControlData judgeByControlString( int actorKey, object resourceKey, int operationID, bool isForAct )
		{
			// The processor ORs in the character at operationID from each string until a defined
			// bit for the mode appears.
			var processor = new OneOperationControlStringJudger( operationID, isForAct );
			traverseControlStrings( actorKey, resourceKey, processor, false );
			// If no string was long enough to reach operationID, the character stays '\0' and the
			// ControlData is undefined.
			return processor.Result;
		}

		private ControlData judgeByControlString( int actorKey, object resourceKey, int operationID, bool isForAct,
												 DateTime date )
		{
			var processor = new OneOperationControlStringJudger( operationID, isForAct );
			traverseControlStrings( actorKey, resourceKey, processor, false, date );
			return processor.Result;
		}

		private ControlData judgeByControlString( int actorKey, object resourceKey, int operationID, bool isForAct,
												 DateTime fromDate, DateTime toDate )
		{
			var processor = new OneOperationControlStringJudger( operationID, isForAct );
			traverseControlStrings( actorKey, resourceKey, processor, false, fromDate, toDate );
			return processor.Result;
		}

		private void traverseControlStrings( int actorKey, object resourceKey, ControlStringProcessor processor,
											bool ignore1_1 )
		{
			//控制串：当前资源--当前用户
			processControlString_1_1( actorKey, resourceKey, processor, ignore1_1 );
			// Step 1 of four: the direct string for this actor and resource. A processor that is
			// already finished skips all group lookups.
			if( processor.hasFinished() )
			{
				return;
			}

			// The list holds only the actor at first, so step 2 reads strings between the actor
			// itself and the resource's groups.
			var actorsKey = new ArrayList( 10 );
			actorsKey.Add(actorKey);
			//控制串的记录和GroupsKey，每一级对应一条记录
			IList parentGroupList = processControlString_n_n1( actorsKey, resourceKey, processor );
			// On an early finish in step 2, the recorded group levels are cleared before returning
			// because step 4 will not use them.
			if( processor.hasFinished() )
			{
				for( int index = parentGroupList.Count - 1; index >= 0; index-- )
				{
					((IList)parentGroupList[index]).Clear();
				}
				parentGroupList.Clear();
				return;
			}

			// The same list is cleared and refilled by GetUserLinks, so steps 3 and 4 read the
			// actor's groups instead of the actor.
			actorsKey.Clear();
			//当前用户所属的人员组
			GetUserLinks( actorKey, actorsKey );

			//控制串：当前资源，all(当前用户所属人员组)
			processControlString_n_1( actorsKey, resourceKey, processor );
			// Step 3 pairs the actor's groups with the resource itself. Step 4 then pairs them
			// with the group levels recorded in step 2, from the closest level upward.
			if( processor.hasFinished() )
			{
				return;
			}

			//控制串：parentGroup[n],all(当前用户所属人员组)
			processControlString_n_n2( actorsKey, parentGroupList, processor );
		}

		private void traverseControlStrings( int actorKey, object resourceKey, ControlStringProcessor processor,
											bool ignore1_1, DateTime date )
		{
			//控制串：当前资源--当前用户
			processControlString_1_1( actorKey, resourceKey, processor, ignore1_1 );
			if( processor.hasFinished() )
			{
				return;
			}

			// Only step 2 below receives the date; steps 1, 3 and 4 load strings without it.
			var actorsKey = new ArrayList( 10 );
			actorsKey.Add(actorKey);
			//控制串的记录和GroupsKey，每一级对应一条记录
			IList parentGroupList = processControlString_n_n1( actorsKey, resourceKey, processor, date );
			if( processor.hasFinished() )
			{
				for( int index = parentGroupList.Count - 1; index >= 0; index-- )
				{
					((IList)parentGroupList[index]).Clear();
				}
				parentGroupList.Clear();
				return;
			}

			actorsKey.Clear();
			//当前用户所属的人员组
			GetUserLinks( actorKey, actorsKey );

			//控制串：当前资源，all(当前用户所属人员组)
			processControlString_n_1( actorsKey, resourceKey, processor );
			if( processor.hasFinished() )
			{
				return;
			}

			//控制串：parentGroup[n],all(当前用户所属人员组)
			processControlString_n_n2( actorsKey, parentGroupList, processor );
		}

		private void traverseControlStrings( int actorKey, object resourceKey, ControlStringProcessor processor,
											bool ignore1_1, DateTime fromDate, DateTime toDate )
		{
			//控制串：当前资源--当前用户
			processControlString_1_1( actorKey, resourceKey, processor, ignore1_1 );
			if( processor.hasFinished() )
			{
				return;
			}

			// Only step 2 below receives the date range; steps 1, 3 and 4 load strings without it.
			var actorsKey = new ArrayList( 10 );
			actorsKey.Add(actorKey);
			//控制串的记录和GroupsKey，每一级对应一条记录
			IList parentGroupList = processControlString_n_n1( actorsKey, resourceKey, processor, fromDate, toDate );
			if( processor.hasFinished() )
			{
				for( int index = parentGroupList.Count - 1; index >= 0; index-- )
				{
					((IList)parentGroupList[index]).Clear();
				}
				parentGroupList.Clear();
				return;
			}

			actorsKey.Clear();
			//当前用户所属的人员组
			GetUserLinks( actorKey, actorsKey );

			//控制串：当前资源，all(当前用户所属人员组)
			processControlString_n_1( actorsKey, resourceKey, processor );
			if( processor.hasFinished() )
			{
				return;
			}

			//控制串：parentGroup[n],all(当前用户所属人员组)
			processControlString_n_n2( actorsKey, parentGroupList, processor );
		}

		private void processControlString_1_1( int actorKey, object resourceKey, ControlStringProcessor processor,
											 bool igore1_1 )
		{
			// The flag is passed through unchanged; what it changes in the lookup is up to the
			// loader.
			string controlString = conctrolStringLoader.getControlString( actorKey, resourceKey, igore1_1 );
			processor.processControlString( controlString );
		}

		private void processControlString_n_1( IList actorsKey, object resourceKey, ControlStringProcessor processor )
		{
			var resourceKeys = new ArrayList( 1 );
			resourceKeys.Add(resourceKey);
		    var controlStrings = new ArrayList( actorsKey.Count );
			// Strings are processed in the order the loader adds them. Because characters are
			// ORed, that order only affects when the processor reports finished.
			conctrolStringLoader.getControlStrings( actorsKey, resourceKeys, controlStrings );
			for( int i = 0, size = controlStrings.Count; i < size; i++ )
			{
				processor.processControlString( (string)controlStrings[i] );
			}
		}

		private IList processControlString_n_n1( ArrayList actorsKey, object resourceKey, ControlStringProcessor processor )
		{
		    // Holds every group already visited, so a group reached twice, or again through a
		    // cycle, is neither loaded nor climbed a second time.
		    var processedGroups = new HashSet<Object>();
			var parentGroupList = new List<object>( 4 );
			var controlStrings = new List<object>( 10 );
			var processedGroupKeyList = new List<object>( 2 );

			bool done = false;

			// Level 0 is the set of groups directly linked to the resource. If it is empty, the
			// loop never runs and an empty level list is returned.
			resourceCategory.cacheGetLinkGroupsKey( resourceKey, processedGroupKeyList );

			while( processedGroupKeyList.Count > 0 && !done )
			{
				// All actors in actorsKey are paired with all groups of the current level.
				conctrolStringLoader.getControlStrings( actorsKey, processedGroupKeyList, controlStrings );
				for( int i = 0, size = controlStrings.Count; i < size; i++ )
				{
					processor.processControlString( (string)controlStrings[i] );
				}
				// The level list is stored as it is and later replaced by a new list rather than
				// cleared, so each stored level keeps its keys for processControlString_n_n2.
				parentGroupList.Add( processedGroupKeyList );
				// controlStrings is shared across levels, so it is emptied after each level's
				// strings are processed.
				controlStrings.Clear();
				done = processor.hasFinished();
				if( !done )
				{
					processedGroups.UnionWith( processedGroupKeyList );
					var parentGroupKeysList = new List<object>( 2 );
					// Parents of every key in this level are collected into the new list, which
					// becomes the next level.
					resourceCategory.cacheGetGroupsParentKey( processedGroupKeyList, parentGroupKeysList );
					processedGroupKeyList = parentGroupKeysList;

					//去除空的和已经遍历过的GroupsKey
					for( int index = processedGroupKeyList.Count - 1; index >= 0; index-- )
					{
						var parentGroupKey = processedGroupKeyList[index];
						// A null parent marks the top of a chain. Example: resource in G1, G1's
						// parent G2, G2's parent G1. This gives level 0 [G1] and level 1 [G2],
						// then G1 is removed as visited and the loop ends.
						if( parentGroupKey == null || processedGroups.Contains( parentGroupKey ) )
						{
							processedGroupKeyList.RemoveAt( index );
						}
					}
				}
			}
			// The result is a list of levels, each a list of group keys, ordered from the groups
			// holding the resource upward.
			processedGroups.Clear();
			return parentGroupList;
		}

		/// <summary>和上同，但添加日期参数</summary>
		private IList processControlString_n_n1( ArrayList actorsKey, object resourceKey, ControlStringProcessor processor,
												DateTime date )
		{
            var processedGroups = new HashSet<object>();
			var parentGroupList = new List<object>( 4 );
			var controlStrings = new List<object>( 10 );
			var processedGroupKeyList = new List<object>( 2 );

			bool done = false;

			// Only the starting groups depend on the date; parents and strings are looked up
			// without it.
			resourceCategory.cacheGetLinkGroupsKey( resourceKey, processedGroupKeyList, date );

			while( processedGroupKeyList.Count > 0 && !done )
			{
				conctrolStringLoader.getControlStrings( actorsKey, processedGroupKeyList, controlStrings );
				for( int i = 0, size = controlStrings.Count; i < size; i++ )
				{
					processor.processControlString( (string)controlStrings[i] );
				}
				parentGroupList.Add( processedGroupKeyList );
				controlStrings.Clear();
				done = processor.hasFinished();
				if( !done )
				{
                    processedGroups.UnionWith( processedGroupKeyList );
					var parentGroupKeysList = new List<object>( 2 );
					resourceCategory.cacheGetGroupsParentKey( processedGroupKeyList, parentGroupKeysList );
					processedGroupKeyList = parentGroupKeysList;

					//去除空的和已经遍历过的GroupsKey
					for( int index = processedGroupKeyList.Count - 1; index >= 0; index-- )
					{
						var parentGroupKey = processedGroupKeyList[index];
						if( parentGroupKey == null || processedGroups.Contains( parentGroupKey ) )
						{
							processedGroupKeyList.RemoveAt( index );
						}
					}
				}
			}
			processedGroups.Clear();
			return parentGroupList;
		}

	    /// <summary>添加时间限制</summary>
		private IList processControlString_n_n1( ArrayList actorsKey, object resourceKey, ControlStringProcessor processor,
												DateTime fromDate, DateTime toDate )
		{
            var processedGroups = new HashSet<object>();
			var parentGroupList = new List<object>( 4 );
			var controlStrings = new List<object>( 10 );
			var processedGroupKeyList = new List<object>( 2 );

			bool done = false;

			// Only the starting groups depend on the range; parents and strings are looked up
			// without it.
			resourceCategory.cacheGetLinkGroupsKey( resourceKey, processedGroupKeyList, fromDate, toDate );

			while( processedGroupKeyList.Count > 0 && !done )
			{
				conctrolStringLoader.getControlStrings( actorsKey, processedGroupKeyList, controlStrings );
				for( int i = 0, size = controlStrings.Count; i < size; i++ )
				{
					processor.processControlString( (string)controlStrings[i] );
				}
				parentGroupList.Add( processedGroupKeyList );
				controlStrings.Clear();
				done = processor.hasFinished();
				if( !done )
				{
                    processedGroups.UnionWith(processedGroupKeyList);
					var parentGroupKeysList = new List<object>( 2 );
					resourceCategory.cacheGetGroupsParentKey( processedGroupKeyList, parentGroupKeysList );
					processedGroupKeyList = parentGroupKeysList;

					//去除空的和已经遍历过的GroupsKey
					for( int index = processedGroupKeyList.Count - 1; index >= 0; index-- )
					{
						var parentGroupKey = processedGroupKeyList[index];
						if( parentGroupKey == null || processedGroups.Contains( parentGroupKey ) )
						{
							processedGroupKeyList.RemoveAt( index );
						}
					}
				}
			}
			processedGroups.Clear();
			return parentGroupList;
		}

		private void
			processControlString_n_n2( IList actorsKey, IList parentGroupList, ControlStringProcessor processor )
		{
			var controlStrings = new ArrayList( 10 );
			// Levels are taken in the recorded order, closest first. The loop stops at the first
			// level after which the processor is finished.
			for( int index = 0, size = parentGroupList.Count; index < size; index++ )
			{
				IList parentGroups = (IList)parentGroupList[index];
				conctrolStringLoader.getControlStrings( actorsKey, parentGroups, controlStrings );
				for( int i = 0, size2 = controlStrings.Count; i < size2; i++ )
				{
					processor.processControlString( (string)controlStrings[i] );
				}
				if( processor.hasFinished() )
				{
					break;
				}
			}
		}

        private void searchCanActResources( int actorKey, int operationID, HashSet<object> allowSet, HashSet<object> forbidSet )
        {
            // Both sets are cleared first, so they end up holding only what this search finds,
            // whatever they held before.
            allowSet.Clear();
            forbidSet.Clear();

            //policy search
            searchByPriorityPolicy( actorKey, operationID, allowSet, forbidSet );

            //controlString search
            var controlForAllowSet = new HashSet<object>();
            var controlForForbidSet = new HashSet<object>();
            searchByControlString( actorKey, operationID, controlForAllowSet, controlForForbidSet );
            // Each later stage builds its own pair of sets. Its allows are stripped of everything
            // forbidden by earlier stages, and its forbids are merged unchanged. Example: priority
            // forbids X and strings allow X, so X stays out of allowSet. If priority allows X and
            // strings forbid X, X ends up in both sets.
            controlForAllowSet.ExceptWith( forbidSet );
            allowSet.UnionWith( controlForAllowSet );
            forbidSet.UnionWith( controlForForbidSet );

            //standby policy search
            var standbyForAllowSet = new HashSet<object>();
            var standbyForForbidSet = new HashSet<object>();
            searchByStandbyPolicy( actorKey, operationID, standbyForAllowSet, standbyForForbidSet );
            standbyForAllowSet.ExceptWith( forbidSet );
            allowSet.UnionWith( standbyForAllowSet );
            forbidSet.UnionWith( standbyForForbidSet );

            //search in parent categories
            var parentForAllowSet = new HashSet<object>();
            var parentForForbidSet = new HashSet<object>();
            // Parent categories are searched last, so they can add only resources no earlier stage
            // forbids. This call takes no date in any overload.
            searchByParentCategories( actorKey, operationID, parentForAllowSet, parentForForbidSet );
            parentForAllowSet.ExceptWith( forbidSet );
            allowSet.UnionWith( parentForAllowSet );
            forbidSet.UnionWith( parentForForbidSet );
        }

        /// <summary>和上同，添加日期参数</summary>
        private void searchCanActResources( int actorKey, int operationID, HashSet<object> allowSet, HashSet<object> forbidSet, DateTime date )
        {
            allowSet.Clear();
            forbidSet.Clear();

            //policy search
            searchByPriorityPolicy( actorKey, operationID, allowSet, forbidSet, date );

            //controlString search
            var controlForAllowSet = new HashSet<object>();
            var controlForForbidSet = new HashSet<object>();
            searchByControlString( actorKey, operationID, controlForAllowSet, controlForForbidSet, date );
            controlForAllowSet.ExceptWith( forbidSet );
            allowSet.UnionWith( controlForAllowSet );
            forbidSet.UnionWith( controlForForbidSet );

            //standby policy search
            var standbyForAllowSet = new HashSet<object>();
            var standbyForForbidSet = new HashSet<object>();
            searchByStandbyPolicy( actorKey, operationID, standbyForAllowSet, standbyForForbidSet, date );
            standbyForAllowSet.ExceptWith( forbidSet );
            allowSet.UnionWith( standbyForAllowSet );
            forbidSet.UnionWith( standbyForForbidSet );

            //search in parent categories
            var parentForAllowSet = new HashSet<object>();
            var parentForForbidSet = new HashSet<object>();
            // The parent-category search is undated even in this dated overload.
            searchByParentCategories( actorKey, operationID, parentForAllowSet, parentForForbidSet );
            parentForAllowSet.ExceptWith( forbidSet );
            allowSet.UnionWith( parentForAllowSet );
            forbidSet.UnionWith( parentForForbidSet );
        }

        /// <summary>添加时间戳限制</summary>
        private void searchCanActResources( int actorKey, int operationID, HashSet<object> allowSet, HashSet<object> forbidSet, DateTime fromDate,
                                           DateTime toDate)
        {
            allowSet.Clear();
            forbidSet.Clear();

            //policy search
            searchByPriorityPolicy( actorKey, operationID, allowSet, forbidSet, fromDate, toDate );

            //controlString search
            var controlForAllowSet = new HashSet<object>();
            var controlForForbidSet = new HashSet<object>();
            searchByControlString( actorKey, operationID, controlForAllowSet, controlForForbidSet, fromDate, toDate );
            controlForAllowSet.ExceptWith( forbidSet );
            allowSet.UnionWith( controlForAllowSet );
            forbidSet.UnionWith( controlForForbidSet );

            //standby policy search
            var standbyForAllowSet = new HashSet<object>();
            var standbyForForbidSet = new HashSet<object>();
            searchByStandbyPolicy( actorKey, operationID, standbyForAllowSet, standbyForForbidSet, fromDate, toDate );
            standbyForAllowSet.ExceptWith( forbidSet );
            allowSet.UnionWith( standbyForAllowSet );
            forbidSet.UnionWith( standbyForForbidSet );

            //search in parent categories
            var parentForAllowSet = new HashSet<object>();
            var parentForForbidSet = new HashSet<object>();
            // The parent-category search ignores fromDate and toDate.
            searchByParentCategories( actorKey, operationID, parentForAllowSet, parentForForbidSet );
            parentForAllowSet.ExceptWith( forbidSet );
            allowSet.UnionWith( parentForAllowSet );
            forbidSet.UnionWith( parentForForbidSet );
        }

        private void searchByPriorityPolicy( int actorKey, int operationID, HashSet<object> allowSet, HashSet<object> forbidSet )
        {
            // Each priority policy writes straight into the shared sets; how one policy's entries
            // interact with another's is up to GetCanActResources.
            for( int i = 0, size = resourceCategory.PriorityPolicySize; i < size; i++ )
            {
                ResourceCategoryPolicy policy = resourceCategory.getPriorityPolicy( i );
                policy.GetCanActResources( actorKey, operationID, allowSet, forbidSet );
            }
        }

        /// <summary>相应日期下的使用权限策略方式</summary>
        private void searchByPriorityPolicy( int actorKey, int operationID, HashSet<object> allowSet, HashSet<object> forbidSet, DateTime date )
        {
            for( int i = 0, size = resourceCategory.PriorityPolicySize; i < size; i++ )
            {
                ResourceCategoryPolicy policy = resourceCategory.getPriorityPolicy( i );
                policy.GetCanActResources( actorKey, operationID, allowSet, forbidSet, date );
            }
        }

        /// <summary>相应日期的使用权限策略方式</summary>
        private void searchByPriorityPolicy( int actorKey, int operationID, HashSet<object> allowSet, HashSet<object> forbidSet, DateTime fromDate,
                                            DateTime toDate )
        {
            for( int i = 0, size = resourceCategory.PriorityPolicySize; i < size; i++ )
            {
                ResourceCategoryPolicy policy = resourceCategory.getPriorityPolicy( i );
                policy.GetCanActResources( actorKey, operationID, allowSet, forbidSet, fromDate, toDate );
            }
        }

        private void searchByStandbyPolicy( int actorKey, int operationID, HashSet<object> allowSet, HashSet<object> forbidSet )
        {
            // Standby policies fill the stage's own sets, which searchCanActResources filters
            // against earlier forbids.
            for( int i = 0, size = resourceCategory.StandbyPolicySize; i < size; i++ )
            {
                ResourceCategoryPolicy policy = resourceCategory.getStandbyPolicy( i );
                policy.GetCanActResources( actorKey, operationID, allowSet, forbidSet );
            }
        }

        private void searchByStandbyPolicy( int actorKey, int operationID, HashSet<object> allowSet, HashSet<object> forbidSet, DateTime date )
        {
            for( int i = 0, size = resourceCategory.StandbyPolicySize; i < size; i++ )
            {
                ResourceCategoryPolicy policy = resourceCategory.getStandbyPolicy( i );
                policy.GetCanActResources( actorKey, operationID, allowSet, forbidSet, date );
            }
        }

        private void searchByStandbyPolicy( int actorKey, int operationID, HashSet<object> allowSet, HashSet<object> forbidSet, DateTime fromDate,
                                           DateTime toDate)
        {
            for( int i = 0, size = resourceCategory.StandbyPolicySize; i < size; i++ )
            {
                ResourceCategoryPolicy policy = resourceCategory.getStandbyPolicy( i );
                policy.GetCanActResources( actorKey, operationID, allowSet, forbidSet, fromDate, toDate );
            }
        }

        private void searchByControlString( int actorKey, int operationID, HashSet<object> allowSet, HashSet<object> forbidSet )
        {
            // First pass: items attached to the actor itself.
            var actorsKey = new ArrayList(4);
            actorsKey.Add(actorKey);
            var allowResItems = new List<object>(16);
            var forbidResItems = new List<object>(8);

            // The loader reports keys allowed or forbidden for operationID. These may be plain
            // resources or resource groups, which sortResItemsByLevel separates.
            conctrolStringLoader.getAllowActResources( actorsKey, operationID, allowResItems );
            conctrolStringLoader.getForbidActResources( actorsKey, operationID, forbidResItems );
            List<Object>[][] resItems = sortResItemsByLevel( allowResItems, forbidResItems );
            // The actor's own items are applied before its groups' items. An actor-level forbid
            // therefore blocks a group allow, and an actor-level allow stays even if a group later
            // forbids the same resource.
            searchLeveledResItems( resItems, allowSet, forbidSet );

            actorsKey.Clear();
            // Second pass: the actor's groups, with the same item lists reused.
            GetUserLinks( actorKey, actorsKey );

            conctrolStringLoader.getAllowActResources( actorsKey, operationID, allowResItems );
            conctrolStringLoader.getForbidActResources( actorsKey, operationID, forbidResItems );
            resItems = sortResItemsByLevel( allowResItems, forbidResItems );
            searchLeveledResItems( resItems, allowSet, forbidSet );
        }

        private void searchByControlString( int actorKey, int operationID, HashSet<object> allowSet, HashSet<object> forbidSet, DateTime date )
        {
            var actorsKey = new ArrayList(4);
            actorsKey.Add(actorKey);
            var allowResItems = new List<object>(16);
            var forbidResItems = new List<object>(8);

            conctrolStringLoader.getAllowActResources( actorsKey, operationID, allowResItems );
            conctrolStringLoader.getForbidActResources( actorsKey, operationID, forbidResItems );
            List<Object>[][] resItems = sortResItemsByLevel( allowResItems, forbidResItems );
            searchLeveledResItems( resItems, allowSet, forbidSet, date );

            actorsKey.Clear();
            GetUserLinks( actorKey, actorsKey );

            conctrolStringLoader.getAllowActResources( actorsKey, operationID, allowResItems );
            conctrolStringLoader.getForbidActResources( actorsKey, operationID, forbidResItems );
            resItems = sortResItemsByLevel( allowResItems, forbidResItems );
            searchLeveledResItems( resItems, allowSet, forbidSet, date );
        }

        private void searchByControlString( int actorKey, int operationID, HashSet<object> allowSet, HashSet<object> forbidSet, DateTime fromDate,
                                           DateTime toDate)
        {
            var actorsKey = new ArrayList(4);
            actorsKey.Add(actorKey);
            var allowResItems = new List<object>(16);
            var forbidResItems = new List<object>(8);

            conctrolStringLoader.getAllowActResources( actorsKey, operationID, allowResItems );
            conctrolStringLoader.getForbidActResources( actorsKey, operationID, forbidResItems );
            List<Object>[][] resItems = sortResItemsByLevel( allowResItems, forbidResItems );
            searchLeveledResItems( resItems, allowSet, forbidSet, fromDate, toDate );

            actorsKey.Clear();
            GetUserLinks( actorKey, actorsKey );

            conctrolStringLoader.getAllowActResources( actorsKey, operationID, allowResItems );
            conctrolStringLoader.getForbidActResources( actorsKey, operationID, forbidResItems );
            resItems = sortResItemsByLevel( allowResItems, forbidResItems );
            searchLeveledResItems( resItems, allowSet, forbidSet, fromDate, toDate );
        }

        /// <summary>
        /// Process：
        /// 1) find out all the groups in allowResItems and forbidResItems
        /// 2) search all the groups's parent and use a map to record the relationship. For example，allowResItems contains 5 elements:
        /// Group1, Group2, Res1, Res2, Res3; psarent of Group1 is Group2，Group2 and Res3 are empty，parent of Res1 is Res2，Res 2 has no parent。
        /// The relationship in the map d is like this：
        /// Group1 -- Group2；
        /// Res1 -- Res2；
        /// Group2 -- null；
        /// Res2 -- null；
        /// Res3 -- null；
        /// 3) use the relationship to create a tree:
        ///                   null
        ///                 /      \
        ///            Group2       Res2
        ///                |         /
        ///             Group1     Res1
        ///
        /// Level：
        /// Level0：Res2, Res3
        /// Level1：Group2, Res1
        /// Level2：Group1
        /// 5) the algorithm:
        ///  Start from the biggest level and goes down to level0。 For each level, put the resource
        ///  contained in allowResItems to allowSet; the resource contained in forbidResItems to forbidSet；
        ///  </summary>
        private List<Object>[][] sortResItemsByLevel( List<Object> allowResItems, List<Object> forbidResItems )
        {
            //beatify list
            var groupsKeyForAllowList = new List<Object>();
            // Keys that cacheGetIsGroupKey reports as not group keys are moved into these two
            // lists. They skip the level sorting and go into result[0], the slot applied first.
            var groupsKeyForForbidList = new List<Object>();

            for( int index = allowResItems.Count - 1; index >= 0; index-- )
            {
                object key = allowResItems[index];
                if( !resourceCategory.cacheGetIsGroupKey( key ) )
                {
                    groupsKeyForAllowList.Add( key );
                    allowResItems.RemoveAt( index );
                }
            }

            for( int index = forbidResItems.Count - 1; index >= 0; index-- )
            {
                object key = forbidResItems[index];
                if( !resourceCategory.cacheGetIsGroupKey( key ) )
                {
                    groupsKeyForForbidList.Add( key );
                    forbidResItems.RemoveAt( index );
                }
            }

            //find all the parent
            var resItems = new List<Object>();
            // Only group keys remain in the two input lists at this point. resItems is the set of
            // keys whose parent is still unknown.
            resItems.AddRange( allowResItems );
            resItems.AddRange( forbidResItems );
            var relations = new Hashtable( resItems.Count );
            List<Object> parentKeys = new List<Object>();
            while( resItems.Count > 0 )
            {
                parentKeys.Clear();
                // parentKeys is read by index, so there must be one entry per key of resItems in
                // the same order; a null entry marks a top-level group.
                resourceCategory.cacheGetGroupsParentKey( resItems, parentKeys );
                for( int i = 0, size = parentKeys.Count; i < size; i++ )
                {
                    var parentKey = parentKeys[i];
                    relations[resItems[i]] = parentKey;
                }
                resItems.Clear();

                //特殊情况：人员--人员组，有子节点但没有父节点，父节点关系需要构造，但不构造到树中
                IEnumerator iterator = relations.Values.GetEnumerator();
                // Any parent that is not yet a key in relations becomes the next round's input, so
                // the climb goes on until every chain ends in null or in a known key.
                while( iterator.MoveNext() )
                {
                    var parentKey = iterator.Current;
                    if( parentKey != null )
                    {
                        if( !relations.ContainsKey( parentKey ) )
                        {
                            resItems.Add( parentKey );
                        }
                    }
                }
            }

            HashSet<Object> lastRes = null;
            var levelList = new List<HashSet<Object>>();
            // Builds levels from the top down: level 0 holds keys with a null parent, and level
            // n+1 holds keys whose parent is in level n. Placed keys are removed from relations.
            while( relations.Count > 0 )
            {
                //find all children
                var children = new HashSet<Object>();
                IDictionaryEnumerator iterator = relations.GetEnumerator();
                while( iterator.MoveNext() )
                {
                    object key = iterator.Key;
                    object parentKey = iterator.Value;
                    if( (parentKey == null && lastRes == null) ||
                       (lastRes != null && lastRes.Contains( parentKey )) )
                    {
                        children.Add( key );
                    }
                }
                // Keys whose chain never reaches a null parent, such as members of a cycle, are
                // never placed. The loop stops when a pass finds no children.
                if( children.Count == 0 )
                {
                    break;
                }
                //copy to levelList
                foreach( var key in children )
                {
                    relations.Remove( key );
                }
                levelList.Add( children );

                lastRes = children;
            }

            //search matched resource in this level and the next level
            var result = new List<Object>[levelList.Count + 2][];
            // Layout: result[0] is the non-group keys, result[1..n] are the levels from deepest to
            // top, and result[n+1] is the leftovers. Each slot holds allow at [0] and forbid at
            // [1], or null when empty.
            int resultSize = levelList.Count;
            for( int index = 0; index < result.Length; index++ )
            {
                result[index] = new List<Object>[2];
            }
            result[0][0] = groupsKeyForAllowList;
            result[0][1] = groupsKeyForForbidList;
            int level = resultSize - 1; //Level
            // Example: allow {G1}, forbid {G2}, G1's parent G2, G2's parent null. Then level 0 is
            // {G2} and level 1 is {G1}, so result[1] is allow [G1] and result[2] is forbid [G2].
            for( int resIndex = 1; level >= 0; level--, resIndex++ )
            {
                var cacheResKeys = levelList[level];
                List<Object> intersects = null;
                for( int index = 0, size = allowResItems.Count; index < size; index++ )
                {
                    object allow = allowResItems[index];
                    if( allow != null && cacheResKeys.Contains( allow ) )
                    {
                        if( intersects == null )
                        {
                            intersects = new List<Object>();
                        }
                        intersects.Add( allow );
                        // Nulling the matched entry keeps each key in only one slot and marks what
                        // is left for the final slot.
                        allowResItems[index] = null; //set to null for next intersection
                    }
                }
                if( intersects != null && intersects.Count > 0 )
                {
                    result[resIndex][0] = intersects;
                    intersects = null;
                }
                for( int index = 0, size = forbidResItems.Count; index < size; index++ )
                {
                    object forbid = forbidResItems[index];
                    if( forbid != null && cacheResKeys.Contains( forbid ) )
                    {
                        if( intersects == null )
                        {
                            intersects = new List<Object>();
                        }
                        intersects.Add( forbid );
                        forbidResItems[index] = null; //set to null for next intersection
                    }
                }
                if( intersects != null && intersects.Count > 0 )
                {
                    result[resIndex][1] = intersects;
                    intersects = null;
                }
            }

            //remove all the null elements
            for( int index = allowResItems.Count - 1; index >= 0; index-- )
            {
                if( allowResItems[index] == null )
                {
                    // Whatever remains after the nulls are removed was in no level.
                    allowResItems.RemoveAt( index );
                }
            }
            for( int index = forbidResItems.Count - 1; index >= 0; index-- )
            {
                if( forbidResItems[index] == null )
                {
                    forbidResItems.RemoveAt( index );
                }
            }

            //add data to last level
            result[levelList.Count + 1][0] = allowResItems;
            // The last slot takes the group keys found in no level, for example those in a parent
            // cycle. They are applied after every level.
            result[levelList.Count + 1][1] = forbidResItems;

            return result;
        }

        private void searchLeveledResItems( List<object>[][] resItems, HashSet<object> allowSet, HashSet<object> forbidSet )
        {
            // Slots are applied in array order, with forbid before allow inside each slot. An
            // allow is kept only if neither an earlier slot nor this one forbids the resource, so
            // deeper groups win over their ancestors.
            var includingList = new List<Object>( 64 );
            for( int index = 0; index < resItems.Length; index++ )
            {
                List<Object> allow = resItems[index][0];
                List<Object> forbid = resItems[index][1];
                if( forbid != null )
                {
                    includingList.Clear();
                    // Group keys are expanded into the resource keys that
                    // cacheGetIncludingResourceKeys reports for them.
                    resourceCategory.cacheGetIncludingResourceKeys( forbid, includingList );
                    forbidSet.UnionWith( includingList );
                }
                if( allow != null )
                {
                    includingList.Clear();
                    resourceCategory.cacheGetIncludingResourceKeys( allow, includingList );
                    foreach( var item in includingList )
                    {
                        if( !forbidSet.Contains( item ) )
                        {
                            // Resources forbidden by a later slot are not taken out of allowSet
                            // here.
                            allowSet.Add( item );
                        }
                    }
                }
            }
        }

        /// <summary>以下同，添加日期参数</summary>
        private void searchLeveledResItems( List<object>[][] resItems, HashSet<object> allowSet, HashSet<object> forbidSet, DateTime date )
        {
            var includingList = new List<Object>(64);
            for( int index = 0; index < resItems.Length; index++ )
            {
                List<Object> allow = resItems[index][0];
                List<Object> forbid = resItems[index][1];
                if( forbid != null )
                {
                    includingList.Clear();
                    // Only the expansion of groups into resources depends on the date.
                    resourceCategory.cacheGetIncludingResourceKeys( forbid, includingList, date );
                    forbidSet.UnionWith( includingList );
                }
                if( allow != null )
                {
                    includingList.Clear();
                    resourceCategory.cacheGetIncludingResourceKeys( allow, includingList, date );
                    foreach( var item in includingList )
                    {
                        if( !forbidSet.Contains( item ) )
                        {
                            allowSet.Add( item );
                        }
                    }
                }
            }
        }

        /// <summary>以下同，添加fromDate toDate参数</summary>
        private void searchLeveledResItems( List<object>[][] resItems, HashSet<object> allowSet, HashSet<object> forbidSet, DateTime fromDate,
                                           DateTime toDate)
        {
            var includingList = new List<object>(64);
            for( int index = 0; index < resItems.Length; index++ )
            {
                var allow = resItems[index][0];
                var forbid = resItems[index][1];
                if( forbid != null )
                {
                    includingList.Clear();
                    // Only the expansion of groups into resources depends on the range.
                    resourceCategory.cacheGetIncludingResourceKeys( forbid, includingList, fromDate, toDate );
                    forbidSet.UnionWith( includingList );
                }
                if( allow != null )
                {
                    includingList.Clear();
                    resourceCategory.cacheGetIncludingResourceKeys( allow, includingList, fromDate, toDate );
                    foreach( var item in includingList )
                    {
                        if( !forbidSet.Contains( item ) )
                        {
                            allowSet.Add( item );
                        }
                    }
                }
            }
        }

        private void searchByParentCategories( int actorKey, int operationID, HashSet<object> allowSet, HashSet<object> forbidSet )
        {
            int size = resourceCategory.AuthorityDeriveDefinitionSize;
            // One row per derive definition. A row stays {null, null} when its definition does not
            // map operationID.
            ICollection<Object>[][] searchResult = new ICollection<Object>[size][];
            for( int index = 0; index < size; index++ )
            {
                searchResult[index] = new ICollection<Object>[2];
            }

            //search all parent categories, find all allowResKeys, all forbidResKeys
            for( int index = 0; index < size; index++ )
            {
                ResourceCategoryDerive derive = resourceCategory.getAuthorityDeriveDefinition( index );
                // A negative mapped operation means the definition does not apply, as in
                // deriveThroughCategories.
                int parentOperationKey = derive.getParentOperation( operationID );
                if( parentOperationKey >= 0 )
                {
                    AuthorityJudgerImpl instance = NewInstance( derive.ParentCategory );

                    var parentAllowSet = new HashSet<Object>();
                    var parentForbidSet = new HashSet<Object>();
                    // The parent judger runs the full undated search for the mapped operation,
                    // including its own parent categories.
                    instance.searchCanActResources( actorKey, parentOperationKey, parentAllowSet, parentForbidSet );

                    //get children
                    searchResult[index][0] = derive.getChildResources( parentAllowSet );
                    // getChildResources maps the parent's allowed and forbidden keys to resources
                    // of this category.
                    searchResult[index][1] = derive.getChildResources( parentForbidSet );
                }
            }

            //remove same items
            //forbidSet
            for( int index = 0; index < size; index++ )
            {
                var forbidResItems = searchResult[index][1];
                if( forbidResItems != null )
                {
                    // Forbids from every definition go into forbidSet.
                    forbidSet.UnionWith( forbidResItems );
                    if( !(forbidResItems is HashSet<Object>) )
                    {
                        // Non-HashSet forbid collections are copied into a HashSet, which drops
                        // duplicates.
                        searchResult[index][1] = new HashSet<Object>( forbidResItems );
                    }
                }
            }
            //allowSet
            for( int index = 0; index < size; index++ )
            {
                var allowResItems = searchResult[index][0];
                if( allowResItems != null )
                {
                    // An allow from one definition is removed when any other definition forbids
                    // it. A resource that is both allowed and forbidden by the same definition
                    // stays allowed.
                    for( int sizeIndex = 0; sizeIndex < size; sizeIndex++ )
                    {
                        if( sizeIndex != index )
                        {
                            var forbidResItems = searchResult[sizeIndex][1];
                            if( forbidResItems != null )
                            {
                                foreach( var element in forbidResItems )
                                {
                                    allowResItems.Remove( element );
                                }
                            }
                        }
                    }
                }
            }
            //union all the allowSet
            for( int index = 0; index < size; index++ )
            {
                ICollection<Object> allowResItems = searchResult[index][0];
                if( allowResItems != null )
                {
                    // These allows are not checked against forbids already in forbidSet;
                    // searchCanActResources does that before merging.
                    allowSet.UnionWith( allowResItems );
                }
            }
        }

        protected virtual void GetUserLinks( int actorKey, IList actorsKey )
        {
            // Fills the list passed in with the actor's groups. Overriding this changes which
            // actors steps 3 and 4 and the second string pass use.
            userLinkCache.getUserLinks( actorKey, actorsKey );
        }

        protected virtual AuthorityJudgerImpl NewInstance( ResourceCategory parentCategory )
        {
            // Overriding lets a subclass choose the judger type used for parent categories. The
            // same userLinkCache is handed on.
            return new AuthorityJudgerImpl( userLinkCache, parentCategory );
        }

        /// <summary>
        /// 判断可以执行所有操作权力，字符串中的每一位表示该操作的权力，该类用于在人员组继承关系
        /// 中得到某资源或某用户的所有操作的权力
        /// </summary>
        public class AllOperationControlStringJudger : ControlStringProcessor
        {
            /// <summary>
            /// One character per operation from 0 to maxOperationID, built by OR-ing the same
            /// position of every string processed.
            /// </summary>
            private char[] data;
            /// <summary>
            /// The mask from ControlDataPacking for the chosen mode. A position counts as defined
            /// once its character has any of these bits.
            /// </summary>
            private int isDefinedBits;
            /// <summary>
            /// Refreshed only inside hasFinished. Positions it marks ignore all later strings,
            /// while unmarked ones keep OR-ing.
            /// </summary>
            private bool[] isFinished;
            private int maxOperationID;

            public AllOperationControlStringJudger(int maxOperationID, bool isForAct)
            {
                this.data = new char[maxOperationID + 1];
                this.isFinished = new bool[maxOperationID + 1];
                this.maxOperationID = maxOperationID;
                this.isDefinedBits = ControlDataPacking.getIsDefinedBits(isForAct);
            }

            /// <summary>得到处理的最后结果值</summary>
            public string Result
            {
                // Untouched positions appear as '\0', and the length is always maxOperationID + 1.
                get { return new string(data); }
            }

            /// <summary>判断当前是否可以提前结束处理,原则上如果set+clear==max,则可以提前结束处理</summary>
            public bool hasFinished()
            {
                bool result = true;
                for ( int i = 0; i <= maxOperationID; i++ )
                {
                    // Example: with maxOperationID 2, all three positions must carry a defined bit
                    // before true is returned. One undefined position keeps the walk going.
                    isFinished[i] = ((data[i] & isDefinedBits) != 0);
                    if ( !isFinished[i] )
                        result = false;
                }
                return result;
            }

            public void processControlString(string controlString)
            {
                if (controlString == null)
                    return;

                int len = controlString.Length;
                // Example: with maxOperationID 3, a string of length 5 is cut to 4, and a string
                // of length 3 keeps 3. Shorter strings leave the higher positions untouched.
                if (len > maxOperationID) //防止控制串长度大于最大操作数
                    len = maxOperationID + 1;

                for (int i = 0; i < len; i++)
                {
                    if (!isFinished[i])
                    {
                        // OR-ing means a later string can add bits but never remove bits already
                        // set at this position.
                        data[i] |= controlString[i];
                    }
                }
            }
        }

        /// <summary>对控制串的处理 </summary>
        public class OneOperationControlStringJudger : ControlStringProcessor
        {
            /// <summary>
            /// The merged character for operationID; it starts as '\0', which has no bits set.
            /// </summary>
            private char data;
            private int isDefinedBits;
            private int operationID;

            public OneOperationControlStringJudger( int operationId, bool isForAct )
            {
                this.data = '\0';
                this.operationID = operationId;
                this.isDefinedBits = ControlDataPacking.getIsDefinedBits( isForAct );
            }

            public ControlData Result
            {
                get
                {
                    return new ControlData( data );
                }
            }

            /// <summary>判断当前时候可以提前结束处理</summary>
            public bool hasFinished()
            {
                // True as soon as any defined bit for the mode is present. Strings processed after
                // that are never read, since every caller checks this between steps.
                return (data & isDefinedBits) != 0;
            }

            public void processControlString( string controlString )
            {
                // Example: operationID 2 and string "ASR" ORs in 'R'. A string of length 2 or less
                // is ignored.
                if( controlString != null && controlString.Length > operationID )
                {
                    data |= controlString[operationID];
                }
            }
        }

        /// <summary>对权限控制信息进行处理的接口,例如判断,copy,修改等操作</summary>
        public interface ControlStringProcessor
        {
            /// <summary>
            /// Callers check this after each batch of strings and stop the walk when it returns
            /// true.
            /// </summary>
            bool hasFinished();
            void processControlString( string controlString );
        }
    }
}
