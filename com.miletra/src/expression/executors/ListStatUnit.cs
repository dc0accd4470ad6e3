/*
 * Keeps the most recent non-null argument as the result of a LastStatUnit, and calls reset when
 * given null.
 */
using com.miletra.expression.data;

namespace com.miletra.expression.executors 
{
	/// <summary>
	/// Summary description for ListStatUnit.
	/// </summary>
	public class ListStatUnit : LastStatUnit
	{
		public ListStatUnit(int dataType) : base(dataType)
		{

		}
	
		public override void statistic(AbstractData data)
		{
			if (data != null)
			{
				result = data;
			}
			else
			{
				this.reset();
			}			
		}
	}
}
