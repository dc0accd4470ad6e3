/*
 * Byte codes naming the editor a grid cell uses, from a text box to drop-down lists, calendars and
 * buttons.
 */
using com.miletra.io;

namespace com.miletra.grid
{
	/// <summary>
	/// Auto has no initializer and so holds 0; the named editors take 1 to 9 with no gaps.
	/// </summary>
	public struct EditModes
	{
		/// <summary>缺省值（自动判断情况）</summary>
		public static readonly byte Auto;

		/// <summary>按钮编辑</summary>
		public static readonly byte Button = 9;

		/// <summary>计算器编辑</summary>
		public static readonly byte Calculator = 6;

		/// <summary>日期编辑</summary>
		public static readonly byte Calendar = 5;

		/// <summary>复选框编辑</summary>
		public static readonly byte CheckBox = 7;

		/// <summary>枚举列表编辑</summary>
		public static readonly byte DropDownList = 3;

		/// <summary>枚举树编辑</summary>
		public static readonly byte DropDownTree = 4;

		/// <summary>文本编辑框编辑</summary>
		public static readonly byte Edit = 1;

		/// <summary>单选组编辑</summary>
		public static readonly byte RadioGroup = 8;

		/// <summary>上下微调框编辑</summary>
		public static readonly byte SpinEdit = 2;
	}
}
