/*
 * Holds a cell font's name, size, color and a style bit set where 1 is bold, 2 italic, 4 underline
 * and 8 strikeout. Clone gives an independent copy because every field is a value type or a
 * string.
 */
using System;
using com.miletra.io;

namespace com.miletra.grid
{
    [Serializable]
	public class Font :System.ICloneable
	{
		public const int DefaultColor = 9;
		public const System.String DefaultFontName = "宋体";
		public const int DefaultFontSize = 9;
		private int color;
		private System.String name;
		private int size;
		private int style;
		
		public Font()
		{
			name = DefaultFontName;
			size = 9;
			this.color = 0;
		}

		
		public System.String Name
		{
			get => name;
		    // A null name is ignored and the current name is kept.
		    set => name = value == null ? name : value;
		}
		
		public int Size
		{
			get => size;
		    set => size = value;
		}

		public int Color
		{
			get => color;
		    set => color = value;
		}

		public bool Bold
		{
			get => (style & 1) > 0;
		    set
			{
				if (value)
				{
					style |= 1;
				}
				else
				{
					// Masking with 14 clears the bold bit and also drops any bits above the four
					// style flags; the other clear masks do the same for their own bit.
					style &= 14;
				}
			}
		}

		public bool Italic
		{
			get => (style & 2) > 0;
		    set
			{
				if (value)
				{
					style |= 2;
				}
				else
				{
					style &= 13;
				}
			}
		}

		public bool Underline
		{
			get => (style & 4) > 0;
		    set
			{
				if (value)
				{
					style |= 4;
				}
				else
				{
					style &= 11;
				}
			}
		}

		public bool Strikeout
		{
			get => (style & 8) > 0;
		    set
			{
				if (value)
				{
					style |= 8;
				}
				else
				{
					style &= 7;
				}
			}
		}


		/// <summary>
		/// Raw access to the style bits, bypassing the four flag properties.
		/// </summary>
		public int Stylevalue
		{
			get => style;
		    set => style = value;
		}


		public override System.String ToString()
		{
			var sb = new System.Text.StringBuilder(base.ToString());
			sb.Append("name=");
			sb.Append(name);
			sb.Append("Size=");
			sb.Append(size);
			return sb.ToString();
		}
		
		public object Clone()
		{
			return MemberwiseClone();
		}
		
		[STAThread]
		public static void Main(System.String[] args)
		{
		}
	}
}
