/*
 * Named byte values for text alignment, numbered 0 to 6.
 */
namespace com.miletra.grid
{
	public struct TextAlignments
	{
		/// <summary>
		/// Auto has no initializer, so it holds the byte default 0.
		/// </summary>
		public readonly static byte Auto;
		
		public readonly static byte Back = 2;
		
		public readonly static byte Center = 3;
		
		public readonly static byte Extend = 5;
		
		public readonly static byte Fore = 1;
		
		public readonly static byte MightBack = 6;
		
		public readonly static byte Sparse = 4;
	}
}
