using com.miletra.expression.data;

namespace CaltaFen.Util.Statistics
{
    /// <summary>
    /// 数据处理器
    /// </summary>
    public interface IDataHandler
    {
        /// <summary>
        /// 处理
        /// </summary>
        /// <param name="data">假设非<see langword="null"/>且非<see cref="AbstractData.SYNTAXERROR"/></param>
        void Handle(AbstractData data);
        /// <summary>
        /// 结果
        /// </summary>
        AbstractData Result { get; }
    }
}
