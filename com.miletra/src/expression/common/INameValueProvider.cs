/*
 * Declares values readable by index or by name, with each name by index and a dimension set.
 */
namespace com.miletra.expression.common
{
    public interface INameValueProvider
    {
        int Count { get; }

        string GetName(int index);
       
        object this[int index] { get; }

        object this[string name] { get; }


        DimensionSet Dimensions { get; }

    }
}
