				using com.miletra.grid;

				namespace CaltaFen.ROL.Query.DataAccess.Common
				{
					/// <summary>
					/// 代表上下联动委托
					/// </summary>
					public delegate void DelegateSetCell(CellDefine cellDefine, GridCell cell);
				}
