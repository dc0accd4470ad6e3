namespace com.miletra.expression {

	/// <summary>
	/// 数据类型代码（大写名称），与 DataTypes 相同的代码：AbstractData.getNullValue
	/// 按这些代码取各类型的空值（1 FloatData、2 StringData、3 IntData、4 BoolData、
	/// 5 DateData、6 DateTimeData、14 CurrencyData、32 ObjectData、127 ErrorData、0 VoidData）.
	/// </summary>
	public static class DataType {

		public const int VOID = DataTypes.Void;

		public const int FLOAT = DataTypes.Float;

		public const int STRING = DataTypes.String;

		public const int INT = DataTypes.Int;

		public const int BOOL = DataTypes.Bool;

		public const int DATE = DataTypes.Date;

		public const int DATETIME = DataTypes.DateTime;

		public const int CURRENCY = DataTypes.Currency;

		public const int OBJECT = DataTypes.Object;

		public const int ERROR = DataTypes.Error;

		/// <summary>
		/// 数值（定点小数，即货币类型）。FieldDataNode 以 NUMBER、FLOAT、DISCRETE 三者列举全部数值类型
		/// （可汇总合并、SQL中按0补空），所以三者分别是货币、浮点、整数.
		/// </summary>
		public const int NUMBER = DataTypes.Currency;

		/// <summary>离散数值（整数）</summary>
		public const int DISCRETE = DataTypes.Int;

		/// <summary>不产生值的结点（如维度全开、汇总合并的限定）</summary>
		public const int NOTHING = DataTypes.Void;

		/// <summary>运算不支持这样的操作数类型</summary>
		public const int NOTSUPPORT = DataTypes.Error;

		/// <summary>运行时才知道的类型</summary>
		public const int UNKNOWN = DataTypes.DATA_TYPE_ANY;
	}
}
