/*
 * Wraps a DateTime with its time of day as an expression DATETIME value, mirroring DateData: null
 * instances hold DateData.DEFAULT and report null from AsString and AsObject. AsDate strips the
 * time through DateData.toDate, which is how a DATE conversion loses the clock part. compareTo
 * reads the other operand through AsDateTime and clamps the result to -1, 0 or 1, with nulls
 * ordered first.
 */
using System;
using com.miletra.text;

namespace com.miletra.expression.data
{
	/// <summary>
	/// 日时类型值的容器.
	/// </summary>
	public sealed class DateTimeData : AbstractData
	{
		/// <summary>
		/// 空值
		/// </summary>
		public static readonly DateTimeData NULL = new DateTimeData();

		private DateTime _Value;

		#region Constructors

		/// <summary>
		/// 缺省构造器.
		/// </summary>
		public DateTimeData() : base(DataType.DATETIME, true)
		{
			// Same default as DateData, so null dates and null date-times store identical values.
			this._Value = DateData.DEFAULT;
		}

		/// <summary>
		/// 构造器.
		/// </summary>
		/// <param name="value">包含的日时值</param>
		public DateTimeData(DateTime value) : base(DataType.DATETIME, false)
		{
			this._Value = value;
		}

		/// <summary>
		/// 构造器.
		/// </summary>
		/// <param name="value">包含的日时值</param>
		/// <param name="isNull">是否是空值</param>
		public DateTimeData(DateTime value, bool isNull) : base(DataType.DATETIME, isNull)
		{
            this._Value = isNull ? DateData.DEFAULT : value;
		}
		#endregion

		#region Properties and Methods

		/// <summary>
		/// 获取包含的值作为DateTime值。
		/// </summary>
		/// <returns>包含的DateTime值</returns>
		public override DateTime AsDate
		{
			get { return DateData.toDate(this._Value); }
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
                return this.isNull ? null : DataConvert.timeToString(this._Value, null);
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
				// Keeps the null flag and drops the time of day: 15:30 on a given day becomes
				// midnight of that day.
				case DataType.DATE: return new DateData(AsDate, isNull);
				case DataType.DATETIME: return this;
				case DataType.STRING: return new StringData(AsString);
				default: throw new DataTypeError(DataTypeError.InvalidCastError);
			}
		}

		public override int compareTo(AbstractData another)
		{
			if (this.isNull && another.isNull) return 0;
			if (this.isNull) return -1;
			if (another.isNull) return 1;

			// A DateData operand supplies its stored value through AsDateTime, normally midnight,
			// so a DATETIME at 15:00 compares greater than a DATE for the same day and returns 1.
			long ret = DateTime.Compare(this._Value, another.AsDateTime);
			if (ret > 0) ret = 1;
			else if (ret < 0) ret = -1;
			return (int)ret;
		}

		public override int compareSameType(AbstractData another)
		{
			if (this.isNull && another.isNull) return 0;
			if (this.isNull) return -1;
			if (another.isNull) return 1;

			long ret = DateTime.Compare(this._Value, ((DateTimeData)another)._Value);
			if (ret > 0) ret = 1;
			else if (ret < 0) ret = -1;
			return (int)ret;
		}

        public override int GetHashCode()
        {
            return this.isNull ? 0 : this._Value.GetHashCode();
        }
		#endregion
	}
}
