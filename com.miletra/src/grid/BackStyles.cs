/*
 * Named byte codes 0 to 31 for cell background fill styles, covering automatic, solid and clear
 * fills, line and dot hatches, picture patterns and raised or sunken effects. The members are
 * static readonly rather than const, so they cannot serve as case labels in a switch. The struct
 * carries no instance data.
 */
namespace com.miletra.grid
{
	public struct BackStyles
	{
		
		/// <summary>
		/// The codes run consecutively from 0, so any style fits in one byte.
		/// </summary>
		public static readonly byte Auto = 0;
		
		public static readonly byte Solid = 1;
		
		public static readonly byte Clear = 2;
		
		public static readonly byte DiagCrossLine = 3;
		
		public static readonly byte DiagCrossBlock = 4;
		
		public static readonly byte CruxBlock = 5;
		
		public static readonly byte CrossDot = 6;
		
		public static readonly byte DiagCrossDot = 7;
		
		public static readonly byte HorzLine = 8;
		
		public static readonly byte VertLine = 9;
		
		public static readonly byte BDiagLine = 10;
		
		public static readonly byte FDiagLine = 11;
		
		public static readonly byte HorzLineSparse = 12;
		
		public static readonly byte VertLineSparse = 13;
		
		public static readonly byte HorzDashDot = 14;
		
		public static readonly byte VertDashDot = 15;
		
		public static readonly byte Wall = 16;
		
		public static readonly byte Trees = 17;
		
		public static readonly byte Grass = 18;
		
		public static readonly byte Flowers = 19;
		
		public static readonly byte Rounds = 20;
		
		public static readonly byte Lozenges = 21;
		
		public static readonly byte DiagCrux = 22;
		
		public static readonly byte Hills = 23;
		
		public static readonly byte GridLine = 24;
		
		public static readonly byte DiagBlock = 25;
		
		public static readonly byte HorzDiagBlock = 26;
		
		public static readonly byte VertDiagBlock = 27;
		
		public static readonly byte TLRaised = 28;
		
		public static readonly byte Raised = 29;
		
		public static readonly byte TLSunken = 30;
		
		public static readonly byte Sunken = 31;
	}
}
