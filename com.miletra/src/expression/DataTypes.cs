/*
 * Defines the integer codes that tag every expression value and maps each code to C# source text
 * and to display titles. The plain codes (Void to Currency, Object, Error) are what AbstractData
 * and its subclasses carry in dataType. The Object_ codes refine Object and are what
 * ObjectData.ObjectType reports; Object_Unknown shares 32 with Object. The string lookups switch
 * only on the plain codes, so Object_ subcodes other than 32, and any unlisted code, fall to the
 * default result.
 */
using System;

namespace com.miletra.expression {

	/**
	 * 数据类型
	 */
	public class DataTypes {

		public const int Void = 0;

		public const int Float = 1;

		public const int String = 2;

		public const int Int = 3;

		public const int Bool = 4;

		public const int Date = 5;

		public const int DateTime = 6;

		/**
		 * 货币类型
		 */
		public const int Currency = 14;

		public const int Object = 32;

		public const int Error = 127;

		/// <summary>
		/// Max equals the length of the table AbstractData.getNullValue indexes by code, so codes
		/// used there must stay below 128.
		/// </summary>
		public const int Max = 128;

		public const int Object_Unknown = 32;

		public const int Object_Guid = 33;

		public const int Object_Text = 34;

		public const int Object_Picture = 35;

		public const int Object_Attachment = 36;

		public const int Object_TimeStamp = 37;

		/// <summary>
		/// ArrayData reports this code from ObjectType while its dataType stays Object.
		/// </summary>
		public const int Object_Array = 64;

		/// <summary>
		/// Names the formula files of other versions use for the same codes.
		/// </summary>
		public const int DOUBLE = Float;
		public const int INT = Int;
		public const int DECIMAL = Currency;
		public const int ERROR = Error;
		public const int DATATYPE_FLOAT = Float;
		public const int DATATYPE_STRING = String;
		public const int DATATYPE_DECIMAL = Currency;
		public const int DATATYPE_INT = Int;
		public const int DATATYPE_BOOLEAN = Bool;
		public const int DATATYPE_ERROR = Error;
		public const int DATATYPE_DATE = Date;
		/// <summary>
		/// DATATYPE_TIME maps to the DateTime code rather than a separate time code, and
		/// DATATYPE_BINARY maps to the generic Object code.
		/// </summary>
		public const int DATATYPE_TIME = DateTime;
		public const int DATATYPE_BINARY = Object;
		public const int DATA_TYPE_STRING = String;
		public const int DATA_TYPE_INT = Int;
		public const int DATA_TYPE_BOOL = Bool;
		public const int DATA_TYPE_DATE = Date;

		/// <summary>
		/// A result type known only when the expression runs (any type); no data has this code.
		/// </summary>
		public const int DATA_TYPE_ANY = -1;

		/// <summary>
		/// Private, so the class is used only through its constants and static lookups.
		/// </summary>
		private DataTypes() {
		}

		/// <summary>
		/// Returns the C# type name for a code. Date and DateTime both give "DateTime", and Error
		/// has no entry, so it gives "!ERROR!" like any unknown code.
		/// </summary>
		public static string getRawType(int dataType) {
			switch (dataType) {
				case Void:
					return "void";
				case Bool:
					return "bool";
				case Int:
					return "int";
				case Float:
					return "double";
				case Currency:
					return "decimal";
				case Date:
					return "DateTime";
				case DateTime:
					return "DateTime";
				case String:
					return "String";
				case Object:
					return "Object";
				default:
					return "!ERROR!";
			}
		}

		/// <summary>
		/// Returns the name of the data class that holds values of a code, e.g. Currency (14) gives
		/// "CurrencyData"; unlike getRawType, this lookup lists Error.
		/// </summary>
		public static string getInstanceType(int dataType) {
			switch (dataType) {
				case Void:
					return "VoidData";
				case Bool:
					return "BoolData";
				case Int:
					return "IntData";
				case Float:
					return "FloatData";
				case Currency:
					return "CurrencyData";
				case Date:
					return "DateData";
				case DateTime:
					return "DateTimeData";
				case String:
					return "StringData";
				case Object:
					return "ObjectData";
				case Error:
					return "ErrorData";
				default:
					return "!ERROR!";
			}
		}

		/// <summary>
		/// Returns the AbstractData reader property for a code; Void has no reader and gives
		/// "!ERROR!".
		/// </summary>
		public static string getRawTypeReadMethod(int dataType) {
			switch (dataType) {
				case Bool:
					return "AsBool";
				case Int:
					return "AsInt";
				case Float:
					return "AsFloat";
				case Currency:
					return "AsCurrency";
				case Date:
					return "AsDate";
				case DateTime:
					return "AsDateTime";
				case String:
					return "AsString";
				case Object:
					return "AsObject";
				default:
					return "!ERROR!";
			}
		}

		/// <summary>
		/// Returns a C# literal for the empty value of a code, e.g. "0m" for Currency and an
		/// escaped pair of quotes, the empty string literal, for String.
		/// </summary>
		public static string getRawDefault(int dataType) {
			switch (dataType) {
				case Void:
					return "void";
				case Bool:
					return "false";
				case Int:
					return "0";
				case Float:
					return "0.0";
				case Currency:
					return "0m";
				case Date:
					return "0";
				case DateTime:
					return "0";
				case String:
					return "\"\"";
				case Object:
					return "null";
				default:
					return "!ERROR!";
			}
		}

		/// <summary>
		/// Returns a Chinese title. For Void it reads as any type when isParam is true and as no
		/// return value otherwise; Error and every unlisted code get the error-type title.
		/// </summary>
		public static string getDataTypeTitle(int dataType, bool isParam) {
			switch (dataType) {
				case Void:
					return isParam ? "任何类型" : "无返回值";
				case Bool:
					return "布尔类型";
				case Int:
					return "整数类型";
				case Float:
					return "浮点类型";
				case Currency:
					return "货币类型";
				case Date:
					return "日期类型";
				case DateTime:
					return "时间类型";
				case String:
					return "字符类型";
				case Object:
					return "二进制类型";
				default:
					return "错误类型";
			}
		}

	}
}
