				/*
				 * Static helpers that take a long (ToNumberN also takes an int Format) and return
				 * a string; each method as shown returns an empty string, whatever its arguments.
				 */
				namespace CaltaFen.ROL.Query.DataAccess.Fun
				{
					public class StringFromatFactory
					{
						public static string ToChinese(long value)
						{
							return "";
						}

						public static string ToEngList(long value)
						{
							return "";
						}

						public static string ToNumber8(long vaalue)
						{
							return "";
						}

						public static string ToNumber16(long value)
						{
							return "";
						}

						public static string ToNumber32(long value)
						{
							return "";
						}

						public static string ToNumberN(long value, int Format)
						{
							return "";
						}
					}
				}
