namespace CaltaFen.Util.Statistics.Quantiles
{
    partial class Quantiles
    {
    }
}
