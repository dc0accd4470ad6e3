/*
 * Rectangle of cells given by inclusive zero-based left, top, right and bottom indices. It
 * supports point tests, containment, value equality, ordering, and a classification of how two
 * rectangles relate, returned as one of the FIELDS_ constants. The fields are public and mutable,
 * and the hash code is built from them, so an instance must not be changed while it is a key in a
 * hashed collection.
 */
using System;
using System.Text;

namespace com.miletra.grid
{
	
	[System.Serializable]
    public class CellField : System.ICloneable, System.IComparable
	{
		/// <summary>
		/// Results of compareField: CONTAIN means the first field encloses the second, INSIDE the
		/// reverse, CROSS a partial overlap and EXCLUDE no shared cell.
		/// </summary>
		public const int FIELDS_CONTAIN = 1;
		public const int FIELDS_CROSS = - 2;
		public const int FIELDS_EQUAL = 0;
		public const int FIELDS_EXCLUDE = 2;
		public const int FIELDS_INSIDE = - 1;
		/// <summary> 左列号，从0开始</summary>
		public int left;
		/// <summary> 右列号，从0开始</summary>
		public int right;
		/// <summary> 上行号，从0开始</summary>
		public int top;
		/// <summary> 下行号，从0开始</summary>
		public int bottom;
		
		public CellField()
		{
		}
		
		public CellField(int l, int t, int r, int b)
		{
			left = l;
			top = t;
			right = r;
			bottom = b;
		}
		
		public CellField(CellField field)
		{
			left = field.left;
			top = field.top;
			right = field.right;
			bottom = field.bottom;
		}
		
		public System.Object Clone()
		{
			return this.MemberwiseClone();
		}
		
		/// <summary>
		/// Orders by left, then top, right and bottom; null or a non-CellField ranks below this
		/// field.
		/// </summary>
		public int CompareTo(System.Object o)
		{
			if (o == this)
			{
				return 0;
			}
			if (o == null)
			{
				return 1;
			}
			else if (o is CellField)
			{
				CellField f = (CellField) o;
				int ret = left - f.left;
				if (ret != 0)
				{
					return ret;
				}
				ret = top - f.top;
				if (ret != 0)
				{
					return ret;
				}
				ret = right - f.right;
				if (ret != 0)
				{
					return ret;
				}
				else
				{
					return bottom - f.bottom;
				}
			}
			else
			{
				return 1;
			}
		}
		
		public bool inField(int x, int y)
		{
			// Edges are inclusive, so (0,0,0,0) holds exactly the cell at column 0, row 0.
			return x >= left && x <= right && y >= top && y <= bottom;
		}
		
		public CellField makeCopy()
		{
			return (CellField) this.Clone();
		}
		
		public override bool Equals(System.Object o)
		{
			if (this == o)
			{
				return true;
			}
			if (!(o is CellField))
			{
				return false;
			}
			// Different hash codes rule out equality quickly, but matching ones still need the
			// field check because different rectangles can share a hash.
			if (o.GetHashCode() != this.GetHashCode())
			{
				return false;
			}
			CellField f = (CellField) o;
			return left == f.left && top == f.top && right == f.right && bottom == f.bottom;
		}
		
		public override int GetHashCode()
		{
			// E.g. (1,2,3,4) gives 0x01000000 ^ 0x20000 ^ 0x300 ^ 4 = 0x01020304; values above 255
			// spill into the neighbouring byte.
			return (left << 24) ^ (top << 16) ^ (right << 8) ^ bottom;
		}
		
		public override System.String ToString()
		{
			// Produces the form [(left,top),(right,bottom)], e.g. [(1,2),(3,4)].
			System.Text.StringBuilder buf = new System.Text.StringBuilder("[(");
            buf.Append(left);
			buf.Append(",");
			buf.Append(top);
			buf.Append("),(");
		    buf.Append(right);
			buf.Append(",");
			buf.Append(bottom);
			buf.Append(")]");
			return buf.ToString();
		}

        public bool containField(CellField field)
        {
            return (left <= field.left && top <= field.top && right >= field.right && bottom >= field.bottom);
        }

        public static int compareField(CellField field1, CellField field2)
        {
            // Equality is tested first because equal fields also contain each other.
            if (field1.Equals(field2))
            {
                return FIELDS_EQUAL;
            }
            else if (field1.containField(field2))
            {
                return FIELDS_CONTAIN;
            }
            else if (field2.containField(field1))
            {
                return FIELDS_INSIDE;
            }
            else
            {
                // An overlap is detected when both the column and row ranges intersect;
                // otherwise the fields are apart and FIELDS_EXCLUDE is returned.
                if (field1.left <= field2.right && field2.left <= field1.right && field1.top <= field2.bottom && field2.top <= field1.bottom)
                {
                    // E.g. (0,0,2,2) and (1,1,3,3) overlap without either containing the other,
                    // while (0,0,1,1) and (2,0,3,1) fail the column test and are excluded.
                    return FIELDS_CROSS;
                }
                return FIELDS_EXCLUDE;
            }
        }
	}
}
