/*
 * Dictionary-backed view of paging information: page count, page size, record count and current
 * page. Every value is stored and read as a string. Getters return null for a missing or
 * non-string entry, and setters write into the shared dictionary in place. Implicit conversions
 * wrap or unwrap that same dictionary without copying it, with null mapping to null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Controls.Grid
{
	/// <summary>
	/// 页码类，用来处理数据录入集报表 后台加载的页码
	/// </summary>
	[Serializable]
	public class PageCountTag
	{
		/// <summary>
		/// 总页码
		/// </summary>
		public const string PageCountName = "PageCount";
		/// <summary>
		/// 每页显示记录数
		/// </summary>
		public const string PageSizeName = "PageSize";
		/// <summary>
		/// 表记录总数
		/// </summary>
		public const string RecCountName = "RecCount";
		/// <summary>
		/// 当前页数
		/// </summary>
		public const string PageIndexName = "PageIndex";

		/// <summary>
		/// Shared by reference with any dictionary passed in; all properties read and write it
		/// directly.
		/// </summary>
		private readonly Dictionary<string, object> _jsonData;


		public PageCountTag()
		{
			this._jsonData = new Dictionary<string, object>();
		}

		/// <summary>
		/// 从json对象构造类
		/// </summary>
		/// <param name="jsonData"></param>
		public PageCountTag(Dictionary<string, object> jsonData)
		{
			this._jsonData = jsonData;
		}

		/// <summary>
		/// 总页码
		/// </summary>
		public string PageCount
		{
			get
			{
				object json;
				// A number stored here, e.g. 10 instead of "10", reads as null because of the
				// as-string cast; callers must parse the text themselves.
				if (this._jsonData.TryGetValue(PageCountName, out json))
					return json as string;
				else
					return null;
			}
			set
			{
				// Assigning null keeps the key with a null value.
				this._jsonData[PageCountName] = value;
			}
		}
		/// <summary>
		/// 每页显示记录数
		/// </summary>
		public string PageSize
		{
			get
			{
				object json;
				if (this._jsonData.TryGetValue(PageSizeName, out json))
					return json as string;
				else
					return null;
			}
			set
			{
				this._jsonData[PageSizeName] = value;
			}
		}
		/// <summary>
		/// 当前页数
		/// </summary>
		public string PageIndex
		{
			get
			{
				object json;
				if (this._jsonData.TryGetValue(PageIndexName, out json))
					return json as string;
				else
					return null;
			}
			set
			{
				this._jsonData[PageIndexName] = value;
			}
		}
		/// <summary>
		/// 表记录总数
		/// </summary>
		public string RecCount
		{
			get
			{
				object json;
				if (this._jsonData.TryGetValue(RecCountName, out json))
					return json as string;
				else
					return null;
			}
			set
			{
				this._jsonData[RecCountName] = value;
			}
		}
		/// <summary>
		/// 获取分页数据中所使用的全部属性名
		/// </summary>
		public ICollection<string> PagingSet
		{
			get
			{
				// Live key view of the dictionary; it grows as setters add keys.
				return this._jsonData.Keys;
			}
		}

		/// <summary>
		/// 隐式转换到json对象
		/// </summary>
		/// <param name="pageCountTag"></param>
		/// <returns></returns>
		public static implicit operator Dictionary<string, object>(PageCountTag pageCountTag)
		{
			// Returns the wrapped dictionary itself; null converts to null.
			if (pageCountTag != null) return pageCountTag._jsonData;
			return null;
		}

		/// <summary>
		/// 隐式从json对象转换
		/// </summary>
		/// <param name="jsonData"></param>
		/// <returns></returns>
		public static implicit operator PageCountTag(Dictionary<string, object> jsonData)
		{
			// A null dictionary gives a null wrapper rather than an empty one.
			if (jsonData != null) return new PageCountTag(jsonData);
			return null;
		}
	}
}
