/*
 * Keeps parameter definitions in an ArrayList in the order they are appended, so index 0 is the
 * first one added.
 */
namespace com.miletra.expression.functions
{
	/// <summary> 参数列表
	/// </summary>

	public sealed class ParameterList
	{
	
		private readonly System.Collections.ArrayList _Params = new System.Collections.ArrayList(0);
		public int size()
		{
			return _Params.Count;
		}
	
		public Parameter get_Renamed(int index)
		{
			return (Parameter) _Params[index];
		}
	
		public void  append(Parameter param)
		{
			_Params.Add(param);
		}
	}
}
