/*
 * Style indices 0 to 3, with Bold at 0, unlike Font's bit values 1, 2, 4 and 8.
 */
using com.miletra.io;

namespace com.miletra.grid
{
	public struct FontStyles
	{
		public static readonly byte Bold;
		public static readonly byte Italic = 1;
		public static readonly byte StrikeOut = 3;
		public static readonly byte Underline = 2;
	}
}
