/*
 * Holds one value slot per dimension of a fixed DimensionSet, index-aligned with it, and converts
 * that vector to and from a brace-enclosed name:value text. A null slot means the dimension has no
 * value. Two shared SpecialValue markers, compared by reference, flag a dimension as not strictly
 * constrained or as merged upward. Text conversion goes through the static Serialize and
 * Deserialize, which try formatters from a static registry in registration order and fall back to
 * escaped plain text; the static constructor registers the string, integer and date formatters,
 * and NameValueSet reuses the same pair. Comparison, equality and hashing look at the dimension
 * set first and then at the values position by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace com.miletra.expression.common {

	/// <summary>
	/// 一组维度值, 存储于 ValueSet 的实例状态！
	/// </summary>
	[Serializable]
	public class DimValueSet : INameValueProvider, ICloneable, IComparable<DimValueSet> {

		/// <summary>
		/// 特殊的维度值，表示该维度不做严格约束（可选的值）
		/// </summary>
		public static object NoStrictDimValue = new SpecialValue("*");

		/// <summary>
		/// 特殊的维度值，表示该维度为源表维度，但需要向上合并统计
		/// </summary>
		public static object SumMergeDimValue = new SpecialValue("+");
		
		/// <summary>
		/// 空的 DimValueSet 实例，实例状态为空
		/// </summary>
		public static readonly DimValueSet Empty = new DimValueSet(DimensionSet.Empty);

		/// <summary>
		/// Shared with clones and compared by reference in Assign and CompareTo, because positions
		/// in _values are meaningful only for this exact set.
		/// </summary>
		private readonly DimensionSet _dimensions;
		/// <summary>
		/// One slot per dimension, index-aligned with _dimensions; the length is fixed at
		/// construction and null marks an unassigned dimension.
		/// </summary>
		private object[] _values;

		/// <summary>
		/// 创建维度值集实例，所有维度的值都为 null
		/// </summary>
		public DimValueSet(DimensionSet dimensions) {
			_dimensions = dimensions;
			_values = new object[_dimensions.Count];
		}

		/// <summary>
		/// 创建维度值集实例，按指定的值集实例设置初始值
		/// </summary>
		public DimValueSet(DimensionSet dimensions, INameValueProvider source)
			: this(dimensions) {
			// With copyNull true but overwriteNotNull false, null source values are skipped, so
			// only the source's non-null values for matching names land in the fresh all-null
			// array; names outside the dimension set are ignored.
			CopyValues(source, true, false);
		}

		#region Properties 实例属性

		/// <summary>
		/// 获取内部维度集合对象
		/// </summary>
		public DimensionSet Dimensions {
			get { return _dimensions; }
		}

		/// <summary>
		/// 获取内部的维度数量
		/// </summary>
		public int Count {
			get { return _dimensions.Count; }
		}

		/// <summary>
		/// 获取指定位置的维度名称
		/// </summary>
		public string GetName(int index) {
			return _dimensions[index];
		}

		/// <summary>
		/// 获取指定位置的维度值
		/// 在原始值中存储空字符串等同于null
		/// </summary>
		public object this[int index] {
			get { return _values[index]; }
			// Unlike the name indexer, this setter stores an empty string as is rather than
			// turning it into null.
			set { _values[index] = value; }
		}

		/// <summary>
		/// 获取或设置指定维度名称对应的值，如果不包含指定的维度名称，则获取返回null，设置会抛出异常
		/// </summary>
		public object this[string dimension] {
			get {
				int i = _dimensions.IndexOf(dimension);
				if (i < 0) {
					return null;
				}
				return _values[i];
			}
			set {
				// An empty string is stored as null, so ContainsValue, HasAnyNull and ToString
				// treat it as unassigned.
				if (string.Empty.Equals(value)) {
					// 两种值相同
					value = null;
				}
				int i = _dimensions.IndexOf(dimension);
				if (i < 0) {
					throw new ArgumentException("指定维度无效");
				}
				_values[i] = value;
			}
		}

		/// <summary>
		/// 从维度值集中删除包含的所有维度值
		/// 
		/// 并不真正执行删除维度的动作
		/// 实例不会为空
		/// </summary>
		public void Clear() {
			for (int i = 0, cnt = _values.Length; i < cnt; i++) {
				_values[i] = null;
			}
		}

		#endregion Properties

		#region Values 值获取方法

		/// <summary>
		/// 维度值集里是否有值为null的维度（即没有提供赋值的维度）
		/// </summary>
		public bool HasAnyNull() {
			for (int i = 0, cnt = _values.Length; i < cnt; i++) {
				if (_values[i] == null) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 维度值集是否所有维度的值都为 null
		/// </summary>
		public bool IsAllNull() {
			for (int i = 0, cnt = _values.Length; i < cnt; i++) {
				if (_values[i] != null) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 是否包含值为特殊值[*]：表示不做严格约束(可以有值也可以没有值)
		/// </summary>
		public bool NoStrict() {
			for (int i = 0, cnt = _values.Length; i < cnt; i++) {
				if (ReferenceEquals(_values[i], NoStrictDimValue)) {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// 是否包含需要向上合并汇总的特殊值[+]
		/// </summary>
		public bool HasSumMerge() {
			for (int i = 0, cnt = _values.Length; i < cnt; i++) {
				if (ReferenceEquals(_values[i], SumMergeDimValue)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 检查指定的维度是否已经存在赋值。如果指定的名称不是当前实例的维度集的成员，则返回false
		/// </summary>
		public bool ContainsValue(string dimension) {
			int i = _dimensions.IndexOf(dimension);
			if (i < 0) {
				return false;
			}
			return _values[i] != null;
		}

		#endregion Values

		#region Modify methods 变更值的方法

		/// <summary>
		/// 将源对象的值集复制到当前实例。
		/// 只复制维度名称相互匹配的维度值集
		/// </summary>
		public void Assign(DimValueSet source) {
			// When the dimension sets differ, the name-by-name path copies with both flags true,
			// so every dimension the source also has takes its value, null included, while the
			// rest keep their current values.
			if (ReferenceEquals(source, this)) {
				return;
			}

			// The same DimensionSet instance means identical slot order, so the whole array can be
			// copied positionally; a different but equal set still takes the name-by-name path.
			if (ReferenceEquals(_dimensions, source._dimensions)) {
				// 维度集相同，直接复制整个数组
				Array.Copy(source._values, _values, _values.Length);
				return; // 已经完成复制
			}

			// 维度集不同，只能逐个维度复制
			CopyValues(source, true, true);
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

			// Walks the source's names backwards and writes only names found in this dimension
			// set.
			for (int i = source.Count - 1; i >= 0; i--) {
				string name = source.GetName(i);
				int thisIdx = _dimensions.IndexOf(name);
				if (thisIdx >= 0) {
					// 维度名称匹配
					object sourceValue = source[name];
					// Net effect of the flags: a non-null source value is always written, and a
					// null one only when copyNull and overwriteNotNull are both true; the target's
					// current value is never consulted, e.g. with (false,false) a source 5
					// replaces an existing 3, but a source null leaves the 3.
					if (!overwriteNotNull && sourceValue == null) {
						continue;
					}
					if (copyNull || sourceValue != null) {
						_values[thisIdx] = sourceValue;
					}
				}
			}
		}

		#endregion Modify methods 值集变更方法

		#region Operations 关键操作

		/// <summary>
		/// 判断当前维度值集实例表示的历史条件是否等于或大于（全面于）另一历史条件。
		/// 如果另一历史条件指定了某一维度轴上的值，则当前实例的历史条件在此维度轴上按照相同的值限定。
		/// 但如果另一方没有包括该维度轴的赋值即 other.GetValue为null，则不予比较。
		/// </summary>
		public bool IsWiderOrEqual(INameValueProvider another) {
			if (another == null) {
				throw new ArgumentNullException("another");
			}
			// Only this instance's non-null slots constrain, and each must Equals the other side's
			// value for the same name. Example: this {A:1,B:null} against {A:1,B:2} gives true,
			// while against {A:2} it gives false.
			for (int i = 0, cnt = _values.Length; i < cnt; i++) {
				object thisvalue = _values[i];
				if (thisvalue != null && !thisvalue.Equals(another[_dimensions[i]])) {
					return false;
				}
			}
			return true;
		}

		#endregion Operations

		#region Value string 字符串解析和序列化

		/// <summary>
		/// 从字符串数据中获取当前实例的赋值
		/// </summary>
		public void ParseString(string strData) {
			// Clearing first means dimensions absent from the text end up null rather than keeping
			// their old values.
			Clear();
			if (string.IsNullOrEmpty(strData)) {
				return;
			}
			strData = strData.Trim();
			int len = strData.Length - 1;
			// Braces are stripped only when both are present; "{}" becomes empty and yields no
			// pairs.
			if (len > 0 && strData[0] == '{' && strData[len] == '}') {
				strData = strData.Substring(1, len - 1);
			}

			// 空字符不作为维度名称或维度值
			string[] array = strData.Split(
				new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);

			// Example: {A:"x",B:3} sets A to the string x and B to the int 3 through Deserialize.
			foreach (string nvString in array) {
				// The first ':' splits name from value, so "A:b:c" gives name A and raw value
				// "b:c"; '=' is tried only when ':' is missing or first, and a piece with no
				// separator after position 0 is skipped.
				int itenseprt = nvString.IndexOf(':');
				if (itenseprt <= 0) {
					itenseprt = nvString.IndexOf('=');
				}
				if (itenseprt > 0) {
					string name = nvString.Substring(0, itenseprt).Trim();
					object value = Deserialize(nvString.Substring(itenseprt + 1).Trim());
					// Names outside this dimension set are dropped silently, so the setter's
					// ArgumentException is never reached here.
					if (_dimensions.Contains(name)) {
						this[name] = value;
					}
				}
			}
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

			// Null slots are skipped entirely: A=1, B=null, C="x" give {A:1,C:"x"} with ':' and
			// braces, and when every slot is null only the braces are written and false is
			// returned.
			for (int i = 0, cnt = _values.Length; i < cnt; i++) {
				if (_values[i] != null) {
					if (addedDim) {
						strBuffer.Append(',');
					}
					strBuffer.Append(_dimensions[i]);
					strBuffer.Append(valueSeperator);
					Serialize(strBuffer, _values[i]);
					addedDim = true;
				}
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

		#region ICloneable 成员
		/// <summary>
		/// 创建当前实例的副本返回
		/// </summary>
		public object Clone() {
			// MemberwiseClone shares _dimensions; the fresh array keeps slot writes on the copy
			// away from the original, though the value objects themselves are shared.
			DimValueSet o = (DimValueSet)MemberwiseClone();
			o._values = new object[_values.Length];
			Array.Copy(_values, o._values, _values.Length);
			return o;
		}
		/// <summary>
		/// 创建当前实例的副本并返回该副本
		/// </summary>
		public DimValueSet Clone1() {
			return (DimValueSet)Clone();
		}
		#endregion ICloneable 成员

		/// <summary>
		/// 按维度顺序逐个比较维度值
		/// </summary>
		public static int CompareDimValues(object[] dimValues1, object[] dimValues2) {
			// Walks dimValues1's length, so dimValues2 must be at least as long, and each non-null
			// value must implement IComparable or the cast throws. Nulls sort first: (null,1)
			// against (0,1) returns -1 at position 0, while (null,1) against (null,2) moves on to
			// position 1.
			for (int i = 0, cnt = dimValues1.Length; i < cnt; i++) {
				IComparable value1 = (IComparable)dimValues1[i];
				IComparable value2 = (IComparable)dimValues2[i];
				if (value1 == null) {
					if (value2 != null) {
						return -1;
					}
					// When both values are null, comparison goes on to later positions.
					continue;
				} else if (value2 == null) {
					return 1;
				}

				//都不为null
				int result = value1.CompareTo(value2);
				if (result != 0) {
					return result;
				}
			}

			return 0;
		}
		/// <summary>
		/// 根据当前实例的维度值的顺序，逐个比较维度属性
		/// 属性为获取类型的可比较性能，如果属性值不相同且属性值可比，
		/// 则比较属性值，如果属性值不相同不可比，则比较属性名。
		/// </summary>
		public int CompareTo(DimValueSet another) {
			// A null argument sorts before this instance.
			if (another == null) {
				return 1;
			}

			//首先比较维度，因为可能附加了时点属性差异，其他属性都只是在相同大类下的
			if (!ReferenceEquals(_dimensions, another._dimensions)) {
				int result = _dimensions.CompareTo(another._dimensions);
				if (result != 0) {
					return result;
				}
			}

			return CompareDimValues(_values, another._values);
		}

		/// <summary>
		/// 比较这个实例是否与指定的对象相同
		/// </summary>
		/// <returns>如果 value 是 DimValueSet 的实例，且于此实例包括相同的值，则返回 true；否则返回 false</returns>
		public override bool Equals(object obj) {
			if (ReferenceEquals(this, obj)) {
				return true;
			}
			if (!(obj is DimValueSet)) {
				return false;
			}
			// Equality is CompareTo returning zero, so it follows the same rules, including the
			// IComparable requirement on values.
			return CompareTo((DimValueSet)obj) == 0;
		}
		/// <summary>
		/// 返回当前实例的散列值
		/// </summary>
		public override int GetHashCode() {
			// Starts from the dimension count and XORs each value's hash, using the slot index for
			// a null. Example: two dimensions, both null, give 2 ^ 0 ^ 1 = 3.
			int h = _dimensions.Count;
			for (int i = 0, cnt = _values.Length; i < cnt; i++) {
				h ^= _values[i] != null ? _values[i].GetHashCode() : i;
			}
			return h;
		}


		/// <summary>
		/// 如果值包含"#", ",", ":", "=", "\"", "{", "}"等不能出现在字符串本身的保留字符，则进行转义处理
		/// </summary>
		public static string DimValueEscape(string valueString) {
			string result = valueString;
			// '#' is replaced first so that the '#' at the start of each later code is not escaped
			// again.
			result = result.Replace("#", "#35");
			result = result.Replace("\"", "#34");
			result = result.Replace(",", "#44");
			result = result.Replace(":", "#58");
			result = result.Replace(";", "#59");
			result = result.Replace("=", "#61");
			result = result.Replace("{", "#123");
			result = result.Replace("}", "#125");
			return result;
		}

		/// <summary>
		/// 如果字符串表示的值包含"#", ",", ":", "=", "\"", "{", "}"等不能出现在字符串本身的保留字符，则进行转义处理
		/// </summary>
		public static string DimValueUnescape(string valueString) {
			string result = valueString;
			result = result.Replace("#34", "\"");
			result = result.Replace("#44", ",");
			result = result.Replace("#58", ":");
			result = result.Replace("#59", ";");
			result = result.Replace("#61", "=");
			result = result.Replace("#123", "{");
			result = result.Replace("#125", "}");
			// '#35' is restored last so escaped text is not misread: a literal "#34" escapes to
			// "#3534", which contains no "#34", and only this final step turns it back into "#34".
			result = result.Replace("#35", "#");
			return result;
		}
		
		/// <summary>
		/// 用于标识一个维度值格式定义器的接口
		/// </summary>
		public interface IDimValueSerializer {
			/// <summary>
			/// 当前定义器能按照某种格式向字符串缓存中添加序列化的文本形式
			/// </summary>
			bool Serialize(StringBuilder dest, object value);

			/// <summary>
			/// 当前定义器能根据某中格式将文本转换为对象
			/// </summary>
			object Deserialize(string value);
		}

		/// <summary>
		/// 序列化和反序列化的格式定义器的列表
		/// </summary>
		private static readonly ArrayList SerializerList = new ArrayList();

		/// <summary>
		/// 注册一个维度值解析格式化方法
		/// </summary>
		public static void RegisterValueParser(IDimValueSerializer serializer) {
			// Duplicates are detected with ArrayList.IndexOf, which uses Equals; registration
			// order decides priority in Serialize and Deserialize.
			if (SerializerList.IndexOf(serializer) < 0) {
				SerializerList.Add(serializer);
			}
		}
		/// <summary>
		/// 注销一个维度值解析格式化方法
		/// </summary>
		public static void UnregisterValueParser(IDimValueSerializer serializer) {
			SerializerList.Remove(serializer);
		}

		/// <summary>
		/// 把给定的值对象根据某种格式添加到指定的格式化字符串对象中
		/// </summary>
		public static void Serialize(StringBuilder dest, object value) {
			if (value == null) {
				return;
			}
			// Lists are written in brackets with at most two elements, each serialized
			// recursively: [1,2,3] becomes [1,2...].
			if (value is IList) {
				dest.Append('[');
				IList list = (IList)value;
				for (int i = 0; i < list.Count; i++) {
					if (i > 0) {
						if (i > 1) {
							// 超过两个，只序列化前两个
							dest.Append("...");
							break;
						} else {
							dest.Append(',');
						}
					}
					Serialize(dest, list[i]);
				}
				dest.Append(']');
				return;
			}

			// 按照注册的先后尝试解析
			for (int i = 0, cnt = SerializerList.Count; i < cnt; i++) {
				IDimValueSerializer p = (IDimValueSerializer)SerializerList[i];
				if (p.Serialize(dest, value)) {
					return; // 已经解析成功
				}
			}
			dest.Append(DimValueEscape(value.ToString()));
		}

		/// <summary>
		/// 把给定的格式化字符串表示为一个对象
		/// </summary>
		public static object Deserialize(string value) {
			// Null or empty text gives null, which the indexers treat as unassigned.
			if (string.IsNullOrEmpty(value)) {
				return null;
			}

			// 按照注册的先后尝试反解析，所有反解析器都不能成功以后再反序列化为String
			for (int i = 0, cnt = SerializerList.Count; i < cnt; i++) {
				IDimValueSerializer p = (IDimValueSerializer)SerializerList[i];
				object obj = p.Deserialize(value);
				if (obj != null) {
					return obj; // 已经解析成功
				}
			}

			// Unquoted text that no formatter accepts comes back as an unescaped string.
			return DimValueUnescape(value);
		}

		#region 用于支持 Serializer 注册的序列化反序列化器
		/// <summary>
		/// Only Int32, Int16 and Byte are written as plain digits, and Deserialize always returns
		/// Int32, so a Byte value reads back as an int.
		/// </summary>
		private class IntegerValueFormat : IDimValueSerializer {
			public bool Serialize(StringBuilder dest, object value) {
				if (value is Int32) {
					dest.Append((Int32)value);
					return true;
				} else if (value is Int16) {
					dest.Append((Int16)value);
					return true;
				} else if (value is Byte) {
					dest.Append((Byte)value);
					return true;
				} else {
					return false;
				}
			}

			public object Deserialize(string value) {
				int result;
				// The length limit and the StringHelper check come before parsing; a ten-digit
				// value above int range still fails TryParse and yields null, so later formatters
				// get their turn.
				if (value.Length <= 10 && com.miletra.text.StringHelper.isNumberString(value)
					&& int.TryParse(value, out result)) {
					return result;
				}
				return null;
			}

		}

		/// <summary>
		/// Strings are always quoted, and because this formatter is registered first, the quoted
		/// text "12" reads back as the string 12 while unquoted 12 becomes an int.
		/// </summary>
		private class StringValueFormat : IDimValueSerializer {
			public bool Serialize(StringBuilder dest, object value) {
				if (value is string) {
					dest.Append('\"');
					dest.Append(DimValueEscape((string)value));
					dest.Append('\"');
					return true;
				} else {
					return false;
				}
			}

			public object Deserialize(string value) {
				// Needs at least one character between the quotes, so the two-character text "" is
				// not taken as a string here.
				if (value.Length > 2 && value[0] == '\"' && value[value.Length - 1] == '\"') {
					return DimValueUnescape(value.Substring(1, value.Length - 2));
				} else {
					return null;
				}
			}
		}

		private class DateValueFormat : IDimValueSerializer {
			public const string dim_date_format = "yyyy-MM-dd";
			public const string dim_datetime_format = "yyyy-MM-dd.HHmmssfff";

			public bool Serialize(StringBuilder dest, object value) {
				if (value is DateTime) {
					DateTime date = (DateTime)value;
					// Midnight values use the 10-character date format; any time part switches to
					// the 20-character format with milliseconds.
					if (date.Date == date) {
						dest.Append(date.ToString(dim_date_format));
					} else {
						dest.Append(date.ToString(dim_datetime_format));
					}
					return true;
				} else {
					return false;
				}
			}

			public object Deserialize(string value) {
				// Length plus the dash positions select an exact format; other text goes to the
				// culture-dependent DateTime.TryParse below.
				if (value.Length == dim_date_format.Length
					&& value[4] == '-' && value[7] == '-') {
					// Malformed text that matches the length and dash checks gives null.
					DateTime d;
					if (DateTime.TryParseExact(value, dim_date_format,
						CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) {
						return d;
					}
					return null;
				} else if (value.Length == dim_datetime_format.Length
					&& value[4] == '-' && value[7] == '-') {
					return DateTime.ParseExact(value, dim_datetime_format,
						CultureInfo.CurrentCulture);
				}

				// 不是标准格式的日期，尝试由.net framework用本地格式解析
				DateTime x;
				// Text the current culture can read as a date becomes a DateTime here, ahead of
				// the unescaped-string fallback.
				if (DateTime.TryParse(value, out x)) {
					return x;
				}

				return null;
			}
		}
		#endregion 用于支持 Serializer 注册的序列化反序列化器

		/// <summary>
		/// Order matters for Deserialize: quoted strings are recognised before digits or dates.
		/// </summary>
		static DimValueSet() {
			RegisterValueParser(new StringValueFormat());
			RegisterValueParser(new IntegerValueFormat());
			RegisterValueParser(new DateValueFormat());
		}
	}
}
