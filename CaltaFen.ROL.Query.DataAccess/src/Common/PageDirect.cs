				/*
				 * Selects the paging direction, rows at 0 or columns at 1.
				 */
				namespace CaltaFen.ROL.Query.DataAccess.Common
				{
					public enum PageDirect
					{
						RowDirect  = 0 ,     //行翻页
						ColDirect  = 1     //列翻页	
					}
				}
