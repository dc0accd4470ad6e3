/*
 * Single shared VOID marker value, built once with a private constructor and never flagged null;
 * it prints as VOID and hashes to a fixed constant.
 */
namespace com.miletra.expression.data
{
	/// <summary>
	/// 空值类型.
	/// </summary>
	public sealed class VoidData : AbstractData
	{
		public static readonly VoidData VOID = new VoidData();
		
		private VoidData() : base(DataType.VOID, false) {}

		#region Properties and Methods


        public override string AsString
        {
            get { return "VOID"; }
        }

        public override int GetHashCode()
        {
            return this.isNull ? 32 : 64;
        }
		#endregion
	}
}
