/*
 * Provides wrapper views over JSON-shaped form data: a single cell, a keyed set of regions, one
 * region as a list of rows, and one row whose "DataLinks" entry maps column ids to cell
 * dictionaries. Each wrapper holds its dictionary or ArrayList by reference. Navigating region,
 * then row, then column and setting a cell value therefore changes the one underlying object
 * graph. Several getters create missing entries or replace a loosely typed container with a typed
 * one, so reading can change the data. Implicit conversions move between wrappers and raw
 * containers, with null mapping to null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CaltaFen.ROL.UI.Controls.Grid
{
	/// <summary>
	/// json格式的对象数据类
	/// </summary>
	[Serializable]
	public class FormDataCell
	{
		/// <summary>
		/// Dictionary keys for a cell's fields; stored data must use the same spelling.
		/// </summary>
		public const string CellValue = "Value";
		public const string CellOrigValue = "OrigValue";
		public const string CellTitle = "Title";

		public const string StyleName = "Style";
		public const string AttributesName = "Attrs";
		public const string ModifiedName = "Modified";

		/// <summary>
		/// Shared by reference with the dictionary given to the constructor; all properties read
		/// and write it in place.
		/// </summary>
		private readonly Dictionary<string, object> _jsonData;


		public FormDataCell()
		{
			this._jsonData = new Dictionary<string, object>();
		}

		/// <summary>
		/// 从json对象构造类
		/// </summary>
		/// <param name="jsonData"></param>
		public FormDataCell(Dictionary<string, object> jsonData)
		{
			this._jsonData = jsonData;
		}

		/// <summary>
		/// 值
		/// </summary>
		public string Value
		{
			get
			{
				object json;
				// The as-cast makes a non-string stored value read as null.
				if (this._jsonData.TryGetValue(CellValue, out json))
					return json as string;
				else
					return null;
			}
			set
			{
				this._jsonData[CellValue] = value;
			}
		}
		/// <summary>
		/// 原始值
		/// </summary>
		public string OrigValue
		{
			get
			{
				object json;
				if (this._jsonData.TryGetValue(CellOrigValue, out json))
					return json as string;
				else
					return null;
			}
			set
			{
				this._jsonData[CellOrigValue] = value;
			}
		}
		/// <summary>
		/// 标题
		/// </summary>
		public string Title
		{
			get
			{
				object json;
				if (this._jsonData.TryGetValue(CellTitle, out json))
					return json as string;
				else
					return null;
			}
			set
			{
				this._jsonData[CellTitle] = value;
			}
		}
		/// <summary>
		/// 样式 CSS
		/// </summary>
		public string Style
		{
			get
			{
				object json;
				if (this._jsonData.TryGetValue(StyleName, out json))
					return json as string;
				else
					return null;
			}
			set
			{
				this._jsonData[StyleName] = value;
			}
		}

		/// <summary>
		/// 单元格是否被修改过
		/// </summary>
		public bool Modified
		{
			get
			{
				object json;
				// A missing key reads as false; a present value is unboxed with a (bool) cast, so
				// a stored non-bool such as the string "true" throws InvalidCastException.
				return this._jsonData.TryGetValue(ModifiedName, out json) && (bool)json;
			}
			set
			{
				this._jsonData[ModifiedName] = value;
			}
		}
		/// <summary>
		/// 属性
		/// </summary>
		public Dictionary<string, string> Attributes
		{
			get
			{
				object json;
				if (this._jsonData.TryGetValue(AttributesName, out json))
				{
					// Two stored shapes are handled: a typed string dictionary is returned as is,
					// and a general IDictionary<string, object> is converted below.
					Dictionary<string, string> attrs = json as Dictionary<string, string>;
					IDictionary<string, object> source = json as IDictionary<string, object>;
					// If the stored value is neither shape, both casts give null and null is
					// returned without changing the store.
					if (attrs != null || source == null) return attrs;
					// Each value is turned into text with ToString and nulls are kept, e.g.
					// {"width": 20} becomes {"width": "20"}.
					attrs = source.ToDictionary(p => p.Key, p => p.Value == null ? null : p.Value.ToString());
					// Replaces the stored entry so later reads return this same typed instance and
					// edits to it persist in the data.
					this._jsonData[AttributesName] = attrs;
					return attrs;
				}
				else
				{
					// Reading a missing entry creates and stores an empty dictionary, so merely
					// calling the getter adds "Attrs" to Cell.
					json = new Dictionary<string, string>();
					this._jsonData[AttributesName] = json;
					return json as Dictionary<string, string>;
				}
			}
			set
			{
				this._jsonData[AttributesName] = value;
			}
		}
		/// <summary>
		/// 获取数据对象类中所使用的全部单元格属性
		/// </summary>
		public ICollection<string> Cell
		{
			get
			{
				// Live key view of the dictionary, including keys added as a side effect of the
				// Attributes getter.
				return this._jsonData.Keys;
			}
		}

		/// <summary>
		/// 隐式转换到json对象
		/// </summary>
		/// <param name="cellData"></param>
		/// <returns></returns>
		public static implicit operator Dictionary<string, object>(FormDataCell cellData)
		{
			if (cellData != null) return cellData._jsonData;
			return null;
		}

		/// <summary>
		/// 隐式从json对象转换
		/// </summary>
		/// <param name="jsonData"></param>
		/// <returns></returns>
		public static implicit operator FormDataCell(Dictionary<string, object> jsonData)
		{
			if (jsonData != null) return new FormDataCell(jsonData);
			return null;
		}
		/// <summary>
		/// 把字符串转成FormDataCell对象,
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static implicit operator FormDataCell(string value)
		{
			FormDataCell cell = new FormDataCell();
			// For example, FormDataCell c = "12" produces a dictionary holding only "Value" =
			// "12".
			cell.Value = value;
			return cell;
		}

		public static implicit operator String(FormDataCell cell)
		{
			// Converting back to a string returns only Value.
			if (cell != null) return cell.Value;
			return null;
		}
	}
	/// <summary>
	/// 封闭域数据
	/// </summary>
	[Serializable]
	public class FormDataFload
	{
		/// <summary>
		/// Maps a region id to that region's list of rows.
		/// </summary>
		private readonly Dictionary<string, object> _jsonObject;


		public FormDataFload()
		{
			this._jsonObject = new Dictionary<string, object>();
		}

		/// <summary>
		/// 从json对象构造类
		/// </summary>
		/// <param name="jsonObject"></param>
		public FormDataFload(Dictionary<string, object> jsonObject)
		{
			this._jsonObject = jsonObject;
		}

		/// <summary>
		/// 获取一个封闭域数据区
		/// </summary>
		/// <param name="regionId"></param>
		/// <returns></returns>
		public ArrayList this[string regionId]
		{
			get
			{
				object json;
				if (this._jsonObject.TryGetValue(regionId, out json))
				{
					// A stored ArrayList is returned directly; any other IList is copied into a
					// new ArrayList that replaces the stored entry so edits persist, and a value
					// that is not an IList throws on the cast.
					ArrayList list = json as ArrayList;
					if (list != null) return list;

					IList array = (IList)json;
					list = new ArrayList(array.Count);
					list.AddRange(array);
					this._jsonObject[regionId] = list;
					return list;
				}
				else
				{
					// A missing region is created empty and stored, so the getter also adds the id
					// to Regions; HasRegion tests for a region without that side effect.
					json = new ArrayList();
					this._jsonObject[regionId] = json;
					return json as ArrayList;
				}
			}
			set { this._jsonObject[regionId] = value; }
		}


		/// <summary>
		/// 获取全部封闭域区域代码
		/// </summary>
		public ICollection<string> Regions
		{
			get
			{
				// Live key collection; it grows whenever the indexer getter meets an unknown id.
				return this._jsonObject.Keys;
			}
		}

		/// <summary>
		/// 判断该区域是否存在
		/// </summary>
		/// <param name="regionId"></param>
		/// <returns></returns>
		public bool HasRegion(string regionId)
		{
			return this._jsonObject.ContainsKey(regionId);
		}

		/// <summary>
		/// 隐式转换到json对象
		/// </summary>
		/// <param name="formData"></param>
		/// <returns></returns>
		public static implicit operator Dictionary<string, object>(FormDataFload formData)
		{
			// Returns the wrapped dictionary itself; null converts to null.
			if (formData != null) return formData._jsonObject;
			return null;
		}

		/// <summary>
		/// 隐式从json对象转换
		/// </summary>
		/// <param name="jsonArray"></param>
		/// <returns></returns>
		public static implicit operator FormDataFload(Dictionary<string, object> jsonArray)
		{
			if (jsonArray != null) return new FormDataFload(jsonArray);
			return null;
		}
	}

	/// <summary>
	/// 封闭域区域
	/// </summary>
	[Serializable]
	public class FormDataFloadRegion
	{
		/// <summary>
		/// The rows of one region; each element is expected to be a row dictionary.
		/// </summary>
		private readonly ArrayList _jsonArray;


		public FormDataFloadRegion()
		{
			this._jsonArray = new ArrayList();
		}

		/// <summary>
		/// 从json对象构造类
		/// </summary>
		/// <param name="jsonArray"></param>
		public FormDataFloadRegion(ArrayList jsonArray)
		{
			this._jsonArray = jsonArray;
		}

		/// <summary>
		/// 获取封闭域区域数据
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public Dictionary<string, object> this[int index]
		{
			get
			{
				// An element that is not a Dictionary<string, object> reads as null; an
				// out-of-range index throws ArgumentOutOfRangeException.
				return this._jsonArray[index] as Dictionary<string, object>;
			}
			set { this._jsonArray[index] = value; }
		}

		/// <summary>
		/// 区域数据行数
		/// </summary> 
		public int Count
		{
			get { return this._jsonArray.Count; }
		}


		/// <summary>
		/// 获取数据行下标
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public int GetIndex(FormDataFloadRegionData data)
		{
			// Dictionary does not override Equals, so the match is by reference against the row's
			// underlying dictionary, giving -1 when that exact dictionary is absent.
			return this._jsonArray.IndexOf((Dictionary<string, object>)data);
		}

		/// <summary>
		/// 添加一行数据
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public FormDataFloadRegion Add(FormDataFloadRegionData data)
		{
			// Stores the row's underlying dictionary rather than the wrapper, so the list stays
			// plain JSON-shaped data; returns this to allow chained calls.
			this._jsonArray.Add((Dictionary<string, object>)data);
			return this;
		}

		/// <summary>
		/// 是否存在该下标的数据行
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public bool Has(int index)
		{
			// With Count 3, index 2 gives true and 3 gives false; any negative index also gives
			// true, since Count is never below 0.
			if (this._jsonArray.Count >= index + 1)
				return true;
			return false;
		}

		/// <summary>
		/// 新插入一行数据
		/// </summary>
		/// <param name="idx"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public FormDataFloadRegion Insert(int idx, FormDataFloadRegionData data)
		{
			// idx may range from 0 to Count inclusive; outside that, ArrayList throws
			// ArgumentOutOfRangeException.
			this._jsonArray.Insert(idx, (Dictionary<string, object>)data);
			return this;
		}


		/// <summary>
		/// 删除一行数据
		/// </summary>
		/// <param name="idx"></param>
		public void RemoveAt(int idx)
		{
			this._jsonArray.RemoveAt(idx);
		}
		/// <summary>
		/// 删除一行数据
		/// </summary>
		/// <param name="data"></param>
		public void Remove(FormDataFloadRegionData data)
		{
			// Removes the first element that is the same dictionary instance; does nothing if it
			// is absent.
			this._jsonArray.Remove((Dictionary<string, object>)data);
		}
		/// <summary>
		/// 清空所有数据
		/// </summary>
		public void Clear()
		{
			this._jsonArray.Clear();
		}

		/// <summary>
		/// 隐式转换到json对象
		/// </summary>
		/// <param name="formData"></param>
		/// <returns></returns>
		public static implicit operator ArrayList(FormDataFloadRegion formData)
		{
			if (formData != null) return formData._jsonArray;
			return null;
		}

		/// <summary>
		/// 隐式从json对象转换
		/// </summary>
		/// <param name="jsonArray"></param>
		/// <returns></returns>
		public static implicit operator FormDataFloadRegion(ArrayList jsonArray)
		{
			if (jsonArray != null) return new FormDataFloadRegion(jsonArray);
			return null;
		}
	}

	/// <summary>
	/// 封闭域一数据
	/// </summary>
	[Serializable]
	public class FormDataFloadRegionData
	{
		/// <summary>
		/// Dictionary keys for a row's fields.
		/// </summary>
		public const string KeyName = "Key";

		public const string StateName = "State";
		public const string DataLinksName = "DataLinks";
		public const string IndexName = "Index";

		public const string ExtentInfoName = "ExtentInfo";

		/// <summary>
		/// Row state values; the State property stores a plain int, so compare it with casts such
		/// as (int)StateCode.Update.
		/// </summary>
		public enum StateCode
		{
			/// <summary>
			/// 无状态
			/// </summary>
			None = 0,
			/// <summary>
			/// 添加
			/// </summary>
			Append = 1,
			/// <summary>
			/// 修改
			/// </summary>
			Update = 2,
			/// <summary>
			/// 删除
			/// </summary>
			Delete = 3,

			Virtual = 9
		}

		/// <summary>
		/// The row's full dictionary as handed to the constructor, shared by reference.
		/// </summary>
		private readonly Dictionary<string, object> _jsonObject;
		/// <summary>
		/// The same dictionary instance that is stored under DataLinksName in _jsonObject, so
		/// column edits appear in the row's data.
		/// </summary>
		private readonly Dictionary<string, object> _dataLinks;

		public FormDataFloadRegionData()
		{
			this._jsonObject = new Dictionary<string, object>();
			this._dataLinks = new Dictionary<string, object>();
			// Puts the column map inside the row so that converting the row back to a dictionary
			// includes it.
			this._jsonObject[DataLinksName] = this._dataLinks;
		}

		/// <summary>
		/// 从json对象构造类
		/// </summary>
		/// <param name="jsonObject"></param>
		public FormDataFloadRegionData(Dictionary<string, object> jsonObject)
		{
			this._jsonObject = jsonObject;

			object json;
			if (this._jsonObject.TryGetValue(DataLinksName, out json))
			{
				// If the stored DataLinks value is not a Dictionary<string, object>, _dataLinks
				// becomes null and later column access throws; the stored value is left as it is.
				this._dataLinks = json as Dictionary<string, object>;
			}
			else
			{
				this._dataLinks = new Dictionary<string, object>();
				// Adds an empty column map when it is missing, so wrapping a row changes the
				// caller's dictionary.
				this._jsonObject[DataLinksName] = this._dataLinks;
			}
		}

		/// <summary>
		/// 数据行代码
		/// </summary>
		public string Key
		{
			get
			{
				object json;
				this._jsonObject.TryGetValue(KeyName, out json);
				// Any non-null value is turned into text, so a numeric key such as 42 reads as
				// "42".
				if (json != null) return json.ToString();

				return null;
			}
			set
			{
				this._jsonObject[KeyName] = value;
			}
		}

		/// <summary>
		/// 令行数据属性集合
		/// </summary>
		public Dictionary<string, object> ExtentInfo
		{
			get
			{
				object json;
				this._jsonObject.TryGetValue(ExtentInfoName, out json);
				// Direct cast: a stored value of another type throws InvalidCastException.
				if (json != null) return (Dictionary<string, object>)json;
				return null;
			}
			set
			{
				this._jsonObject[ExtentInfoName] = value;
			}
		}

		/// <summary>
		/// 数据行状态
		/// </summary>
		public int State
		{
			get
			{
				object json;
				if (this._jsonObject.TryGetValue(StateName, out json))
					return (int)json;
				// A missing state is written as 0 (None) on first read, so reading adds the key to
				// the row.
				object val = 0;
				this._jsonObject[StateName] = val;
				return (int)val;
			}
			set
			{
				this._jsonObject[StateName] = value;
			}
		}

		/// <summary>
		/// 数据行索引
		/// </summary>
		public int Index
		{
			get
			{
				object json;
				if (this._jsonObject.TryGetValue(IndexName, out json))
					return (int)json;
				// A missing index is likewise stored as 0 on first read.
				object val = 0;
				this._jsonObject[IndexName] = val;
				return (int)val;
			}
			set
			{
				this._jsonObject[IndexName] = value;
			}
		}

		/// <summary>
		/// 获取数据对象类中所使用的全部单元格属性
		/// </summary>
		public ICollection<string> DataLinks
		{
			get
			{
				// Column ids only, not the row's other keys such as Key or State.
				return this._dataLinks.Keys;
			}
		}

		/// <summary>
		/// 获取一个数据区(列)
		/// </summary>
		/// <param name="dataLinkId"></param>
		/// <returns></returns>
		public FormDataCell this[string dataLinkId]
		{
			get
			{
				object json;
				if (this._dataLinks.TryGetValue(dataLinkId, out json))
				{
					// The implicit conversion wraps the stored cell dictionary without copying it;
					// a stored value that is not a dictionary yields null.
					return json as Dictionary<string, object>;
				}
				else
				{
					// Reading an unknown column creates and stores an empty cell, so it then
					// counts in DataLinks and Count.
					json = new Dictionary<string, object>();
					this._dataLinks[dataLinkId] = json;
					return json as Dictionary<string, object>;
				}
			}
		}


		/// <summary>
		/// 数据行数据总数
		/// </summary> 
		public int Count
		{
			// Counts columns in DataLinks, not every key of the row.
			get { return this._dataLinks.Count; }
		}

		/// <summary>
		/// 隐式转换到json对象
		/// </summary>
		/// <param name="formData"></param>
		/// <returns></returns>
		public static implicit operator Dictionary<string, object>(FormDataFloadRegionData formData)
		{
			// Returns the row dictionary, which includes DataLinks, so the row can be added to a
			// region list.
			if (formData != null) return formData._jsonObject;
			return null;
		}

		/// <summary>
		/// 隐式从json对象转换
		/// </summary>
		/// <param name="jsonObject"></param>
		/// <returns></returns>
		public static implicit operator FormDataFloadRegionData(Dictionary<string, object> jsonObject)
		{
			if (jsonObject != null) return new FormDataFloadRegionData(jsonObject);
			return null;
		}
	}
}
