using System;
using System.Collections.Generic;
using System.Globalization;

namespace CaltaFen.JavaLib.Util
{
	/// <summary>
	///     参数信息
	/// </summary>
	public class ParamInfo
	{
		/// <summary>
		///     参数本质
		/// </summary>
		public readonly ParamType PType;
		/// <summary>
		///     参数类型
		/// </summary>
		public readonly Type ValueType;
		/// <summary>
		///     参数值
		/// </summary>
		public readonly object Value;
		/// <summary>
		///     参数值类型，返回特定格式的字符串
		/// </summary>
		private static readonly Dictionary<Type, GetResult> _typeGetResultDic;
		/// <summary>
		///     初始化
		/// </summary>
		static ParamInfo()
		{
			_typeGetResultDic = new Dictionary<Type, GetResult>();
			_typeGetResultDic.Add(typeof(string), GetStrResult);
			_typeGetResultDic.Add(typeof(Int32), GetNormalResult);
			_typeGetResultDic.Add(typeof(Int64), GetNormalResult);
			_typeGetResultDic.Add(typeof(Int16), GetNormalResult);
			_typeGetResultDic.Add(typeof(Byte), GetNormalResult);
			_typeGetResultDic.Add(typeof(Boolean), GetBoolResult);
			_typeGetResultDic.Add(typeof(DateTime), GetDateTimeResult);
			_typeGetResultDic.Add(typeof(Double), GetNormalResult);
			_typeGetResultDic.Add(typeof(decimal), GetNormalResult);
			_typeGetResultDic.Add(typeof(char), GetNormalResult);
			_typeGetResultDic.Add(typeof(float), GetNormalResult);
			_typeGetResultDic.Add(typeof(UInt16), GetNormalResult);
			_typeGetResultDic.Add(typeof(UInt32), GetNormalResult);
			_typeGetResultDic.Add(typeof(UInt64), GetNormalResult);
		}
		/// <summary>
		///     构造函数。
		/// </summary>
		/// <param name="pType"></param>
		/// <param name="valueType"></param>
		/// <param name="value"> </param>
		public ParamInfo(ParamType pType, Type valueType, object value)
		{
			PType = pType;
			ValueType = valueType;
			Value = value;
		}

		/// <summary>
		///     转换成参数形式的字符串。
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			GetResult result;
			// Lookup is by the declared ValueType, not the runtime type of Value. Nested
			// references are declared as string, so they use GetStrResult.
			if (_typeGetResultDic.TryGetValue(ValueType, out result))
			{
				return result(Value, PType);
			}
			throw new NotSupportedException(string.Format("类型【{0}】没有支持。", ValueType.FullName));
		}

		/// <summary>
		///     得到构造函数参数的对象美化输出
		/// </summary>
		/// <param name="paramInfos"></param>
		/// <returns></returns>
		public static object[] GetStr(ParamInfo[] paramInfos)
		{
			if (paramInfos == null)
			{
				throw new ArgumentNullException("paramInfos");
			}
			var length = paramInfos.Length;
			var os = new object[length];
			for (var i = 0; i < length; i++)
			{
				var info = paramInfos[i];
				os[i] = info.ToString();
			}
			return os;
		}
		/// <summary>
		///     没有额外格式要求
		/// </summary>
		/// <param name="value"></param>
		/// <param name="paramType"></param>
		/// <returns></returns>
		private static string GetNormalResult(object value, ParamType paramType)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value", "int 类型对象不能为空。");
			}
			// Uses the invariant culture, so a double 1.5 always renders as "1.5".
			// A char is written as a quoted string literal.
			if (value is char)
			{
				return GetStrResult(value, ParamType.Value);
			}
			var formattable = value as IFormattable;
			return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
		}

		/// <summary>
		///     字符串处理
		/// </summary>
		/// <param name="value"></param>
		/// <param name="paramType"></param>
		/// <returns></returns>
		private static string GetStrResult(object value, ParamType paramType)
		{
			switch (paramType)
			{
				case ParamType.Value:
					if (value == null)
					{
						// A null literal string becomes an empty JavaScript string, "".
						return "\"\"";
					}
					// Backslashes, double quotes and line breaks are escaped for the
					// JavaScript text.
					return string.Format("\"{0}\"", value.ToString().Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\u2028", "\\u2028").Replace("\u2029", "\\u2029"));
				case ParamType.Name:
					if (value == null)
					{
						// A variable-name reference must not be null, since it would produce an
						// empty argument.
						throw new NotSupportedException("字符串不支持空字符串。");
					}
					return value.ToString();
				default:
					throw new NotSupportedException("ParamType类型不正确");
			}
		}

		/// <summary>
		///     时间格式处理
		/// </summary>
		/// <param name="value"></param>
		/// <param name="paramType"></param>
		/// <returns></returns>
		private static string GetDateTimeResult(object value, ParamType paramType)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value", "DateTime 类型对象不能为空。");
			}
			// Written in quotes, so the JavaScript argument is a string literal.
			return string.Format("\"{0}\"", ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
		}

		/// <summary>
		///     布尔类型处理。
		/// </summary>
		/// <param name="value"></param>
		/// <param name="paramType"></param>
		/// <returns></returns>
		private static string GetBoolResult(object value, ParamType paramType)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value", "bool 类型对象不能为空。");
			}
			// True.ToString() gives "True", which becomes the JavaScript literal "true".
			return value.ToString().ToLower();
		}
	}
}
