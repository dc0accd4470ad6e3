/*
 * An empty public class: it declares no fields, properties or methods.
 */
namespace CaltaFen.Library.DAO
{
    public class OracleReservedWords
    {
    }
}
