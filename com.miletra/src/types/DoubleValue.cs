namespace com.miletra.types
{

    /// <summary>
    /// 辅助实现类型的可空性
    /// </summary>
    public sealed class DoubleValue
    {
        /// <summary>
        /// 表达计算结果
        /// </summary>
        public double Value;

        /// <summary>
        /// 空值标记
        /// </summary>
        public bool isNull;

        /// <summary>
        /// 创建空值
        /// </summary>
        public DoubleValue()
        {
            // The default constructor makes the null state; a Value of 0 means nothing while
            // isNull is true.
            Value = 0;
            isNull = true;
        }

        /// <summary>
        /// 创建非空值
        /// </summary>
        /// <param name="value"></param>
        public DoubleValue(double value)
        {
            // Zero and NaN given here still count as non-null values.
            this.Value = value;
            this.isNull = false;
        }
    }
}
