				namespace CaltaFen.ROL.Query.DataAccess.Common
				{
					
					//查询行状态
					public enum QueryCellStatus
					{
						/// <summary>
						/// Marks whether a cell is being edited or added.
						/// </summary>
						StUpdate = 0 ,//修改过程中
						StAdd = 1,     // add 过程中
						StUnkonwn = 2
					}
				}
