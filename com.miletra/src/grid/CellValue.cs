/*
 * Plain holder for a cell's column, row and text value; the parameterless and two-argument
 * constructors leave Value null.
 */
namespace com.miletra.grid
{
	public class CellValue
	{
        public int col, row;
        public string Value; 

		public CellValue()
		{
		}

		public CellValue(int col, int row)
		{
		    this.col = col;
            this.row = row;
		}

		public CellValue(int col, int row, string value)
		{
            this.col = col;
            this.row = row;
            Value = value;
		}
	}
}
