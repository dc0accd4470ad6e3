/*
 * Declares a sink that takes one AbstractData value per write call.
 */
namespace com.miletra.expression.common
{
    public interface DataWriter
    {
        void writeData(com.miletra.expression.data.AbstractData newData);
    }
}
