/*
 * Declares an assignment target: a write UID, a test, and assigning new data within an execution
 * context.
 */
namespace com.miletra.expression.common
{
    public interface Assignable
    {
        int WriteUID { get; }

        bool assignTest();
        void assignData(com.miletra.expression.executors.ExprExecContext context, com.miletra.expression.data.AbstractData newData);
    }
}
