/*
 * Declares a grid type built on Model<T> with empty virtual Command and Loaded hooks. It also
 * declares a non-generic Grid bound to IGridProvider that carries the command names "save" and
 * "save_style". Finally, RegionDataLoadInfo is a serializable set of paging values for loading a
 * region's data.
 */
using CaltaFen.ROL.UI.Model;
using System;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.UI;
using CaltaFen.ROL.UI.Controls.Actions;
using System.Data.SqlClient;

namespace CaltaFen.ROL.UI.Controls.Grid
{
	public class Grid<T> : Model<T>, IGrid, ICommand
		where T : IGridProvider
	{
		/// <summary>
		/// Empty virtual hooks; derived grids override them to add behaviour.
		/// </summary>
		public virtual void Command()
		{

		}

		public virtual void Loaded()
		{
		}
	}

	public class Grid : Grid<IGridProvider>
	{
		public const string CommandSave = "save";
		public const string CommandSaveStyle = "save_style";

		public Grid()
		{
		}
	}

	/// <summary>
	/// 录入表分页数据结构
	/// </summary>
	[Serializable]
	public class RegionDataLoadInfo
	{
		/// <summary>
		/// Only NewPageSize is set here; every other property stays 0 or false until assigned.
		/// </summary>
		public RegionDataLoadInfo(int pageSize)
		{
			NewPageSize = pageSize;
		}

		/// <summary>
		/// 表Id
		/// </summary>
		public int FormId
		{
			get;
			set;
		}
		/// <summary>
		/// 表中剩余没有加载的记录数
		/// </summary>
		public int RecRemain
		{
			get;
			set;
		}
		/// <summary>
		/// 数据集下标
		/// </summary>
		public int RegionId
		{
			get;
			set;
		}
		/// <summary>
		/// 当前页码
		/// </summary>
		public int CurPageIdx
		{
			get;
			set;
		}
		/// <summary>
		/// 开始加载的数据集数据下标
		/// </summary>
		public int PageStart
		{
			get;
			set;
		}
		/// <summary>
		/// 加载数据集数目
		/// </summary>
		public int PageCount
		{
			get;
			set;
		}
		/// <summary>
		/// 本次是否已加载标志
		/// </summary>
		public bool PagesLoaded
		{
			get;
			set;
		}

		/// <summary>
		/// 加载下一页记录数
		/// </summary>
		public int NewPageSize
		{
			get;
			// With an internal setter, code outside this assembly can set the page size only
			// through the constructor.
			internal set;
		}
	}
}
