namespace com.miletra.types
{

    /// <summary>
    /// 辅助实现类型的可空性
    /// </summary>
    public sealed class BoolValue
    {
        /// <summary>
        /// 表达计算结果
        /// </summary>
        public bool Value;

        /// <summary>
        /// 空值标记
        /// </summary>
        public bool isNull;

        /// <summary>
        /// 创建空值
        /// </summary>
        public BoolValue()
        {
            // The default constructor makes the null state; read Value only when isNull is false.
            Value = false;
            isNull = true;
        }

        /// <summary>
        /// 创建非空值
        /// </summary>
        /// <param name="value"></param>
        public BoolValue(bool value)
        {
            // Any bool, false included, counts as a real value here.
            this.Value = value;
            this.isNull = false;
        }
    }
}
