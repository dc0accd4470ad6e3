/*
 * Declares visitors that branch on three numeric kinds, int, double and decimal, and return a
 * result; the second form passes a caller's object through each call.
 */
namespace com.miletra.expression.data
{
    public interface IDataVisitor<T>
    {
        T OnInt(int value);
        T OnFloat(double value);
        T OnCurrency(decimal value);
    }

    public interface IDataVisitor<TResult,TUserObj>
    {
        TResult OnInt(int value, TUserObj userObj);
        TResult OnFloat(double value, TUserObj userObj);
        TResult OnCurrency(decimal value, TUserObj userObj);
    }
}
