/*
 * Decimal-backed currency value that converts to Int, Float and String and compares against any
 * value that provides AsCurrency. A null value stores 0, so AsCurrency and the visitors see 0, and
 * AsInt and AsFloat also return 0 for null. It is the only shown data type that accepts DoVisit
 * visitors, passing them its decimal.
 */
using System;

namespace com.miletra.expression.data {
	/**
	 * 货币值类
	 */
	public sealed class CurrencyData : AbstractData {

		/**
		 * NULL货币值
		 */
		public static readonly CurrencyData NULL = new CurrencyData();

		private decimal _Value;

		public CurrencyData() : base(DataTypes.Currency, true) {
			_Value = 0m;
		}

		public CurrencyData(double value) : base(DataTypes.Currency, false) {
			// The double-to-decimal cast throws OverflowException for NaN, infinity or values
			// beyond the decimal range.
			_Value = (decimal) value;
		}

		public CurrencyData(double value, bool isNull) : base(DataTypes.Currency, isNull) {
			_Value = isNull ? 0 : (decimal) value;
		}

		public CurrencyData(decimal value) : base(DataTypes.Currency, false) {
			_Value = value;
		}

		public CurrencyData(decimal value, bool isNull) : base(DataTypes.Currency, isNull) {
			_Value = isNull ? 0 : value;
		}

		public override int AsInt {
			get {
				if (isNull) {
					return 0;
				} else {
                    // The cast truncates toward zero, so 2.7 gives 2 and -2.7 gives -2; values
                    // outside the int range throw OverflowException.
                    return (int)_Value;
				}
			}
		}

		public override double AsFloat {
			get {
				if (isNull) {
					return 0;
				} else {
					return (double) _Value;
				}
			}
		}

        public override decimal AsCurrency
        {
			get { return _Value; }
		}

		public override string AsString {
			get {
				if (isNull) {
					return null;
				} else {
					// decimal.ToString() uses the current culture, so the decimal separator
					// depends on the thread's culture.
					String floatStr = _Value.ToString(); // 是否用hash: 计算次数较多，几万几十万级别
					return floatStr;
				}
			}
		}

		public override object AsObject {
			get {
				if (isNull) {
					return null;
				} else {
					return _Value;
				}
			}
		}

		/**
		 * 转换数据类型
		 */
		public override AbstractData convertTo(int dataType) {
			switch (dataType) {
				case DataTypes.Int:
					// The Int and Float conversions carry the null flag along; the String
					// conversion passes null text when this value is null.
					return new IntData(AsInt, isNull);
				case DataTypes.Float:
					return new FloatData(AsFloat, isNull);
				case DataTypes.Currency:
					return this;
				case DataTypes.String:
					return new StringData(AsString);
				default:
					throw new DataTypeError("数据类型转换无效");
			}
		}

		public override int compareTo(AbstractData another) {
			if (isNull && another.isNull) {
				return 0;
			} else if (isNull) {
				return -1;
			} else if (another.isNull) {
				return 1;
			} else {
				// Reads the other side through AsCurrency, so a type without that override throws
				// DataTypeError from the base reader.
				return _Value.CompareTo(another.AsCurrency);
			}
		}

		public override int compareSameType(AbstractData another) {
			if (isNull && another.isNull) {
				return 0;
			} else if (isNull) {
				return -1;
			} else if (another.isNull) {
				return 1;
			} else {
				return _Value.CompareTo(((CurrencyData) another)._Value);
			}
		}

		public override int GetHashCode() {
			if (isNull) {
				return 0;
			} else {
				return _Value.GetHashCode();
			}
		}

        public override T DoVisit<T>(IDataVisitor<T> dataVisitor)
        {
            // Passes the stored value, which is 0 when this value is null.
            return dataVisitor.OnCurrency(_Value);
        }

        public override TResult DoVisit<TResult, TUserObj>(IDataVisitor<TResult, TUserObj> dataVisitor, TUserObj userObj)
        {
            return dataVisitor.OnCurrency(_Value, userObj);
        }
    }
}
