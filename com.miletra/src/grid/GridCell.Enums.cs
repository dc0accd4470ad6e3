namespace com.miletra.grid
{
	/// <summary>
	/// Named values of GridCell's DataType, HorzAlign and VertAlign, as GridHtmlConvertor reads them.
	/// </summary>
	public partial class GridCell
	{
		/// <summary>DataType 取值（见 CellDataTypes）</summary>
		public static class GridDataTypeEnum
		{
			public const int IMAGE = CellDataTypes.Graphic;
			public const int CURVE = CellDataTypes.BarCode;
			public const int LINK = CellDataTypes.HotLink;
		}

		/// <summary>HorzAlign 取值</summary>
		public static class GridHorzAlignEnum
		{
			public const int LEFT = 1;
			public const int RIGHT = 2;
			public const int CENTER = 3;
			public const int DISPERSE = 4;
		}

		/// <summary>VertAlign 取值：LT 靠上（竖排时靠左），RB 靠下（竖排时靠右），其余居中</summary>
		public static class GridVertAlignEnum
		{
			public const int LT = 1;
			public const int RB = 2;
		}
	}
}
