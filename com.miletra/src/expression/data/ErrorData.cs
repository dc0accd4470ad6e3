/*
 * Single shared ERROR marker value whose private constructor prevents other instances; it is never
 * flagged null, prints as ERROR and hashes to a fixed constant.
 */
namespace com.miletra.expression.data
{
	/// <summary>
	/// 错误值类型.
	/// </summary>
	public sealed class ErrorData : AbstractData
	{
		public static readonly ErrorData ERROR = new ErrorData();
		
		private ErrorData() : base(DataType.ERROR, false) {}

		#region Properties and Methods


        public override string AsString
        {
            get { return "ERROR"; }
        }

        public override int GetHashCode()
        {
            return this.isNull ? 8 : 16;
        }

		#endregion
	}
}
