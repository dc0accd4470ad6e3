				using CaltaFen.ROL.Query;
				using System.Collections.Generic;
				using CaltaFen.ROL.DataAccess;
				using CaltaFen.Nep;
				using CaltaFen.ROL.Definitions;

				namespace CaltaFen.ROL.Query.DataAccess
				{
					/// <summary>
					/// Query info can be looked up by view id or by view definition; gettype 1
					/// gives basic info such as table names, 2 gives fuller table info.
					/// </summary>
					public interface IQueryEnityDataAccess
					{
						/// <summary>
						/// 根据ViewID获取查询的基础信息
						/// </summary>
						/// <param name="gettype">1代表用来获取表名等基本查询信息,2代表获取基本表信息丰富的表信息</param>
						IList<QueryBaseInfo> GetQueryBasaInfoFromViewId(int Viewid, IContext context,int gettype);

						/// <summary>
						/// 通过ViewDefind获取查询基本属性
						/// </summary>
						/// <param name="View"></param>
						/// <param name="context"></param>
						IList<QueryBaseInfo> GetQueryBasaInfoFromView(EntityViewDefine View, IContext context,int gettype);
                        
						/// <summary>
						/// 通过ViewId获取实体表
						/// </summary>
						/// <param name="viewid"></param>
						/// <param name="context"></param>
						IEntityTable GetEntityTableByViewId(int viewid, IContext context);
					}
				}
