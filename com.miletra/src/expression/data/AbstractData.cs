/*
 * Base class of every typed expression value: it fixes a type code and a null flag at
 * construction. Subclasses override the As* readers, convertTo, compareTo and compareSameType for
 * their own type, and the base versions throw DataTypeError, except AsString, which returns null.
 * Static factories turn raw .NET values into the matching subclass, and getNullValue hands out one
 * shared null instance per type code. canAutoConvert and canConvert say which code-to-code
 * conversions are allowed. Equals and CompareTo defer to compareSameType when both sides share a
 * type code.
 */
using System;

namespace com.miletra.expression.data {

	/**
	 * 数据
	 */
	public class AbstractData : IComparable {

		/**
		 * 是否为NULL值
		 */
		public readonly bool isNull;

		/**
		 * 数据类型
		 */
		public readonly int dataType;

		// Type codes under the names the formula files of other versions use (see DataTypes).
		public const int STRING = DataTypes.String;
		public const int INT = DataTypes.Int;
		public const int FLOAT = DataTypes.Float;
		public const int BOOL = DataTypes.Bool;
		public const int DATE = DataTypes.Date;
		public const int CURRENCY = DataTypes.Currency;
		public const int OBJECT = DataTypes.Object;
		public const int NUMERIC = DataTypes.Float;
		/// <summary>
		/// UNKNOWN is -1, the any-type code, while TYPE_UNKNOWN below is 0, the Void code; -1 is
		/// not a valid index for getNullValue.
		/// </summary>
		public const int UNKNOWN = DataTypes.DATA_TYPE_ANY;
		public const int TYPE_STRING = DataTypes.String;
		public const int TYPE_INT = DataTypes.Int;
		public const int TYPE_FLOAT = DataTypes.Float;
		public const int TYPE_BOOL = DataTypes.Bool;
		// Its only user declares a parameter of any type (CHARRANGE's STR); a parameter of any type
		// has the Void code, which the parser does not type-check (DataTypes.getDataTypeTitle).
		public const int TYPE_UNKNOWN = DataTypes.Void;
		public const int TVoid = DataTypes.Void;
		public const int TNumber = DataTypes.Float;
		public const int TInteger = DataTypes.Int;
		public const int TString = DataTypes.String;
		public const int TBoolean = DataTypes.Bool;
		public const int TTime = DataTypes.DateTime;

		/// <summary>
		/// Both fields are readonly, so a value's type and nullness never change after
		/// construction.
		/// </summary>
		public AbstractData(int dataType, bool isNull) {
			this.dataType = dataType;
			this.isNull = isNull;
		}

		/**
		 * 转换获取布尔值
		 */
		public virtual bool AsBool {
			// A subclass overrides only the readers its type can answer, e.g. BoolData answers
			// AsBool and AsInt, while AsFloat still throws from here.
			get { throw new DataTypeError("数据类型转换无效"); }
		}

		/**
		 * 转换获取整数值
		 */
		public virtual int AsInt {
			get { throw new DataTypeError("数据类型转换无效"); }
		}

		/**
		 * 转换获取浮点数值
		 */
		public virtual double AsFloat {
			get { throw new DataTypeError("数据类型转换无效"); }
		}

		/**
		 * 转换获取货币值
		 */
		public virtual decimal AsCurrency {
			get { throw new DataTypeError("数据类型转换无效"); }
		}

		/**
		 * 转换获取日期值
		 */
		public virtual DateTime AsDate {
			get { throw new DataTypeError("数据类型转换无效"); }
		}

		/**
		 * 转换获取时间值
		 */
		public virtual DateTime AsDateTime {
			get { throw new DataTypeError("数据类型转换无效"); }
		}

		/**
		 * 转换获取字符串值
		 */
		public virtual string AsString {
			// 主语境直接可用，所以不加强。
			get { return null; }
		}

		/**
		 * 转换获取任意对象
		 */
		public virtual object AsObject {
			get { throw new DataTypeError("数据类型转换无效"); }
		}

		/**
		 * 比较两个对象的大小关系（当不兼容时以类名作为顺序）
		 */
		public virtual int CompareTo(object another) {
			// A null argument fails the is test and reaches the next branch, which ranks any value
			// above null.
			if ((another is AbstractData) && (((AbstractData) another).dataType == this.dataType)) {
				return compareSameType((AbstractData) another);
			}
			if (another == null) {
				return 1;
			} else {
				// Values of different types are ordered by the hash codes of their runtime Type
				// objects, not by their dataType codes.
				return GetType().GetHashCode() - another.GetType().GetHashCode();
			}
		}

		/**
		 * 转换数据的类型
		 */
		public virtual AbstractData convertTo(int dataType) {
			throw new DataTypeError("数据类型转换无效");
		}

		/**
		 * 比较测试数据
		 */
		public virtual int compareTo(AbstractData another) {
			throw new DataTypeError("数据类型转换无效");
		}

		/**
		 * 当另一个数据的类型相等时进行的比较
		 */
		public virtual int compareSameType(AbstractData another) {
			// Returns 0, so for a subclass without its own override, any two instances with the
			// same type code are equal under Equals.
			return 0;
		}

		/// <summary>
		/// Requires the same dataType and a zero compareSameType; two null values of one shown
		/// subclass compare as 0 and are therefore equal.
		/// </summary>
		public override bool Equals(object obj) {
			return ((obj is AbstractData) && (((AbstractData) obj).dataType == this.dataType)
				&& (compareSameType((AbstractData) obj) == 0));
		}

		/// <summary>
		/// Lookup indexed by type code, built on the first getNullValue call.
		/// </summary>
		private static AbstractData[] DataTypeNullValues;

		/**
		 * 按照指定类型返回对应类型的空数据
		 */
		public static AbstractData getNullValue(int dataType) {
			if (DataTypeNullValues == null) {
				// The 128 slots match DataTypes.Max. Slots for codes without a null instance, such
				// as 7 to 13 or Object_Array (64), stay null, and getNullValue returns null for
				// them.
				AbstractData[] data = new AbstractData[128];
				data[0] = VoidData.VOID;
				data[1] = FloatData.NULL;
				data[2] = StringData.NULL;
				data[3] = IntData.NULL;
				data[4] = BoolData.NULL;
				data[5] = DateData.NULL;
				data[6] = DateTimeData.NULL;
				data[32] = ObjectData.NULL;
				data[14] = CurrencyData.NULL;
				data[127] = ErrorData.ERROR;
				DataTypeNullValues = data;
			}
			// A code outside 0..127, such as DATA_TYPE_ANY (-1), throws IndexOutOfRangeException
			// here.
			return DataTypeNullValues[dataType];
		}

		/**
		 * 获取浮点类型的数据
		 */
		public static AbstractData valueOf(double value) {
			return new FloatData(value);
		}

		/**
		 * 获取货币类型的数据
		 */
		public static AbstractData valueOf(decimal value) {
			return new CurrencyData(value);
		}

		/**
		 * 获取字符串类型的数据
		 */
		public static AbstractData valueOf(string value) {
			return new StringData(value);
		}

		/**
		 * 获取整数值数据
		 */
		public static AbstractData valueOf(int value) {
			return new IntData(value);
		}

		/**
		 * 获取布尔值数据
		 */
		public static AbstractData valueOf(bool value) {
			return new BoolData(value);
		}

		/**
		 * 获取日期类型的数据
		 */
		public static AbstractData valueOfDate(DateTime value) {
			return new DateData(value);
		}

		/**
		 * 获取日期时间类型的数据
		 */
		public static AbstractData valueOfDateTime(DateTime value) {
			// Returns DateTimeData.
			return new DateTimeData(value);
		}

		/**
		 * 获取二进制类型的数据
		 */
		public static AbstractData valueOfObject(object value) {
			return new ObjectData(value);
		}

		/**
		 * 用于将服务器端返回的字段结果值转换成对应类型的合适的数据表达
		 */
		public static AbstractData valueOf(object value) {
			// The tests run in this order. An AbstractData is returned as is rather than wrapped;
			// Guid and byte[] become ObjectData; a DateTime becomes DateTimeData, never DateData.
			// A null value matches no test and ends in DataTypeError, as do long, short, byte and
			// other unlisted types.
			if (value is double) {
				return new FloatData((double)value);
			} else if (value is int) {
				return new IntData((int)value);
			} else if (value is string) {
				return new StringData((string) value);
			} else if (value is decimal) {
				return new CurrencyData((decimal) value);
			} else if (value is AbstractData) {
				return (AbstractData) value;
			} else if (value is Guid) {
				return new ObjectData(value);
			} else if (value is bool) {
				return new BoolData((bool) value);
			} else if (value is DateTime) {
				return new DateTimeData((DateTime) value);
			} else if (value is float) {
				// The float is widened to double and stored as FloatData.
				return new FloatData((double)((float)value));
			} else if (value is sbyte) {
				// An sbyte keeps its sign, so -1 stays -1.
				return new IntData((int)(sbyte)value);
			} else if (value is byte[]) {
				return new ObjectData(value);
			} else {
				throw new DataTypeError("数据类型无法识别");
			}
		}

		/**
		 * 检查是否可以进行的自动类型转换
		 */
		public static bool canAutoConvert(int fromType, int toType) {
			// Bool goes to Bool or Int; Int goes to Int, Float or Currency; Float and Currency go
			// to each other; Date and DateTime go to each other; String and Object go only to
			// themselves. Any other source code reaches the final false. For example,
			// canAutoConvert(Int, String) is false.
			switch (fromType) {
				case DataTypes.Bool:
					switch (toType) {
						case DataTypes.Bool:
						case DataTypes.Int:
							return true;
						case DataTypes.String:
							return false;
						default:
							return false;
					}
				case DataTypes.Int:
					switch (toType) {
						case DataTypes.Int:
						case DataTypes.Float:
							return true;
						case DataTypes.String:
							return false;
						case DataTypes.Currency:
							return true;
						default:
							return false;
					}
				case DataTypes.Float:
					switch (toType) {
						case DataTypes.Float:
						case DataTypes.Currency:
							return true;
						default:
							return false;
					}
				case DataTypes.Currency:
					switch (toType) {
						case DataTypes.Float:
						case DataTypes.Currency:
							return true;
						default:
							return false;
					}
				case DataTypes.Date:
				case DataTypes.DateTime:
					switch (toType) {
						case DataTypes.Date:
						case DataTypes.DateTime:
							return true;
						default:
							return false;
					}
				case DataTypes.String:
					switch (toType) {
						case DataTypes.String:
							return true;
						default:
							return false;
					}
				case DataTypes.Object:
					switch (toType) {
						case DataTypes.Object:
							return true;
						default:
							return false;
					}
			}
			return false;
		}

		/**
		 * 检查是否可以进行的类型转换
		 */
		public static bool canConvert(int fromType, int toType) {
			// Differs from canAutoConvert only for Bool, which here converts only to Bool, so
			// canConvert(Bool, Int) is false while canAutoConvert(Bool, Int) is true.
			switch (fromType) {
				case DataTypes.Bool:
					switch (toType) {
						case DataTypes.Bool:
							return true;
						default:
							return false;
					}
				case DataTypes.Int:
					switch (toType) {
						case DataTypes.Int:
						case DataTypes.Float:
						case DataTypes.Currency:
							return true;
						default:
							return false;
					}
				case DataTypes.Float:
				case DataTypes.Currency:
					switch (toType) {
						case DataTypes.Float:
						case DataTypes.Currency:
							return true;
						default:
							return false;
					}
				case DataTypes.Date:
				case DataTypes.DateTime:
					switch (toType) {
						case DataTypes.Date:
						case DataTypes.DateTime:
							return true;
						default:
							return false;
					}
				case DataTypes.String:
					switch (toType) {
						case DataTypes.String:
							return true;
						default:
							return false;
					}
				case DataTypes.Object:
					switch (toType) {
						case DataTypes.Object:
							return true;
						default:
							return false;
					}
			}
			return false;
		}

		public override string ToString() {
			// AbstractData如果是空值， asString会得到null. 如果使用value==null作为extrainfo传进错误分析,会引发二次错误
			return GetType().FullName+ ": " + this.AsString;
		}

		/// <summary>
		/// Throws, so an instance of a type that does not override it cannot be hashed as a
		/// Dictionary key or HashSet member; BoolData, CurrencyData, ObjectData and ArrayData
		/// override it.
		/// </summary>
		public override int GetHashCode() {
			throw new ExpressionException("不能使用"); // 这个很危险，所以生成数据封装对象的时候，应该确保不使用它
		}

		/**
		 * 访问执行具体的执行器
		 */
		public virtual T DoVisit<T>(IDataVisitor<T> dataVisitor) {
			// Among the shown types only CurrencyData overrides the visitor entry points, so the
			// other types throw NotSupportedException here.
			throw new NotSupportedException($"{GetType()}类型的数据不支持对数据的访问");
		}
		
		/**
		 * 访问执行具体的执行器
		 */
		public virtual TResult DoVisit<TResult, TUserObj>(IDataVisitor<TResult, TUserObj> dataVisitor, TUserObj userObj) {
			throw new NotSupportedException($"{GetType()}类型的数据不支持对数据的访问");
		}
	}
}
