/*
 * Holds a double as an expression FLOAT value, with a null flag from the base and a stored 0 for
 * null instances. Accessors convert to int by rounding, to decimal for CURRENCY, and to text
 * through DataConvert.formatNumber; convertTo builds INT, CURRENCY or STRING wrappers from them
 * and throws DataTypeError for other targets. Both comparison methods order nulls first and then
 * defer to double.CompareTo, and the DoVisit overloads hand the raw double to a visitor's OnFloat.
 */
using System;
using com.miletra.text;

namespace com.miletra.expression.data
{
    /// <summary>
    /// 浮点数值类型.
    /// </summary>
    /// <remarks>
    /// 本类型对应的.NET Framework原始类型是double。
    /// 我们不直接使用float，是为了增强数据范围，减少运行时类型转换造成的数据损失。
    /// 可以通过MappingType指定传递浮点数时的类型.
    /// </remarks>
    public sealed class FloatData : AbstractData
    {
        public static readonly FloatData NULL = new FloatData();

        private double _Value;

        #region Constructors

        /// <summary>
        /// 缺省构造器.
        /// </summary>
        public FloatData()
            : base(DataType.FLOAT, true)
        {
            this._Value = 0;
        }

        /// <summary>
        /// 构造器.
        /// </summary>
        /// <param name="value">包含的浮点数值</param>
        public FloatData(double value)
            : base(DataType.FLOAT, false)
        {
            this._Value = value;
        }

        /// <summary>
        /// 构造器.
        /// </summary>
        /// <param name="value">包含的浮点数值</param>
        /// <param name="isNull">是否是空值</param>
        public FloatData(double value, bool isNull)
            : base(DataType.FLOAT, isNull)
        {
            this._Value = isNull ? 0 : value;
        }
        #endregion

        #region Properties and Methods

        /// <summary>
        /// 获取包含的值作为int值。
        /// </summary>
        /// <returns>包含的int值</returns>
        public override int AsInt
        {
            // Math.Round defaults to banker's rounding, so 2.5 gives 2 and 3.5 gives 4; a null
            // value yields 0 because 0 is stored.
            get { return (int)Math.Round(this._Value); }
        }

        public override decimal AsCurrency
        {
            // new Decimal(double) throws OverflowException for NaN, infinities or magnitudes
            // beyond the decimal range.
            get { return this.isNull ? new Decimal(0) : new Decimal(this._Value); }
        }

        /// <summary>
        /// 获取包含的值作为double值。
        /// </summary>
        /// <returns>包含的double值</returns>
        public override double AsFloat
        {
            get { return this._Value; }
        }

        /// <summary>
        /// 获取包含的值作为字符串值。
        /// </summary>
        /// <returns>包含的字符串值</returns>
        public override string AsString
        {
            get
            {
                return this.isNull ? null : DataConvert.formatNumber(this._Value, true);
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
                case DataType.INT: return new IntData(AsInt, isNull);
                // CurrencyData gets no null flag here; a null FLOAT arrives as 0 through
                // AsCurrency.
                case DataType.CURRENCY: return new CurrencyData(AsCurrency);
                case DataType.FLOAT: return this;
                case DataType.STRING: return new StringData(AsString);
                default: throw new DataTypeError(DataTypeError.InvalidCastError);
            }
        }

        public override int compareTo(AbstractData another)
        {
            if (this.isNull && another.isNull) return 0;
            if (this.isNull) return -1;
            if (another.isNull) return 1;
            // A value of another type is read through AsFloat, so an IntData 3 compares equal to a
            // FloatData 3.0; double.CompareTo orders NaN below every number.
            return this._Value.CompareTo(another.AsFloat);
        }

        public override int compareSameType(AbstractData another)
        {
            if (this.isNull && another.isNull) return 0;
            if (this.isNull) return -1;
            if (another.isNull) return 1;
            return this._Value.CompareTo(((FloatData)another)._Value);
        }

        public override int GetHashCode()
        {
            // The cast truncates toward zero, so 2.1 and 2.9 share hash 2, while equal doubles
            // still hash alike.
            return this.isNull ? 0 : (int)this._Value;
        }


        public override T DoVisit<T>(IDataVisitor<T> dataVisitor)
        {
            // Passes the raw double even for a null instance, where it is 0; the visitor does not
            // receive the null flag.
            return dataVisitor.OnFloat(this._Value);
        }


        public override TResult DoVisit<TResult, TUserObj>(IDataVisitor<TResult, TUserObj> dataVisitor, TUserObj userObj)
        {
            return dataVisitor.OnFloat(this._Value, userObj);

        }
        #endregion
    }
}
