/*
 * Wraps a string-keyed dictionary that holds a grid cell's descriptive properties and exposes them
 * as string properties. Each getter looks up its key and returns the stored value only if it is a
 * string, otherwise null. Each setter writes straight into that dictionary. Because the dictionary
 * is kept by reference and never copied, the wrapper and the raw dictionary are the same data. The
 * implicit conversions switch between the two freely, a plain string converts to an instance with
 * only Code set, and converting back to a string yields Code.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Controls.Grid
{
	/// <summary>
	/// 录入对象属性类
	/// </summary>
	[Serializable]
	public class CellProperty
	{
		/// <summary>
		/// Dictionary key names for each property; data read from elsewhere must use exactly these
		/// spellings or the getters return null.
		/// </summary>
		public const string PropertyTableCode = "TableCode";
		/// <summary>
		/// 代码 key名称
		/// </summary> 
		public const string PropertyCode = "Code";
		/// <summary>
		/// 标题 key名称
		/// </summary>
		public const string PropertyTitle = "Title";
		/// <summary>
		/// 行下标 key名称
		/// </summary>
		public const string PropertyRowNum = "RowNum";
		/// <summary>
		/// 列下标 key名称
		/// </summary>
		public const string PropertyColNum = "ColNum";
		/// <summary>
		/// 默认值 key名称
		/// </summary>
		public const string PropertyDefaultValue = "DefaultValue";
		/// <summary>
		/// 默认值标题 key名称
		/// </summary>
		public const string PropertyDefaultTitle = "DefaultTitle";

		/// <summary>
		/// Backing store that every property reads and writes in place; it may be a dictionary
		/// owned by the caller.
		/// </summary>
		private readonly Dictionary<string, object> _jsonData;


		public CellProperty()
		{
			this._jsonData = new Dictionary<string, object>();
		}

		/// <summary>
		/// 从json对象构造类
		/// </summary>
		/// <param name="jsonData"></param>
		public CellProperty(Dictionary<string, object> jsonData)
		{
			// The passed dictionary is kept by reference, so edits through this wrapper show up in
			// the caller's dictionary and vice versa; the implicit conversion never passes null
			// here, but a direct call with null makes every property access throw.
			this._jsonData = jsonData;
		}

		/// <summary>
		/// 标题
		/// </summary>
		public string Title
		{
			get
			{
				object json;
				// The as-cast means a stored non-string value reads back as null rather than being
				// converted.
				if (this._jsonData.TryGetValue(PropertyTitle, out json))
					return json as string;
				else
					return null;
			}
			set
			{
				// Assigning null stores a null entry instead of removing the key, so the key still
				// appears in CellPropertys.
				this._jsonData[PropertyTitle] = value;
			}
		}
		/// <summary>
		/// 表中默认值
		/// </summary>
		public string DefaultValue
		{
			get
			{
				object json;
				if (this._jsonData.TryGetValue(PropertyDefaultValue, out json))
					return json as string;
				else
					return null;
			}
			set
			{
				this._jsonData[PropertyDefaultValue] = value;
			}
		}
		/// <summary>
		/// 表中默认值标题
		/// </summary>
		public string DefaultTitle
		{
			get
			{
				object json;
				if (this._jsonData.TryGetValue(PropertyDefaultTitle, out json))
					return json as string;
				else
					return null;
			}
			set
			{
				this._jsonData[PropertyDefaultTitle] = value;
			}
		}
		/// <summary>
		/// 表代码
		/// </summary>
		public string TableCode
		{
			get
			{
				object json;
				if (this._jsonData.TryGetValue(PropertyTableCode, out json))
					return json as string;
				else
					return null;
			}
			set
			{
				this._jsonData[PropertyTableCode] = value;
			}
		}

		/// <summary>
		/// code
		/// </summary>
		public string Code
		{
			get
			{
				object json;
				if (this._jsonData.TryGetValue(PropertyCode, out json))
					return json as string;
				else
					return null;
			}
			set
			{
				this._jsonData[PropertyCode] = value;
			}
		}
		/// <summary>
		/// 行坐标
		/// </summary>
		public string RowNum
		{
			get
			{
				object json;
				// The row index is held as text; if it was stored as a number, e.g. 3, this getter
				// returns null because of the as-string cast.
				if (this._jsonData.TryGetValue(PropertyRowNum, out json))
					return json as string;
				else
					return null;
			}
			set
			{
				this._jsonData[PropertyRowNum] = value;
			}
		}
		/// <summary>
		/// 列坐标
		/// </summary>
		public string ColNum
		{
			get
			{
				object json;
				if (this._jsonData.TryGetValue(PropertyColNum, out json))
					return json as string;
				else
					return null;
			}
			set
			{
				this._jsonData[PropertyColNum] = value;
			}
		}

		/// <summary>
		/// 获取数据对象类中所使用的全部单元格属性
		/// </summary>
		public ICollection<string> CellPropertys
		{
			get
			{
				// Returns the dictionary's live key collection, so keys added later by any setter
				// appear in it.
				return this._jsonData.Keys;
			}
		}

		/// <summary>
		/// 隐式转换到json对象
		/// </summary>
		/// <param name="cellDataProperty"></param>
		/// <returns></returns>
		public static implicit operator Dictionary<string, object>(CellProperty cellDataProperty)
		{
			// Hands out the wrapped dictionary itself, not a copy; a null wrapper converts to
			// null.
			if (cellDataProperty != null) return cellDataProperty._jsonData;
			return null;
		}

		/// <summary>
		/// 隐式从json对象转换
		/// </summary>
		/// <param name="jsonData"></param>
		/// <returns></returns>
		public static implicit operator CellProperty(Dictionary<string, object> jsonData)
		{
			// A null dictionary maps to a null wrapper rather than an empty one.
			if (jsonData != null) return new CellProperty(jsonData);
			return null;
		}
		/// <summary>
		/// 把字符串转成CellProperty对象,使字符串可以对象自动转换时做为CellProperty对象使用
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public static implicit operator CellProperty(string code)
		{
			// For example, CellProperty c = "A01" produces a dictionary holding only "Code" =
			// "A01".
			CellProperty cell = new CellProperty();
			cell.Code = code;
			return cell;
		}

		public static implicit operator String(CellProperty cellProperty)
		{
			// A round trip through string keeps only Code; all other properties are lost.
			if (cellProperty != null) return cellProperty.Code;
			return null;
		}
	}
}
