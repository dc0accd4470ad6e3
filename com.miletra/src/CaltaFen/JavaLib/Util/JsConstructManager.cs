/*
 * Turns an object whose type implements IConvertToJs into the argument list of a JavaScript
 * constructor call. The first time a type is seen, its public properties that carry
 * JsConstructAttribute are collected in ConstructOrder order and cached. A format string of the
 * form "var {0} = new {1}(...)" is cached with them, and GetConstructStrFormat hands it out
 * afterwards. GetValues reads each attributed property from the object: simple values become value
 * arguments, while nested IConvertToJs objects and NodeList values are given a generated variable
 * name, appended to pars as name/value pairs and passed by that name. All caches are static and
 * shared across calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CaltaFen.JavaLib.Util
{
	/// <summary>
	///     管理JS构造函数
	/// </summary>
	public class JsConstructManager
	{
		/// <summary>
		/// Argument placeholder strings keyed by argument count; counts 0 to 5 are filled by the
		/// static constructor and GetFormat adds longer ones on demand.
		/// </summary>
		private static Dictionary<int, string> _format = new Dictionary<int, string>();
		/// <summary>
		/// Shared buffer reused by every registration; Regiseter clears it by setting Length to 0
		/// before building a template.
		/// </summary>
		private static StringBuilder _sb = new StringBuilder();
		/// <summary>
		///     IConvertToJs类型构造函数注册表。
		/// </summary>
		private class TypeJsConstructDic
		{
			/// <summary>
			///     存储类型与转换成js时构造函数Javascript
			/// </summary>
			private static Dictionary<Type, List<JsConstructAttribute>> _infos =
				new Dictionary<Type, List<JsConstructAttribute>>();
			/// <summary>
			///     是否已经注册
			/// </summary>
			private static HashSet<Type> _isRegister = new HashSet<Type>();
			/// <summary>
			/// GetInterface matches by this full-name string, so a type counts as convertible only
			/// if it implements an interface of that name.
			/// </summary>
			private static readonly string _ConvertToJsTypeName = typeof(IConvertToJs).FullName;
			/// <summary>
			///     存储类型转换成js时构造函数Javascript格式化字符串
			/// </summary>
			private static Dictionary<Type, string> _constructStrFormat = new Dictionary<Type, string>();
			/// <summary>
			///     尝试获得型转换成js时构造函数Javascript
			/// </summary>
			/// <param name="type"></param>
			/// <param name="jsConstructAttributes"></param>
			/// <returns></returns>
			internal static bool TryGetJsConstructAttribute(Type type, out List<JsConstructAttribute> jsConstructAttributes)
			{
				// Types that do not implement the interface are never registered; the caller gets
				// an empty list and false.
				if (type.GetInterface(_ConvertToJsTypeName) == null)
				{
					jsConstructAttributes = new List<JsConstructAttribute>(0);
					return false;
				}

				// Registration is lazy, and a type is marked only after Regiseter returns, so if
				// Regiseter throws, the next call tries again.
				if (!_isRegister.Contains(type))
				{
					Regiseter(type);
					_isRegister.Add(type);
				}
				return _infos.TryGetValue(type, out jsConstructAttributes);
			}
			/// <summary>
			///     是否存在指定类型。
			/// </summary>
			/// <param name="type"></param>
			/// <returns></returns>
			internal static bool ContainsType(Type type)
			{
				if (type.GetInterface(_ConvertToJsTypeName) == null)
				{
					return false;
				}

				if (!_isRegister.Contains(type))
				{
					Regiseter(type);
					_isRegister.Add(type);
				}
				// Because registration runs first, a convertible type with no attributed
				// properties makes this throw from Regiseter instead of returning false.
				return _infos.ContainsKey(type);
			}
			/// <summary>
			///     注册指定类型的构造函数信息
			/// </summary>
			/// <param name="type"></param>
			private static void Regiseter(Type type)
			{
				var propertyInfos = type.GetProperties();
				List<JsConstructAttribute> list;
				// Prevents a second registration, since the Add calls below would throw for an
				// existing key.
				if (_infos.TryGetValue(type, out list))
				{
					return;
				}
				// Keying by ConstructOrder sets the argument order: properties with orders 3, 1
				// and 2 end up in the list as 1, 2, 3 whatever their declaration order.
				var temp = new SortedDictionary<int, JsConstructAttribute>();
				JsConstructAttribute item = null;
				// 开始执行注册
				try
				{
					object[] attributes;
					foreach (var propertyInfo in propertyInfos)
					{
						attributes = propertyInfo.GetCustomAttributes(typeof(JsConstructAttribute), false);
						foreach (JsConstructAttribute jsConstruct in attributes)
						{
							jsConstruct.MemberName = propertyInfo.Name;
							jsConstruct.MemberType = propertyInfo.PropertyType;
							item = jsConstruct;//保存当前处理对象，提供调用堆栈查看和构造函数注册错误提示使用。
							// A repeated order is an error unless the later attribute allows
							// override, in which case it replaces the earlier entry in that slot.
							if (!jsConstruct.CanSubClassOverride && temp.ContainsKey(jsConstruct.ConstructOrder))
							{
								throw new ArgumentException(string.Format("类型【{0}】的Js特性【{1}】已经被添加。", type.FullName,
									jsConstruct.MemberName));
							}

							temp[jsConstruct.ConstructOrder] = jsConstruct;
						}
					}
				}
				catch (ArgumentException ex)
				{
					// item holds the attribute being processed, so the rethrown message can report
					// its order.
					if (item != null)
					{
						throw new ArgumentException(string.Format("构造特性不正确，已经添加了类型【{0}】中的序号为【{1}】的构造函数参数。",
							type.FullName, item.ConstructOrder), ex);
					}
				}

				// Reached when no property carries the attribute; such a type gets no cache
				// entries.
				if (temp.Count == 0)
				{
					throw new ArgumentException(string.Format("类型【{0}】没有实现构造函数特性，无法进行构造。", type.FullName));
				}

				list = temp.Values.ToList();
				_infos.Add(type, list);
				_sb.Length = 0;
				// The template reserves {0} for the variable name and {1} for the JS type name, so
				// arguments start at {2}. The list's first parameter is that type name, so
				// GetFormat receives Count - 1: with three parameters it yields "{2},{3}".
				_sb.Append("var {0} = new {1}(").Append(GetFormat(list.Count - 1)).Append(");");
				_constructStrFormat.Add(type, _sb.ToString());
			}

			/// <summary>
			///     获得指定类型构造函数格式化的字符尺
			/// </summary>
			/// <param name="type"></param>
			/// <returns></returns>
			internal static string GetConstructStrFormat(Type type)
			{
				string format;
				if (_constructStrFormat.TryGetValue(type, out format))
				{
					return format;
				}
				// Registration happens only inside TryGetJsConstructAttribute or ContainsType, so
				// a type never passed through them, or whose registration failed, ends here.
				throw new NotSupportedException(string.Format("请先在{0}注册类{1}", typeof(JsConstructManager).FullName, type.FullName));
			}
		}

		private static HashSet<Type> _BaseTypes = new HashSet<Type>();

		static JsConstructManager()
		{
			// Entry 0 serves a type with a single attribute, because Regiseter passes Count - 1.
			_format.Add(0, string.Empty);
			_format.Add(1, "{2}");
			_format.Add(2, "{2},{3}");
			_format.Add(3, "{2},{3},{4}");
			_format.Add(4, "{2},{3},{4},{5}");
			_format.Add(5, "{2},{3},{4},{5},{6}");
			// These are the only simple types accepted as direct arguments, and each of them also
			// has a formatter in ParamInfo.
			_BaseTypes.Add(typeof(string));
			_BaseTypes.Add(typeof(Int32));
			_BaseTypes.Add(typeof(Int64));
			_BaseTypes.Add(typeof(byte));
			_BaseTypes.Add(typeof(bool));
			_BaseTypes.Add(typeof(DateTime));
			_BaseTypes.Add(typeof(double));
			_BaseTypes.Add(typeof(decimal));
			_BaseTypes.Add(typeof(char));
			_BaseTypes.Add(typeof(float));
			_BaseTypes.Add(typeof(short));
			_BaseTypes.Add(typeof(UInt32));
			_BaseTypes.Add(typeof(UInt64));
			_BaseTypes.Add(typeof(UInt16));
		}

		/// <summary>
		///     获得类型构造格式化字符串
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		internal static string GetConstructStrFormat(Type type)
		{
			return TypeJsConstructDic.GetConstructStrFormat(type);
		}

		/// <summary>
		///     重写构造函数参数格式化字符串
		/// </summary>
		/// <param name="length"></param>
		/// <returns></returns>
		private static string GetFormat(int length)
		{
			string format;
			if (_format.TryGetValue(length, out format))
			{
				return format;
			}

			// Counts above 5 are built and then cached; for example, 6 gives
			// "{2},{3},{4},{5},{6},{7}".
			var sb = new StringBuilder();
			var index = 2;
			for (var i = 0; i < length; i++)
			{
				sb.Append('{').Append(index).Append("},");
				index++;
			}

			// Removes the trailing comma left by the loop.
			sb.Length -= 1;
			format = sb.ToString();
			_format.Add(length, format);
			return format;
		}
		/// <summary>
		///     获得构造函数参数
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public static ParamInfo[] GetValues(object obj, List<ConstructParamValue> pars, JsObjNameGenerator nameGenerator,
			string parentName)
		{
			var type = obj.GetType();
			List<JsConstructAttribute> attributes;
			if (TypeJsConstructDic.TryGetJsConstructAttribute(type, out attributes))
			{
				if (attributes == null || attributes.Count == 0)
				{
					throw new ArgumentException(string.Format("类型【{0}】没有实现构造函数特性，无法进行构造。", type.FullName));
				}
				var info = new ParamInfo[attributes.Count];
				var i = 0;
				// Values are read in the cached ConstructOrder order, so info lines up with the
				// {2}, {3}, ... placeholders of the format string.
				foreach (var at in attributes)
				{
					var pi = type.GetProperty(at.MemberName);
					var value = pi.GetValue(obj, null);
					// NodeList members take the named-object path without any registry check.
					if (at.MemberType == typeof(com.miletra.expression.nodes.NodeList))
					{
						//暂时解决NODE类型为NodeList时，作为具体NODE对象参数时的问题。
						var objName = nameGenerator.GetObjName(at.MemberType, parentName);
						pars.Add(new ConstructParamValue(objName, value));
						info[i++] = new ParamInfo(ParamType.Name, typeof(string), objName);
					}
					else if (TypeJsConstructDic.ContainsType(at.MemberType))
					{
						// A nested convertible object is passed by a generated name: the name and
						// the property value are queued in pars, and the argument is a Name-kind
						// string, which ParamInfo writes without quotes.
						var objName = nameGenerator.GetObjName(at.MemberType, parentName);
						pars.Add(new ConstructParamValue(objName, value));
						info[i++] = new ParamInfo(ParamType.Name, typeof(string), objName);
					}
					else if (IsBaseType(at.MemberType))
					{
						// Simple values keep the attribute's ParamType, so a string can be written
						// either as a quoted value or as a raw name.
						info[i++] = new ParamInfo(at.ParamType, at.MemberType, value);
					}
					else
					{
						// Any other member type is rejected, including nullable ones such as int?.
						throw new NotSupportedException(string.Format("成员类型为【{0}】，暂不支持。", at.MemberType.FullName));
					}
				}
				return info;
			}
			// Objects whose type does not implement IConvertToJs yield no arguments.
			return new ParamInfo[0];
		}

		private static Boolean IsBaseType(Type type)
		{
			return _BaseTypes.Contains(type);
		}
	}
}
