namespace com.miletra.grid
{
	/// <summary>
	/// Line direction codes 0 to 3; each value is a fixed code that stored data and callers compare
	/// against.
	/// </summary>
	public struct BackLineStyles
	{
		
		public static readonly byte Horizontal = (byte) (0);
		
		public static readonly byte Vertical = (byte) (1);
		
		public static readonly byte BDiagonal = (byte) (2);
		
		public static readonly byte FDiagonal = (byte) (3);
	}
}
