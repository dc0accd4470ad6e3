/*
 * Wraps a string as an expression STRING value, treating both null and the empty string as null.
 * Each accessor parses the text on demand: booleans and floats through DataConvert, ints with
 * int.Parse, currency with Decimal.Parse, and dates through DataConvert, while a null instance
 * yields 0 or DateData.DEFAULT instead. convertTo builds any of the other typed wrappers from
 * these accessors, and comparisons use ordinal character order after putting nulls first.
 */
using System;
using com.miletra.text;
using System.Globalization;

namespace com.miletra.expression.data
{
	/// <summary>
	/// 字符串类型值.
	/// </summary>
	public sealed class StringData : AbstractData
	{
		/// <summary>
		/// 空值
		/// </summary>
		public static readonly StringData NULL = new StringData();
		/// <summary>
		/// Built from an empty string, so this instance is flagged null even though AsString
		/// returns the empty string.
		/// </summary>
		public static readonly StringData EMPTY = new StringData("");
		public static readonly StringData UNKNOWN = new StringData("?");

		private string _Value;

		#region Constructors

		/// <summary>
		/// 缺省构造器.
		/// </summary>
		public StringData() : base(DataType.STRING, true)
		{
            this._Value = null;
		}

		/// <summary>
		/// 构造器.
		/// </summary>
		/// <param name="value">包含的字符串值</param>
		public StringData(string value) : base(DataType.STRING, string.IsNullOrEmpty(value))
		{
            this._Value = value;
		}
		#endregion

		#region Properties and Methods

		/// <summary>
		/// 获取包含的值作为bool值。
		/// </summary>
		/// <returns>包含的bool值</returns>
		public override bool AsBool
		{
            get { return DataConvert.stringToBool(this._Value); }
		}

		/// <summary>
		/// 获取包含的值作为int值。
		/// </summary>
		/// <returns>包含的int值</returns>
		public override int AsInt
		{
            // int.Parse uses the current culture and throws FormatException for text such as "1.5"
            // or "abc", and OverflowException beyond the int range.
            get { return this.isNull ? 0 : int.Parse(this._Value); }
		}

		/// <summary>
		/// 获取包含的值作为double值。
		/// </summary>
		/// <returns>包含的double值</returns>
		public override double AsFloat
		{
			get
			{
				return this.isNull ? 0 : DataConvert.stringToFloat(this._Value);
			}
		}

		public override decimal AsCurrency
		{
			get
			{
				// NumberStyles.Any accepts currency symbols, group separators, signs and exponents
				// under the current culture, so text with grouping and decimals parses here where
				// int.Parse would fail.
				return this.isNull ? new Decimal(0) : Decimal.Parse(this._Value, NumberStyles.Any);
			}
		}

		/// <summary>
		/// 获取包含的值作为DateTime值。
		/// </summary>
		/// <returns>包含的DateTime值</returns>
		public override DateTime AsDate
		{
			get
			{
                return this.isNull ? DateData.DEFAULT : DataConvert.stringToDate(this._Value, null);
			}
		}

		/// <summary>
		/// 获取包含的值作为DateTime值。
		/// </summary>
		/// <returns>包含的DateTime值</returns>
		public override DateTime AsDateTime
		{
			get
			{
                return this.isNull ? DateData.DEFAULT : DataConvert.stringToTime(this._Value, null, null);
			}
		}

		/// <summary>
		/// 获取包含的值作为字符串值。
		/// </summary>
		/// <returns>包含的字符串值</returns>
		public override string AsString
		{
            // Returns the stored text unchanged, so the NULL instance gives null and EMPTY gives
            // the empty string.
            get { return this._Value; }
		}

        public override object AsObject
        {
            get
            {
                return this.isNull ? null : (object)this._Value;
            }
        }

		/// <summary>
		/// 将包含的值转换成dataType指定的值，并返回包含此值的对象。
		/// </summary>
		/// <param name="dataType">用于指定包含值的数据类型.</param>
		/// <returns>包含dataType指定值的容器对象。</returns>
		/// <seealso cref="DataType"/>
		public override AbstractData convertTo(int dataType)
		{
			switch (dataType)
			{
				case DataType.BOOL: return new BoolData(AsBool, isNull);
				case DataType.INT: return new IntData(AsInt, isNull);
				case DataType.CURRENCY: return new CurrencyData(AsCurrency);
				case DataType.FLOAT: return new FloatData(AsFloat, isNull);
				case DataType.DATE: return new DateData(AsDate, isNull);
				case DataType.DATETIME: return new DateTimeData(AsDateTime, isNull);
				case DataType.STRING: return this;
				default: throw new DataTypeError(DataTypeError.InvalidCastError);
			}
		}

		public override int compareTo(AbstractData another)
		{
			if (this.isNull && another.isNull) return 0;
			if (this.isNull) return -1;
			if (another.isNull) return 1;
            // Other operands are compared as text: against an IntData 10, the string "9" comes out
            // greater because '9' is compared with '1'.
            return string.CompareOrdinal(this._Value, another.AsString);
		}

		public override int compareSameType(AbstractData another)
		{
			if (this.isNull && another.isNull) return 0;
			if (this.isNull) return -1;
			if (another.isNull) return 1;
            return string.CompareOrdinal(this._Value, ((StringData)another)._Value);
		}

		#endregion

        public override int GetHashCode()
        {
            // Null and empty both hash to 0, matching their equal ordering in the comparisons.
            return this.isNull ? 0 : this._Value.GetHashCode();
        }
	}
}
