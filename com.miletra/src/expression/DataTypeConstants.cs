/*
 * Gives alternate names for the `DataTypes` codes. Here `NUMBER` is the float code, while
 * `DataType.NUMBER` is the currency code.
 */
namespace com.miletra.expression {

	/// <summary>
	/// 数据类型代码（又一组名称，代码同 DataTypes）.
	/// NUMBER、INTEGER_NUMBER、INTEGER 是三种数值类型：浮点、货币（定点）、整数.
	/// </summary>
	public static class DataTypeConstants {

		/// <summary>
		/// Float, unlike `DataType.NUMBER`, which is currency.
		/// </summary>
		public const int NUMBER = DataTypes.Float;

		public const int INTEGER_NUMBER = DataTypes.Currency;

		public const int INTEGER = DataTypes.Int;

		public const int STRING = DataTypes.String;

		public const int TYPE_UNKNOWN = DataTypes.DATA_TYPE_ANY;
	}

	/// <summary>
	/// 数据类型代码（Java 接口常量的名称，代码同 DataTypes）.
	/// </summary>
	public static class DataType_Fields {

		public const int TYPE_STRING = DataTypes.String;

		public const int TYPE_FLOAT = DataTypes.Float;

		public const int TYPE_INT = DataTypes.Int;
	}
}
