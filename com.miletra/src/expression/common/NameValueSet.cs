/*
 * Keeps an ordered set of names beside a dictionary from name to value, so it acts as a map that
 * stores only non-null values: writing null or an empty string removes the name from both. Every
 * mutating path updates the NameSet and the dictionary together, and the NameSet's order drives
 * indexing, text output, comparison and hashing. Text parsing and output reuse DimValueSet's
 * static Serialize and Deserialize, so the format matches DimValueSet's. ToDimValueSet turns the
 * current names into a DimensionSet to build a positional DimValueSet.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace com.miletra.expression.common {

	/// <summary>
	/// 一个键值对映表：键为名称，值为对象。
	/// 其中名称项顺序存放，可以按照序号进行快速排序
	/// </summary>
	[Serializable]
	public class NameValueSet : INameValueProvider, ICloneable, IComparable<NameValueSet> {
		
		private NameSet _names = new NameSet();
		private Dictionary<string, object> _values = new Dictionary<string, object>(3);

		/// <summary>
		/// 创建一个空的名值对形成的值对象
		/// </summary>
		public NameValueSet() {
		}

		/// <summary>
		/// 按照维度值映射实例，创建一个名值对形成的值对象
		/// </summary>
		public NameValueSet(INameValueProvider dimValueSet) {
			// Nulls are skipped, and since the set starts empty no existing key blocks a copy, so
			// every non-null value of the source is taken.
			CopyValues(dimValueSet, true, false);
		}

		#region Properties 实例属性

		/// <summary>
		/// 获取内部的名值对的数量
		/// </summary>
		public int Count {
			get { return _names.Count; }
		}

		/// <summary>
		/// 获得指定索引位置的维度名
		/// </summary>
		public string GetName(int index) {
			return _names[index];
		}

		/// <summary>
		/// 返回指定名称的位置索引
		/// </summary>
		public int IndexOfName(string name) {
			return _names.IndexOf(name);
		}

		/// <summary>
		/// 获取或设置指定索引位置的维度名称对应的值
		/// </summary>
		public object this[int index] {
			get { return this[_names[index]]; }
			// Setting by index goes through the string indexer, so null removal applies as well.
			set { this[_names[index]] = value; }
		}

		/// <summary>
		/// 获取或设置指定维度名称对应的值
		/// 如果不包含指定的维度名称，则获取返回null，设置将添加一个新的名值对
		/// 在设置的时候，如果值为null（或等于 string.Empty），则将自动删除已有的赋值
		/// </summary>
		public object this[string name] {
			get {
				object v;
				if (!_values.TryGetValue(name, out v)) {
					return null;
				}
				return v;
			}
			set {
				// Empty string and null both delete, so stored values are never null; IsAllNull,
				// ContainsValue and HasAnyNull rely on key presence alone.
				if (string.Empty.Equals(value)) {
					// 两种值相同
					value = null;
				}
				if (value == null) {
					_names.Remove(name);
					_values.Remove(name);
				} else {
					_names.Add(name);
					_values[name] = value;
				}
			}
		}

		/// <summary>
		/// 从当前实例中删除包含的所有名值对
		/// </summary>
		public void Clear() {
			_names.Clear();
			_values.Clear();
		}

		/// <summary>
		/// 是否包含所有的名值对都为 null (即空对象)
		/// </summary>
		public bool IsAllNull() {
			return _values.Count == 0;
		}

		/// <summary>
		/// 返回指定的维度集，如果有维度名对应的值为null，即没有提供赋值的维度，则 返回true
		/// </summary>
		public bool HasAnyNull(DimensionSet dimensions) {
			// Only the given dimensions are checked, and extra names held here are ignored.
			// Example: {A:1} against dimensions A,B returns true because B has no entry.
			for (int i = 0, cnt = dimensions.Count; i < cnt; i++) {
				if (!_values.ContainsKey(dimensions[i])) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 检查指定的维度是否已经存在赋值。如果指定的名称不是当前实例的维度集的成员，则返回false
		/// </summary>
		public bool ContainsValue(string name) {
			return _values.ContainsKey(name);
		}

		#endregion Properties

		#region Modify methods 变更值的方法

		/// <summary>
		/// 将源对象的值集复制到当前实例。
		/// 只复制维度名称相互匹配的维度值集
		/// </summary>
		public void Assign(NameValueSet source) {
			if (ReferenceEquals(source, this)) {
				return;
			}
			// Replaces the whole content, so names the source lacks are dropped, unlike
			// DimValueSet.Assign, which keeps unmatched dimensions.
			_values.Clear();
			foreach (KeyValuePair<string, object> pair in source._values) {
				_values.Add(pair.Key, pair.Value);
			}
			_names.Assign(source._names);
		}

		/// <summary>
		/// 从另一值集复制指定的维度点的值到当前实例，只有在维度名称相互匹配的情况下才对应复制维度点的值
		/// </summary>
		/// <param name="source">值集源</param>
		/// <param name="copyNull">是否复制空值：
		/// true，将源值集的空值也复制到目标相应的维度上；false，如果源值集中的值为空，则不复制</param>
		/// <param name="overwriteNotNull">如果源值不为None，是否覆盖目标值集中的现有值。true，源非空值将覆盖原有值；false，忽略不覆盖。</param>
		public void CopyValues(INameValueProvider source, bool copyNull, bool overwriteNotNull) {
			if (source == null || ReferenceEquals(source, this)) {
				return; // 忽略
			}

			for (int i = source.Count - 1; i >= 0; i--) {
				string name = source.GetName(i);
				// With overwriteNotNull false, any name already present is kept; since present
				// names always hold non-null values, this protects exactly the assigned ones.
				if (!overwriteNotNull && _values.ContainsKey(name)) {
					continue;
				}
				object sourceValue = source[name];
				if (sourceValue == null && !copyNull) {
					continue;
				}
				// A null source value, reached only when copyNull is true, removes the name.
				// Example: target {A:1} and source {A:null,B:2} with (true,true) give {B:2}.
				if (sourceValue == null) {
					_names.Remove(name);
					_values.Remove(name);
				} else {
					_names.Add(name);
					_values[name] = sourceValue;
				}
			}
		}
		#endregion Modify methods

		#region Operations 关键操作

		/// <summary>
		/// 判断当前维度值集实例表示的历史条件是否等于或大于（全面于）另一历史条件。
		/// 如果另一历史条件指定了某一维度轴上的值，则当前实例的历史条件在此维度轴上按照相同的值限定。
		/// 但如果另一方没有包括该维度轴的赋值即 other.GetValue为null，则不予比较。
		/// </summary>
		public bool IsWiderOrEqual(NameValueSet another) {
			if (another == null) {
				throw new ArgumentNullException("another");
			}
			// Each name held here must exist in another with an equal value, and another may hold
			// extra names. Example: {A:1} against {A:1,B:2} gives true and against {B:2} gives
			// false; an empty instance gives true against anything.
			for (int i = 0, cnt = _names.Count; i < cnt; i++) {
				string name = _names[i];
				object otherValue;
				if (!another._values.TryGetValue(name, out otherValue)) {
					return false;
				}
				if (!otherValue.Equals(_values[name])) {
					return false;
				}
			}
			return true;
		}

		#endregion Operations

		#region Value string 字符串解析和序列化

		/// <summary>
		/// 从字符串数据中解析出当前实例内的多个名值对赋值
		/// </summary>
		public void ParseString(string strData) {
			// Clearing first means the parsed text replaces the whole content.
			Clear();
			if (string.IsNullOrEmpty(strData)) {
				return;
			}
			strData = strData.Trim();
			int len = strData.Length - 1;
			if (len > 0 && strData[0] == '{' && strData[len] == '}') {
				strData = strData.Substring(1, len - 1);
			}

			// 空字符不作为维度名称或维度值
			string[] array = strData.Split(
				new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);

			foreach (string nvString in array) {
				ParseNameValuePair(nvString);
			}
		}

		/// <summary>
		/// 从字符串数据中解析出当前实例内的一个名值对赋值
		/// </summary>
		public void ParseNameValuePair(string pairData) {
			int iColonSeprt = pairData.IndexOf(':');
			if (iColonSeprt <= 0) {
				iColonSeprt = pairData.IndexOf('=');
			}
			if (iColonSeprt <= 0) {
				return;
			}
			string name = pairData.Substring(0, iColonSeprt).Trim();
			object value = DimValueSet.Deserialize(pairData.Substring(iColonSeprt + 1).Trim());
			// Any name is accepted, unlike DimValueSet.ParseString; a value that deserializes to
			// null removes the name.
			this[name] = value;
		}

		/// <summary>
		/// 将当前值集序列化到指定的缓冲区
		/// </summary>
		/// <param name="valueSeperator">源数据中名值分隔符</param>
		/// <param name="encloseWithBrace">是否用大括号包围</param>
		/// <returns>如果至少有一个序列化的维度，则返回true</returns>
		public bool ToString(StringBuilder strBuffer, char valueSeperator, bool encloseWithBrace) {
			if (encloseWithBrace) {
				strBuffer.Append('{');
			}
			bool addedDim = false;

			// Every stored name is written because none holds null; an empty set gives "{}" and
			// false.
			for (int i = 0, cnt = _names.Count; i < cnt; i++) {
				if (addedDim) {
					strBuffer.Append(',');
				}
				string name = _names[i];
				strBuffer.Append(name);
				strBuffer.Append(valueSeperator);
				DimValueSet.Serialize(strBuffer, _values[name]);
				addedDim = true;
			}

			if (encloseWithBrace) {
				strBuffer.Append('}');
			}
			return addedDim;
		}

		/// <summary>
		/// 返回当前实例的字串表达
		/// </summary>
		public override string ToString() {
			StringBuilder strBuffer = new StringBuilder(64);
			ToString(strBuffer, ':', true);
			return strBuffer.ToString();
		}

		#endregion Value string

		#region Convert 相关维度相关的操作

		/// <summary>
		/// 获取当前实例的维度名称数组表达
		/// </summary>
		public DimensionSet GetDimensions() {
			// Built from the current names through DimensionSet.ValueOf on each call.
			return DimensionSet.ValueOf(_names);
		}

		DimensionSet INameValueProvider.Dimensions {
			get { return DimensionSet.ValueOf(_names); }
		}

		/// <summary>
		/// 创建能够表达相同维度点的值集实例（状态与当前实例相同）
		/// </summary>
		public DimValueSet ToDimValueSet() {
			// The new DimValueSet's slots follow the DimensionSet order and are filled by name
			// from this instance.
			DimensionSet dims = DimensionSet.ValueOf(this._names);
			return new DimValueSet(dims, this);
		}

		/// <summary>
		/// 把指定的对象转换成维度值对的形式
		/// </summary>
		public static DimValueSet ToDimValueSet(INameValueProvider nameValues) {
			// A DimValueSet input is cloned and keeps sharing its DimensionSet; other providers
			// first have their names gathered in index order into a NameSet.
			if (nameValues is NameValueSet) {
				return ((NameValueSet)nameValues).ToDimValueSet();
			} else if (nameValues is DimValueSet) {
				return ((DimValueSet)nameValues).Clone1();
			} else {
				NameSet dimNames = new NameSet();
				for (int i = 0, cnt = nameValues.Count; i < cnt; i++) {
					dimNames.Add(nameValues.GetName(i));
				}
				DimensionSet dims = DimensionSet.ValueOf(dimNames);
				return new DimValueSet(dims, nameValues);
			}
		}
		#endregion Convert

		#region ICloneable 成员
		/// <summary>
		/// 复制当前实例创建一个新的实例返回
		/// </summary>
		public object Clone() {
			// Both collections are copied so later changes on either side stay separate; the value
			// objects are shared.
			NameValueSet o = (NameValueSet)MemberwiseClone();
			o._names = (NameSet)_names.Clone();
			o._values = new Dictionary<string, object>(_values);
			return o;
		}

		/// <summary>
		/// 复制当前实例创建一个新的实例返回
		/// </summary>
		public NameValueSet Clone1() {
			return (NameValueSet)Clone();
		}
		#endregion ICloneable 成员

		#region IComparable 成员

		/// <summary>
		/// 逐个比较当前实例的名值对。如果名值对不相同，则比较值对象，
		/// 如果值对象不可比，则自动比较名称对象。
		/// </summary>
		public int CompareTo(NameValueSet another) {
			if (another == null) {
				return 1;
			}
			// Names are compared first, and values are examined only when the name sets compare
			// equal, in this instance's name order.
			int result = _names.CompareTo(another._names);
			if (result == 0) {
				for (int i = 0, cnt = _names.Count; i < cnt; i++) {
					string name = _names[i];
					// Equal name sets are assumed to imply the same keys in both; values that are
					// not comparable with each other fall back to comparing their string forms.
					object v1 = _values[name];
					object v2 = another._values[name];
					// Example: int 3 against string "3": the types differ and Equals is false, but
					// both string forms are "3", so the pair compares equal.
					if (v1 is IComparable && v1.GetType() == v2.GetType()) {
						result = ((IComparable)v1).CompareTo(v2);
					} else {
						result = v1.Equals(v2) ? 0 : string.CompareOrdinal(v1.ToString(), v2.ToString());
					}
					if (result != 0) {
						return result;
					}
				}
			}
			return result;
		}

		#endregion IComparable 成员

		#region Hash 比较和散列
		/// <summary>
		/// 比较这个实例是否与指定的对象相同
		/// </summary>
		/// <returns>如果 value 是 NameValueSet 的实例，且于此实例包括相同的值对，则返回 true；否则返回 false</returns>
		public override bool Equals(object obj) {
			if (ReferenceEquals(this, obj)) {
				return true;
			}
			if (!(obj is NameValueSet)) {
				return false;
			}
			return CompareTo((NameValueSet)obj) == 0;
		}

		/// <summary>
		/// 返回当前实例的散列值
		/// </summary>
		public override int GetHashCode() {
			// XOR makes the hash independent of name order; there is no null check because stored
			// values are never null.
			int h = _names.Count;
			for (int i = 0, cnt = _names.Count; i < cnt; i++) {
				string name = _names[i];
				h ^= _values[name].GetHashCode();
			}
			return h;
		}
		#endregion Hash 比较和散列

		/// <summary>
		/// 按照dimensions指定的顺序，搜索属性值在这个数组中第一个非空的值。
		/// </summary>
		public static object GetValue(string dimension, params INameValueProvider[] valueProviders) {
			// Null providers are skipped. Example: GetValue("A", null, {B:1}, {A:2}) returns 2.
			foreach (INameValueProvider source in valueProviders) {
				if (source != null) {
					object value = source[dimension];
					if (value != null) {
						return value;
					}
				}
			}
			return null;
		}
	}
}
