namespace CaltaFen.Util.Statistics.Quantiles
{
    /// <summary>
    /// 分位数计算.
    /// </summary>
    public static partial class Quantiles
    {
    }
}
