/*
 * Internal enumeration with two values, rt_Cas and rt_Hy.
 */
namespace CaltaFen.XBRL.Validate.Interface
{
    internal enum RefXsdType
    {
        rt_Cas,
        rt_Hy
    }
}
