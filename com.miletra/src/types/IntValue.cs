namespace com.miletra.types
{

    /// <summary>
    /// 可空、可回写的整数，用作输出参数
    /// </summary>
    public sealed class IntValue
    {
        /// <summary>
        /// 整数值
        /// </summary>
        public int Value;

        /// <summary>
        /// 空值标记
        /// </summary>
        public bool isNull;

        /// <summary>
        /// 创建空值
        /// </summary>
        public IntValue()
        {
            Value = 0;
            isNull = true;
        }

        /// <summary>
        /// 创建非空值
        /// </summary>
        /// <param name="value"></param>
        public IntValue(int value)
        {
            this.Value = value;
            this.isNull = false;
        }
    }
}
