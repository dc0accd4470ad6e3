using System;
namespace com.miletra.expression.functions
{
	/// <summary> 参数定义
	/// </summary>
	
	public sealed class Parameter
	{
        public Parameter()
        {
        }
		/// <summary> 参数名称
		/// </summary>
        public String name;
		
		/// <summary> 参数标题
		/// </summary>
		public System.String title;
		
		/// <summary> 参数类型
		/// </summary>
		public int dataType;
		
		/// <summary>
		/// This has no descriptive comment, and nothing shown here reads it.
		/// </summary>
		public bool isSign;
		
		/// <summary> 省略数值
		/// </summary>
		public bool canOmit;
		
		/// <summary> 默认数值
		/// </summary>
		public System.String defaultValue;
	}
}
