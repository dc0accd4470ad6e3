namespace com.miletra.grid
{
	/// <summary>
	/// Fill style codes 0 to 31, one byte each. The values are compared and stored as plain bytes,
	/// so renumbering an entry changes the meaning of every saved or passed code.
	/// </summary>
	public struct BackStyles
	{
		
		/// <summary>
		/// Code 0 is the default fill and the value a zeroed byte reads as.
		/// </summary>
		public static readonly byte Auto = (byte) (0);
		
		public static readonly byte Solid = (byte) (1);
		
		public static readonly byte Clear = (byte) (2);
		
		public static readonly byte DiagCrossLine = (byte) (3);
		
		public static readonly byte DiagCrossBlock = (byte) (4);
		
		public static readonly byte CruxBlock = (byte) (5);
		
		public static readonly byte CrossDot = (byte) (6);
		
		public static readonly byte DiagCrossDot = (byte) (7);
		
		public static readonly byte HorzLine = (byte) (8);
		
		public static readonly byte VertLine = (byte) (9);
		
		public static readonly byte BDiagLine = (byte) (10);
		
		public static readonly byte FDiagLine = (byte) (11);
		
		public static readonly byte HorzLineSparse = (byte) (12);
		
		public static readonly byte VertLineSparse = (byte) (13);
		
		public static readonly byte HorzDashDot = (byte) (14);
		
		public static readonly byte VertDashDot = (byte) (15);
		
		public static readonly byte Wall = (byte) (16);
		
		public static readonly byte Trees = (byte) (17);
		
		public static readonly byte Grass = (byte) (18);
		
		public static readonly byte Flowers = (byte) (19);
		
		public static readonly byte Rounds = (byte) (20);
		
		public static readonly byte Lozenges = (byte) (21);
		
		public static readonly byte DiagCrux = (byte) (22);
		
		public static readonly byte Hills = (byte) (23);
		
		public static readonly byte GridLine = (byte) (24);
		
		public static readonly byte DiagBlock = (byte) (25);
		
		public static readonly byte HorzDiagBlock = (byte) (26);
		
		public static readonly byte VertDiagBlock = (byte) (27);
		
		/// <summary>
		/// Codes 28 to 31 come in pairs, a top-left variant followed by the full variant of the
		/// same effect.
		/// </summary>
		public static readonly byte TLRaised = (byte) (28);
		
		public static readonly byte Raised = (byte) (29);
		
		public static readonly byte TLSunken = (byte) (30);
		
		public static readonly byte Sunken = (byte) (31);
	}
}
