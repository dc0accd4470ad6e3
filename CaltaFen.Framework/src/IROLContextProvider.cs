/*
 * Declares a contract for any type that exposes a ROLContext through a read-only property.
 */
namespace CaltaFen.Framework
{
    public interface IROLContextProvider
    {
        ROLContext ROLContext { get; }
    }
}
