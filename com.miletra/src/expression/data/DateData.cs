/*
 * Wraps a DateTime as an expression DATE value, with a null flag kept by the AbstractData base. A
 * null instance stores DEFAULT, so accessors that ignore the flag still return a valid date, while
 * AsString and AsObject return null. convertTo produces DATETIME or STRING wrappers and throws
 * DataTypeError for any other target. compareTo accepts any AbstractData through its AsDate
 * accessor, while compareSameType reads the other DateData directly, and both order nulls before
 * every non-null value.
 */
using System;
using com.miletra.text;

namespace com.miletra.expression.data
{
	/// <summary>
	/// 日期类型值.
	/// </summary>
	public sealed class DateData : AbstractData
	{
		/// <summary>
		/// 缺省值: 2000-01-01
		/// </summary>
		public static readonly DateTime DEFAULT = new DateTime(2000, 1, 1);
		
		/// <summary>
		/// 默认的空值.
		/// </summary>
		public static readonly DateData NULL = new DateData();

		private DateTime _Value;

		#region Constructors

		/// <summary>
		/// 缺省构造器.
		/// </summary>
		public DateData() : base(DataType.DATE, true)
		{
            this._Value = DEFAULT;
		}
		
		/// <summary>
		/// 构造器.
		/// </summary>
		/// <param name="value">包含的日期值</param>
		public DateData(DateTime value) : base(DataType.DATE, false)
		{
			// The time part is kept as given and nothing here truncates it to midnight, so callers
			// wanting a pure date pass DateTime.Date or use toDate.
			this._Value = value;
		}

		/// <summary>
		/// 构造器.
		/// </summary>
		/// <param name="value">包含的日期值</param>
		/// <param name="isNull">是否是空值</param>
		public DateData(DateTime value, bool isNull) : base(DataType.DATE, isNull)
		{
            // A null value always holds DEFAULT rather than the passed date, so two nulls hash
            // alike and AsDate never yields a stray value.
            this._Value = isNull ? DEFAULT : value;
		}
		#endregion

		#region Properties and Methods

		/// <summary>
		/// 获取包含的值作为DateTime值。
		/// </summary>
		/// <returns>包含的DateTime值</returns>
		public override DateTime AsDate
		{
			get { return _Value; }
		}

		/// <summary>
		/// 获取包含的值作为DateTime值。
		/// </summary>
		/// <returns>包含的DateTime值</returns>
		public override DateTime AsDateTime
		{
			get { return _Value; }
		}

		/// <summary>
		/// 获取包含的值作为字符串值。
		/// </summary>
		/// <returns>包含的字符串值</returns>
		public override string AsString
		{
			get
			{
                return this.isNull ? null : DataConvert.dateToString(this._Value, null);
			}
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
				case DataType.DATE: return this;
				// The null flag carries over, so a null DATE becomes a null DATETIME holding
				// DEFAULT.
				case DataType.DATETIME: return new DateTimeData(AsDateTime, isNull);
                case DataType.STRING: return new StringData(AsString);
				default: throw new DataTypeError(DataTypeError.InvalidCastError);
			}
		}

		public override int compareTo(AbstractData another)
		{
			if (this.isNull && another.isNull) return 0;
			if (this.isNull) return -1;
			if (another.isNull) return 1;

			// The other operand is compared in its date form: a DateTimeData at 15:00 reduces to
			// midnight of its day through AsDate, so it compares equal to a DateData at midnight
			// of that same day. The raw result is then clamped to -1, 0 or 1.
			int ret = DateTime.Compare(this._Value, another.AsDate);
			if (ret > 0) ret = 1;
			else if (ret < 0) ret = -1;
			return ret;
		}

		public override int compareSameType(AbstractData another)
		{
			if (this.isNull && another.isNull) return 0;
			if (this.isNull) return -1;
			if (another.isNull) return 1;

			long ret = DateTime.Compare(this._Value, ((DateData)another)._Value);
			if (ret > 0) ret = 1;
			else if (ret < 0) ret = -1;
			return (int)ret;
		}

        public override int GetHashCode()
        {
            return this.isNull ? 0 : this._Value.GetHashCode();
        }
		#endregion

		#region static members
		/// <summary>
		/// 将DateTime转换成DateTime类的Date成员
		/// </summary>
		/// <param name="dateTime">源日期时间</param>
		/// <returns>DateTime类的Date成员</returns>
		public static DateTime toDate(DateTime dateTime)
		{
			return dateTime.Date;
		}

        public static DateData today()
        {
            return new DateData(DateTime.Today);
        }

		#endregion
	}
}
