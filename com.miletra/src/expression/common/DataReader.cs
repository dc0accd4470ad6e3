/*
 * Declares a source that reports its data type and yields AbstractData when read.
 */
namespace com.miletra.expression.common
{
    public interface DataReader
    {
        int DataType { get; }

        com.miletra.expression.data.AbstractData readData();
    }
}
