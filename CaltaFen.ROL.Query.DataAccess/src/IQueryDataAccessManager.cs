				/*
				 * Hands out the two query data-access interfaces, one for entities and one for X
				 * data, and offers ResetAll; how they are built is left to implementations.
				 */
				using CaltaFen.ROL.Query;
				using CaltaFen.ROL.DataAccess;
				using CaltaFen.Nep;
				using CaltaFen.ROL.Definitions;

				namespace CaltaFen.ROL.Query.DataAccess
				{
					public interface IQueryDataAccessManager
					{
						/// <summary>
						/// 实体数据访问接口.
						/// </summary>
						IQueryEnityDataAccess getRuntimeEntityDataController();
						
                        /// <summary>
						/// X数据访问接口.
						/// </summary>
						IQueryDataAccess getRuntimeDataController();
                   
						void ResetAll();
					}
				}
