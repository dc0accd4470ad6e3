/*
 * Declares a statistic accumulator that is also a DataReader: an int StatKind code, reset, one
 * value per statistic call, and a result with its type.
 */
namespace com.miletra.expression.executors
{
    public interface StatUnit : com.miletra.expression.common.DataReader
    {
        int StatKind { get; }
        int GetResultType();

        com.miletra.expression.data.AbstractData GetResult();

        void reset();
        void statistic(com.miletra.expression.data.AbstractData data);
    }
}
