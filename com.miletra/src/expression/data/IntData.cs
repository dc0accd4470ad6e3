/*
 * Holds an int as an expression INT value, storing 0 for null instances so numeric accessors
 * return 0 without checking the flag. It converts to BOOL by a non-zero test, to CURRENCY and
 * FLOAT by widening, and to STRING through Convert.ToString; other targets in convertTo throw
 * DataTypeError. Comparisons put nulls first and otherwise return the raw difference of the two
 * ints rather than a clamped sign. The DoVisit overloads pass the raw int to a visitor's OnInt.
 */
using System;
using com.miletra.text;

namespace com.miletra.expression.data
{
    /// <summary>
    /// 整数类型值的容器.
    /// </summary>
    /// <remarks>
    /// 本类型对应的.NET Framework 是 int 类型.
    /// 可以通过MappingType指定传递整数值时的类型.
    /// </remarks>
    public sealed class IntData : AbstractData
    {
        /// <summary>
        /// Shared instances: NULL is flagged null, while ONE and ZERO are non-null constants.
        /// </summary>
        public static readonly IntData NULL = new IntData();
        public static readonly IntData ONE = new IntData(1);
        public static readonly IntData ZERO = new IntData(0);

        private int _Value;

        #region Constructors

        /// <summary>
        /// 缺省构造器.
        /// </summary>
        public IntData()
            : base(DataType.INT, true)
        {
            this._Value = 0;
        }

        /// <summary>
        /// 构造器.
        /// </summary>
        /// <param name="value">包含的整数值</param>
        public IntData(int value)
            : base(DataType.INT, false)
        {
            this._Value = value;
        }

        /// <summary>
        /// 构造器.
        /// </summary>
        /// <param name="value">包含的整数值</param>
        /// <param name="isNull">是否是空值</param>
        public IntData(int value, bool isNull)
            : base(DataType.INT, isNull)
        {
            this._Value = isNull ? 0 : value;
        }
        #endregion

        #region Properties and Methods

        /// <summary>
        /// 获取包含的值作为bool值。
        /// </summary>
        /// <returns>包含的bool值</returns>
        public override bool AsBool
        {
            // Any non-zero value is true; a null instance stores 0 and so reads false.
            get { return this._Value != 0 ? true : false; }
        }


        public override decimal AsCurrency
        {
            get { return this.isNull ? new Decimal(0) : new Decimal(this._Value); }
        }

        /// <summary>
        /// 获取包含的值作为int值。
        /// </summary>
        /// <returns>包含的int值</returns>
        public override int AsInt
        {
            get { return this._Value; }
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
                // Null yields a null string, which StringData also treats as null after a STRING
                // conversion.
                return this.isNull ? null : Convert.ToString(this._Value);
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
                case DataType.INT: return this;
                case DataType.CURRENCY: return new CurrencyData(AsCurrency);
                // FLOAT keeps the null flag, whereas the CURRENCY case passes only the value,
                // which is 0 for null.
                case DataType.FLOAT: return new FloatData(AsFloat, isNull);
                case DataType.STRING: return new StringData(AsString);
                default: throw new DataTypeError(DataTypeError.InvalidCastError);
            }
        }

        public override int compareTo(AbstractData another)
        {
            if (this.isNull && another.isNull) return 0;
            if (this.isNull) return -1;
            if (another.isNull) return 1;
            // Returns the difference, not -1/0/1: 7 against 3 gives 4. Another type is read
            // through AsInt, so a FloatData 2.6 rounds to 3 and compares equal to IntData 3.
            return this._Value - another.AsInt;
        }

        public override int compareSameType(AbstractData another)
        {
            if (this.isNull && another.isNull) return 0;
            if (this.isNull) return -1;
            if (another.isNull) return 1;
            // Same difference rule, but the operand must be an IntData or the cast throws
            // InvalidCastException.
            return this._Value - ((IntData)another)._Value;
        }

        public override int GetHashCode()
        {
            // The int itself is the hash, so null and a stored 0 both hash to 0.
            return this.isNull ? 0 : this._Value;
        }


        public override T DoVisit<T>(IDataVisitor<T> dataVisitor)
        {
            // The visitor receives the bare int and not the null flag; a null instance passes 0.
            return dataVisitor.OnInt(this._Value);
        }


        public override TResult DoVisit<TResult, TUserObj>(IDataVisitor<TResult, TUserObj> dataVisitor, TUserObj userObj)
        {
            return dataVisitor.OnInt(this._Value, userObj);

        }
        #endregion

    }
}
