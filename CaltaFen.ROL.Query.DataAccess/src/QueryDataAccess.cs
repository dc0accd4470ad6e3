				/*
				 * Static helpers that look up an entity view by id, list a table's fields, or run
				 * an entity query for a view, each through a manager from
				 * DataDefinitionsManagerFactory.NewInstance and one of its controllers.
				 * GetEntityTable builds its query from the caller's context, optionally adds
				 * columns, sets its options, then executes it with that same context.
				 * QueryDataAccess has only an empty constructor.
				 */
				using System.Collections.Generic;
				using CaltaFen.Framework;
				using CaltaFen.Nep;
				using CaltaFen.Nep.Extensions;
				using CaltaFen.ROL.DataAccess;
				using CaltaFen.ROL.Definitions;
				using CaltaFen.ROL.Query;

				namespace CaltaFen.ROL.Query.DataAccess
				{
					/// <summary>
					/// 查询访问工厂类
					/// </summary>
					internal class QueryDataAccessFactory
					{
						/// <summary>
						/// 获取实体视图定义
						/// </summary>
						/// <param name="viewId"></param>
						public static EntityViewDefine GetEntityViewDefine(int viewId)
						{
							IDataDefinitionsManager manager = DataDefinitionsManagerFactory.NewInstance();
							IEntityViewRuntimeController controller = manager.GetEntityViewRuntimeController();
							return controller.QueryEntityView(viewId);
						}

						/// <summary>
						/// 获取实体表
						/// </summary>
						/// <param name="context"></param>
						/// <param name="entityViewDefine"></param>
						/// <param name="allColumns"></param>
						public static IEntityTable GetEntityTable(IContext context, EntityViewDefine entityViewDefine, bool allColumns)
						{
							IDataDefinitionsManager manager = DataDefinitionsManagerFactory.NewInstance();
							IEntityQuery entityQuery = DefaultDataAccessProvider.NewEntityQuery(context);
							// When allColumns is true, every field of the view's table, found by
							// entityViewDefine.TableID, is added as a column before the query
							// runs; when false, no column is added here.
							if (allColumns)
							{
								IDataDefinitionsRuntimeController controller = manager.GetRuntimeController();
								ICollection<FieldDefine> allFields = controller.GetAllFieldsInTable(entityViewDefine.TableID);
								foreach (FieldDefine field in allFields)
								{
									entityQuery.AddColumn(field);
								}
							}

							// The master keys get a newly created NameValueSet with nothing added,
							// and the view is set last, just before ExecuteQuery.
							entityQuery.MasterKeys = new com.miletra.expression.common.NameValueSet();
							entityQuery.LoadMode = EntityLoadMode.Normal;
							entityQuery.FilterRowByAuthority = true;
							entityQuery.EntityView = entityViewDefine;
							return entityQuery.ExecuteQuery(context);
						}

						/// <summary>
						/// 获取表的所有列
						/// </summary>
						/// <param name="tableId"></param>
						public static ICollection<FieldDefine> GetAllFieldsInTable(int tableId)
						{
							// Same field lookup as the allColumns branch of GetEntityTable, but by
							// table id directly.
							IDataDefinitionsManager manager = DataDefinitionsManagerFactory.NewInstance();
							IDataDefinitionsRuntimeController controller = manager.GetRuntimeController();
							return controller.GetAllFieldsInTable(tableId);
						}

					}

					/// <summary>
					/// 查询数据访问
					/// </summary>
					public class QueryDataAccess:IQueryDataAccess
					{
						/// <summary>
						/// Has no fields, so an instance carries no state.
						/// </summary>
						public QueryDataAccess()
						{
						}
					}
				}
