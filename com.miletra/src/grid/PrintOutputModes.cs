/*
 * Integer output-mode constants: DEFAULT is 0, ALWAYS 1, ATTIME 2 and NONE 3.
 */
namespace com.miletra.grid
{
	
	/// <summary> 输出模式
	/// 
	/// </summary>
	public struct PrintOutputModes
	{
		public static readonly int DEFAULT;
		public static readonly int ALWAYS = 1;
		public static readonly int ATTIME = 2;
		public static readonly int NONE = 3;
	}
}
