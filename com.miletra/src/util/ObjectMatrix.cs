/*
 * Matrix subclass whose get_Renamed and set_Renamed pass x as column and y as row to getItem and
 * setItem.
 */
namespace com.miletra.util
{
	public sealed class ObjectMatrix : Matrix
	{
		
		public ObjectMatrix()
		{
		}
		
		public ObjectMatrix(int colCount, int rowCount):base(colCount, rowCount)
		{
		}
		
		public object get_Renamed(int x, int y)
		{
			return getItem(x, y);
		}
		
		public void  set_Renamed(int x, int y, object value)
		{
			setItem(x, y, value);
		}
	}
}
