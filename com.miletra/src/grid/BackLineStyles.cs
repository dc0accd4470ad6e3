/*
 * Named byte codes 0 to 3 for background line directions: horizontal, vertical and the two
 * diagonals.
 */
namespace com.miletra.grid
{
	public struct BackLineStyles
	{
		
		public static readonly byte Horizontal = 0;
		
		public static readonly byte Vertical = 1;
		
		public static readonly byte BDiagonal = 2;
		
		public static readonly byte FDiagonal = 3;
	}
}
