/*
 * Boolean expression value with shared NULL, TRUE and FALSE instances. A null value stores false,
 * so its readers give false and 0 rather than throwing. It converts to Int (1 or 0) and to String
 * (the Chinese words for yes and no), and it orders null before false and false before true.
 */
using System;

namespace com.miletra.expression.data {
	/**
	 * 布尔值类
	 */
	public sealed class BoolData : AbstractData {

		/**
		 * NULL布尔值
		 */
		public static readonly BoolData NULL = new BoolData();

		/**
		 * true布尔值
		 */
		public static readonly BoolData TRUE = new BoolData(true);

		/**
		 * false布尔值
		 */
		public static readonly BoolData FALSE = new BoolData(false);

		private bool _Value;

		public BoolData() : base(DataTypes.Bool, true) {
			_Value = false;
		}

		public BoolData(bool value) : base(DataTypes.Bool, false) {
			_Value = value;
		}

		public BoolData(bool value, bool isNull) : base(DataTypes.Bool, isNull) {
			// Forcing false for null keeps AsBool, AsInt and GetHashCode the same for every null
			// BoolData.
			_Value = isNull ? false : value;
		}

		public override bool AsBool {
			get { return _Value; }
		}

		public override int AsInt {
			get { return _Value ? 1 : 0; }
		}

		public override string AsString {
			get {
				if (isNull) {
					return null;
				} else {
					return _Value ? "是" : "否";
				}
			}
		}

		public override object AsObject {
			get {
				if (isNull) {
					return null;
				} else {
					return _Value ? true : false;
				}
			}
		}

		public override AbstractData convertTo(int dataType) {
			switch (dataType) {
				case DataTypes.Bool:
					return this;
				case DataTypes.Int:
					return new IntData(AsInt, isNull);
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
				return (_Value ? 1 : 0) - (another.AsBool ? 1 : 0);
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
				// Casts without a check, so the argument must be a BoolData, as it is when Equals
				// and CompareTo call this after matching dataType.
				return (_Value ? 1 : 0) - (((BoolData) another)._Value ? 1 : 0);
			}
		}

		public override int GetHashCode() {
			// Gives 4 for null, 3 for true and 5 for false; for true, 1 + 2 = 3.
			return (isNull ? 0 : 1) + (_Value ? 2 : 4);
		}
    }
}
